/*
 * Eases the meter's x scale toward 1 - FartMeter / 320 at rate 5 per second. While the game runs
 * and the scale is above 0.8, the sprite blinks red and white every 0.1 s and the Jukebox pitch
 * rises with the excess; otherwise the sprite is white and the pitch is 1.
 */
using System;
using UnityEngine;

[Serializable]
public class FartMeterScript : MonoBehaviour
{
	GameObject Domo;
	DomoScript TheDomoScript;
	public AudioSource Jukebox;
	public GameObject FartMeterObject;
	public UISprite FartMeter;
	public UISprite Arrow;
	float Counter;
	float Timer;
	public bool Grow;
	public void Start()
	{
		Jukebox = (AudioSource)GameObjectCache.Get("Jukebox").GetComponent(typeof(AudioSource));
		TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
		Arrow.enabled = false;
	}

	public void Update()
	{
		var scale = transform.localScale;
		scale.x = Mathf.Lerp(transform.localScale.x, 1 - TheDomoScript.FartMeter / 320, Time.deltaTime * 5);
		transform.localScale = scale;
		if (!TheDomoScript.GameOver)
		{
			if (!(transform.localScale.x <= 0.8f))
			{
				Timer += Time.deltaTime;
				if (!(Timer >= 0.1f))
				{
					FartMeter.color = new Color(1, 0, 0, 1);
				}
				else if (!(Timer >= 0.2f))
				{
					FartMeter.color = new Color(1, 1, 1, 1);
				}
				else
				{
					// Resetting at 0.2 s restarts the red-white cycle; this frame keeps the
					// previous color.
					Timer = 0;
				}
				// E.g. a scale of 0.9 gives pitch 1 + 10 × 0.1 = 2.
				Jukebox.pitch = 1f + 10 * (transform.localScale.x - 0.8f);
			}
			else
			{
				FartMeter.color = new Color(1, 1, 1, 1);
				Jukebox.pitch = 1;
			}
		}
		else
		{
			Jukebox.pitch = 1;
		}
	}

	public void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
