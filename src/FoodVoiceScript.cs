/*
 * Sets this object's audio volume from the stored SFX setting and plays the one assigned clip for
 * every ID.
 */
using System;
using UnityEngine;
[Serializable]
public class FoodVoiceScript : MonoBehaviour
{
	public AudioClip ChocolateChipCookie;
	public virtual void Start()
	{
		audio.volume = PlayerPrefs.GetInt("SFXVolume");
	}
	
	public virtual void PlaySound(int ID)
	{
		audio.clip = ChocolateChipCookie;
		audio.Play();
	}
	
	public virtual void Main()
	{
	}
}
