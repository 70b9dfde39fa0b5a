/*
 * Steers a dragger left and right from device tilt or the arrow keys while the puck is held,
 * carrying the puck's x with it. It also runs a countdown that drops the puck when it ends. Input
 * builds Momentum, which is pulled back toward zero and clamped to ±1.5. Position is clamped to
 * ±0.6 on x and held at 0 on local z. Once PuckScript.Dropped is set, steering and puck following
 * stop, but the clamps still apply.
 */
using System;

[Serializable]
public class DraggerScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Puck;

	public BounceScript PuckScript;

	public UILabel TiltText;

	public UILabel Timer;

	public float Countdown;

	public float Momentum;

	public virtual void Update()
	{
		UnityEngine.Vector3 vector;
		UnityEngine.Vector3 vector2;
		UnityEngine.Vector3 vector3;
		UnityEngine.Vector3 vector4;
		UnityEngine.Vector3 vector5;
		if (!this.PuckScript.Dropped)
		{
			// Momentum moves x by Momentum * 0.1 each frame, not scaled by frame time, so at the
			// 1.5 cap the dragger moves 0.15 units per frame.
			vector = this.transform.position;
			vector.x = this.transform.position.x + this.Momentum * 0.1f;
			this.transform.position = vector;
			// Tilt past ±0.1 and the arrow keys each add 2 per second, so tilting while holding a
			// key stacks to 4.
			if (UnityEngine.Input.acceleration.x > 0.1f)
			{
				this.Momentum += UnityEngine.Time.deltaTime * 2;
			}
			if (UnityEngine.Input.acceleration.x < -0.1f)
			{
				this.Momentum -= UnityEngine.Time.deltaTime * 2;
			}
			if (UnityEngine.Input.GetKey("right"))
			{
				this.Momentum += UnityEngine.Time.deltaTime * 2;
			}
			if (UnityEngine.Input.GetKey("left"))
			{
				this.Momentum -= UnityEngine.Time.deltaTime * 2;
			}
			// A drag of 1 per second works against input, so holding one key nets about +1 per
			// second.
			if (this.Momentum > 0)
			{
				this.Momentum -= UnityEngine.Time.deltaTime;
			}
			if (this.Momentum < 0)
			{
				this.Momentum += UnityEngine.Time.deltaTime;
			}
		}
		// Hitting either edge also zeroes Momentum, so the dragger does not keep pressing into the
		// wall.
		if (this.transform.position.x > 0.6f)
		{
			vector2 = this.transform.position;
			vector2.x = 0.6f;
			this.transform.position = vector2;
			this.Momentum = 0;
		}
		if (this.transform.position.x < -0.6f)
		{
			vector3 = this.transform.position;
			vector3.x = -0.6f;
			this.transform.position = vector3;
			this.Momentum = 0;
		}
		if (this.transform.localPosition.z != 0)
		{
			vector4 = this.transform.localPosition;
			vector4.z = 0;
			this.transform.localPosition = vector4;
		}
		if (this.Momentum > 1.5f)
		{
			this.Momentum = 1.5f;
		}
		if (this.Momentum < -1.5f)
		{
			this.Momentum = -1.5f;
		}
		if (!this.PuckScript.Dropped)
		{
			vector5 = this.Puck.transform.position;
			vector5.x = this.transform.position.x;
			this.Puck.transform.position = vector5;
		}
		// The countdown only runs while positive, so setting Countdown starts it and it stops on
		// its own at zero.
		if (this.Countdown > 0)
		{
			this.Countdown -= UnityEngine.Time.deltaTime;
			// Shows whole seconds, then hundredths: 3.47 gives "3:47", and 3.05 gives "3:05".
			this.Timer.text = UnityEngine.Mathf.FloorToInt(this.Countdown) + ":" + UnityEngine.Mathf.FloorToInt((this.Countdown - UnityEngine.Mathf.FloorToInt(this.Countdown)) * 100).ToString("00");
			// At zero the label is pinned to "0:00". Fall is called and the labels hidden only if
			// the puck has not already dropped.
			if (this.Countdown <= 0)
			{
				this.Timer.text = "0:00";
				if (!this.PuckScript.Dropped)
				{
					this.PuckScript.Fall();
					this.TiltText.enabled = false;
					this.Timer.enabled = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}

	public DraggerScript()
	{
	}
}
