/*
 * Fades a dimming sprite in or out from a shared timer. While Activate is set, it enables its
 * collider and moves Domo to layer 0; otherwise it disables the collider and moves Domo to layer
 * 4.
 */
using System;

[Serializable]
public class DarknessScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Domo;

	public UISprite Sprite;

	public UnityEngine.BoxCollider MyCollider;

	public bool Activate;

	public float Timer;

	public virtual void Start()
	{
		if (this.Domo == null)
		{
			this.Domo = GameObjectCache.Get("Domo");
		}
	}

	public virtual void Update()
	{
		// Alpha is half the timer, so fully faded in (Timer 1) gives 0.5 opacity and Timer 0 is
		// transparent.
		float num = this.Timer / 2;
		UnityEngine.Color color = this.Sprite.color;
		color.a = num;
		this.Sprite.color = color;
		if (this.Activate)
		{
			this.Domo.layer = 0;
			this.MyCollider.enabled = true;
			// Timer grows by frame time and is clamped at 1.
			if (this.Timer < 1)
			{
				this.Timer += UnityEngine.Time.deltaTime;
			}
			if (this.Timer > 1)
			{
				this.Timer = 1;
			}
		}
		else
		{
			this.Domo.layer = 4;
			this.MyCollider.enabled = false;
			// Timer shrinks by frame time and is clamped at 0.
			if (this.Timer > 0)
			{
				this.Timer -= UnityEngine.Time.deltaTime;
			}
			if (this.Timer < 0)
			{
				this.Timer = 0;
			}
		}
	}

	public virtual void Main()
	{
	}
}
