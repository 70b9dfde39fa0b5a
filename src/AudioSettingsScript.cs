/*
 * Toggles the saved audio settings. ID 1 flips MusicMuted and applies it to the jukebox, and any
 * other ID flips SFXVolume. The jukebox is looked up through GameObjectCache when it is not
 * assigned, and its AudioSource and JukeboxScript are fetched separately, with each use checked
 * for null.
 */
using UnityEngine;

[System.Serializable]
public class AudioSettingsScript : MonoBehaviour {

	public GameObject Jukebox;
	public AudioSource MainMenuJukebox;
	public JukeboxScript InGameJukebox;
	public int ID;

	public virtual void Start () {

		if (Jukebox == null) {
       			Jukebox = GameObjectCache.Get("Jukebox");
  		}
		MainMenuJukebox = Jukebox.GetComponent(typeof(AudioSource)) as AudioSource;
		InGameJukebox = Jukebox.GetComponent(typeof(JukeboxScript)) as JukeboxScript;
		// Music is switched off at start only by disabling the AudioSource; the in-game jukebox is
		// not told here.
		if (PlayerPrefs.GetInt("MusicMuted") == 1 && MainMenuJukebox != null) {
			MainMenuJukebox.enabled = false;
		}

		// When a MenuDomo object exists, the ID 1 control deactivates its parent object, which
		// hides the music toggle.
		GameObject MenuDomo = GameObject.Find("MenuDomo");
		if (MenuDomo != null) {
			if (ID == 1) {
				gameObject.transform.parent.gameObject.SetActive(false);
			}
		}
	}

	public virtual void OnClick () {

		if (ID == 1) {
			if (PlayerPrefs.GetInt("MusicMuted") == 0) {
				PlayerPrefs.SetInt("MusicMuted", 1);
				if (MainMenuJukebox != null)
					MainMenuJukebox.enabled = false;
				if (InGameJukebox != null)
					InGameJukebox.CheckForMute();
			}
			else {
				PlayerPrefs.SetInt("MusicMuted", 0);
				if (MainMenuJukebox != null)
					MainMenuJukebox.enabled = true;
				if (InGameJukebox != null)
					InGameJukebox.CheckForMute();
			}
		} else {
			// SFXVolume uses 1 for on, the opposite sense of MusicMuted, where 1 means muted.
			if (PlayerPrefs.GetInt("SFXVolume") == 1) {
				PlayerPrefs.SetInt("SFXVolume", 0);
			}
			else {
				PlayerPrefs.SetInt("SFXVolume", 1);
			}
		}
	}

	public virtual void Main () {
	       		Jukebox = GameObjectCache.Get("Jukebox");
	}
}
