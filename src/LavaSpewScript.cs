/*
 * Alternates a vent between 2-second spewing and idle phases by setting particle size to 1 or 0.
 * The hitbox turns on 0.75 s into spewing and off 0.75 s into idle, so it lags the visuals. The
 * volcano sound plays once per spewing phase when SFXVolume is 1.
 */
using System;
[Serializable]
public class LavaSpewScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.ParticleSystem Particles;
	public UnityEngine.ParticleSystem PlatformSplash1;
	public UnityEngine.ParticleSystem PlatformSplash2;
	public UnityEngine.AudioClip VolcanoSound;
	public UnityEngine.BoxCollider HitBox;
	public bool AudioPlayed;
	public bool Spewing = true;
	public float Timer;

	public virtual void Start()
	{
		PlatformSplash1.enableEmission = false;
		PlatformSplash2.enableEmission = false;
	}

	public virtual void Update()
	{
		Timer += UnityEngine.Time.deltaTime;

		if (Spewing == true)
			{
				if (!AudioPlayed && UnityEngine.PlayerPrefs.GetInt("SFXVolume") == 1)
				{
					UnityEngine.AudioSource.PlayClipAtPoint (VolcanoSound, transform.position);
					AudioPlayed = true;
					}
				Particles.startSize = 1;
				if (Timer > 0.75f && HitBox != null)
					HitBox.enabled = true;
				if (Timer > 2)
					{
						Timer = 0;
						Spewing = false;
					}
			}
		else
			{
				Particles.startSize = 0;
				// Both phases reset Timer at 2 s, so each branch measures its 0.75 s from the
				// start of its own phase.
				if (Timer > 0.75f && HitBox != null)
					HitBox.enabled = false;
				if (Timer > 2)
				{
					Timer = 0;
					Spewing = true;
					AudioPlayed = false;
				}
			}
	}
}
