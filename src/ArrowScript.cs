/*
 * A clickable arrow that adds Value to the swipe script's selected level and then refreshes its
 * text and locks. Clicks are ignored while the loading screen is active or within half a second of
 * the last accepted click.
 */
using UnityEngine;

[System.Serializable]
public class ArrowScript : MonoBehaviour {
	public GameObject LoadingScreen;
	public SwipeScript SwipeScript;
	public float LastTouch;
	public bool Ready = true;
	public int Value;

	public virtual void OnClick () {

		if (!LoadingScreen.activeInHierarchy && Ready == true) {
			this.SwipeScript.LevelSelected += Value;
			LastTouch = Time.time;
			Ready = false;
			this.SwipeScript.UpdateText();
			this.SwipeScript.UpdateLocks();
		}
	}

	public virtual void Update () {

		if (Time.time > LastTouch + 0.5f) {
			Ready = true;
		}
	}

	public virtual void Main () {

	}
}
