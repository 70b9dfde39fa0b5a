/*
 * Rocks the object about its x axis within roughly one degree either side of 270, reversing
 * direction when the offset passes 1 or -1; at one degree per second, a full swing takes about two
 * seconds.
 */
using System;


[Serializable]
public class RotationScript : UnityEngine.MonoBehaviour
{
	public bool SpinRight = true;

	public float Rotate;

	public virtual void Update()
	{
		transform.eulerAngles = new UnityEngine.Vector3(270 + Rotate, 270f, 90f);
		if (SpinRight == true)
		{
			Rotate += UnityEngine.Time.deltaTime;
		}

		if (!SpinRight)
		{
			Rotate -= UnityEngine.Time.deltaTime;
		}

		// The reversal is checked after the step, so the offset can slightly overshoot 1 or -1
		// before it turns.
		if (Rotate > 1f)
		{
			SpinRight = false;
		}

		if (Rotate < -1f)
		{
			SpinRight = true;
		}
	}

	public virtual void Main()
	{
	}
}
