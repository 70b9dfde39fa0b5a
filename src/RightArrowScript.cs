/*
 * Advances the level selection by one on each click, with a half-second lockout during which the
 * arrow is tinted grey and further clicks are ignored.
 */
using System;


[Serializable]
public class RightArrowScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject LevelSelect;

	public SwipeScript TheLevelSelectScript;

	public float LastTouch;

	public bool Ready = true;

	public UnityEngine.AudioClip ClickSound;

	public virtual void Start()
	{
		audio.volume = UnityEngine.PlayerPrefs.GetInt("SFXVolume");
		TheLevelSelectScript = (SwipeScript)LevelSelect.GetComponent(typeof(SwipeScript));
	}

	public virtual void OnMouseDown()
	{
		if (Ready == true)
		{
			// No upper limit is applied to the index here.
			TheLevelSelectScript.LevelSelected = TheLevelSelectScript.LevelSelected + 1;
			LastTouch = UnityEngine.Time.time;
			Ready = false;
			renderer.material.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 1f);
			audio.PlayOneShot(ClickSound);
		}
	}

	public virtual void Update()
	{
		// Every frame after the lockout, the arrow is made ready and white again; because
		// LastTouch starts at 0, this holds from 0.5 seconds of game time on.
		if (UnityEngine.Time.time > LastTouch + 0.5f)
		{
			Ready = true;
			renderer.material.color = new UnityEngine.Color(1f, 1f, 1f, 1f);
		}
	}

	public virtual void Main()
	{
	}
}
