/*
 * A toggle button that shows an on or off sprite. At start, ID 1 reads MusicMuted, where 0 means
 * on, and ID 2 reads SFXVolume, where 1 means on. Clicks change only On and the sprite, not the
 * saved settings.
 */
using UnityEngine;

[System.Serializable]
public class AudioButtonScript : MonoBehaviour {

	public UISprite Sprite;
	public string OnSpriteName;
	public string OffSpriteName;
	public AudioClip SoundEffect;
	public bool On = true;
	public int ID;

	public virtual void Start () {

		if (ID == 1) {
			if (PlayerPrefs.GetInt("MusicMuted") == 0) {
				On = true;
				Sprite.spriteName = OnSpriteName;
			}
			else {
				On = false;
				Sprite.spriteName = OffSpriteName;
			}
		}

		else if (ID == 2) {
			if (PlayerPrefs.GetInt("SFXVolume") == 1) {
				On = true;
				Sprite.spriteName = OnSpriteName;
			}
			else {
				On = false;
				Sprite.spriteName = OffSpriteName;
			}
		}

	}

	public virtual void OnClick () {

		if (On == true) {
			On = false;
			Sprite.spriteName = OffSpriteName;
		}
		else {
			On = true;
			Sprite.spriteName = OnSpriteName;
			if (ID == 2) {
			// Only the ID 2 button plays its own audio source, and only when it is switched on.
			audio.Play();
		}
		}
	}

	public virtual void Main () {

	}
}
