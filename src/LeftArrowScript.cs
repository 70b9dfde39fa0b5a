/*
 * Lowers the level selection on a linked swipe component by one when clicked. It then greys itself
 * out and ignores clicks until half a second has passed.
 */
using System;
using UnityEngine;

[Serializable]
public class LeftArrowScript : MonoBehaviour
{
	public GameObject LevelSelect;
	public SwipeScript TheLevelSelectScript;
	public float LastTouch;
	public bool Ready = true;
	public AudioClip ClickSound;

	public virtual void Start()
	{
		audio.volume = PlayerPrefs.GetInt("SFXVolume");
		TheLevelSelectScript = (SwipeScript) LevelSelect.GetComponent(typeof(SwipeScript));
	}
	
	public virtual void OnMouseDown()
	{
		if (Ready)
		{
			TheLevelSelectScript.LevelSelected -= 1;
			LastTouch = Time.time;
			Ready = false;
			renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1);
			audio.PlayOneShot(ClickSound);
		}
	}

	public virtual void Update()
	{
		// Restores readiness and the white tint once more than 0.5 seconds have passed since the
		// last accepted click. For example, a click at 3.0 allows the next one after 3.5.
		if (!(Time.time <= LastTouch + 0.5f))
		{
			Ready = true;
			renderer.material.color = new Color(1, 1, 1, 1);
		}
	}
}
