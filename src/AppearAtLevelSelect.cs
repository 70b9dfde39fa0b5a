/*
 * Lifts this object, Domo and the main camera to y 20 at start, but only when the saved
 * GoToLevelSelect flag is 1.
 */
using UnityEngine;

[System.Serializable]
public class AppearAtLevelSelect : MonoBehaviour {

	public GameObject MainCamera;
	public GameObject Domo;
	public int oneTime;

	public virtual void Start () {

		if (PlayerPrefs.GetInt("GoToLevelSelect") == 1) {

			print("  Appear Start() setting cam");
			Vector3 position = transform.position;
			position.y = 20;
			transform.position = position;
			position = Domo.transform.position;
			position.y = 20;
			Domo.transform.position = position;
			position = MainCamera.transform.position;
			position.y = 20;
			MainCamera.transform.position = position;
			// Clearing the flag makes the lift happen once, so later loads keep the scene heights
			// until the flag is set to 1 again.
			PlayerPrefs.SetInt("GoToLevelSelect", 0);
		}
	}

	public virtual void Main () {

	}
}
