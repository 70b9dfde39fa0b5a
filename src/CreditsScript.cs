/*
 * Builds and scrolls the credits. On start it parks itself at local y -3000 and, if a TextData
 * object exists, spawns one label per credits entry, stacked 80 units apart and scaled by the
 * entry's size. Once GetReady is set and the camera passes y 38, it jumps to y 2180 and scrolls up
 * at Speed units per second.
 */
using UnityEngine;

[System.Serializable]
public class CreditsScript : MonoBehaviour {

	public TextDataScript TextData;
	public GameObject CreditsLabel;
	public GameObject NewLabel;
	public bool GetReady;
	public bool Scroll;
	public int Speed = 20;
	public int ID;

	public virtual void Start () {

		Vector3 position = transform.localPosition;
		position.y = -3000;
		transform.localPosition = position;

		GameObject textDataObject = GameObject.Find("TextData");
		if (textDataObject != null) {
			TextData = textDataObject.GetComponent(typeof(TextDataScript)) as TextDataScript;
			Credits();
		}

	}

	public virtual void Credits () {

	      // ID is incremented before use, so entry 0 is skipped. With 5 entries and ID 0, the loop
	      // makes labels for entries 1 to 4 at local y -80 to -320.
	      for (int i = ID; i < TextData.CreditsText.Length - 1; i++) {

		ID += 1;
		NewLabel = ObjectRecycler.GOInstantiate(CreditsLabel, transform.position, Quaternion.identity);
		NewLabel.transform.parent = gameObject.transform;
		NewLabel.transform.localPosition = new Vector3(0, ID * -80, 0);

		if (TextData.CreditsSize[ID] == 3)
			NewLabel.transform.localScale = new Vector3(105, 105, 1);
		else if (TextData.CreditsSize[ID] == 2)
			NewLabel.transform.localScale = new Vector3(80, 80, 1);
		else
			NewLabel.transform.localScale = new Vector3(68, 68, 1);

		(NewLabel.GetComponent(typeof(UILabel)) as UILabel).text = TextData.CreditsText[ID];


		}
	}

	public virtual void Update () {

		Vector3 position;

		if (Scroll == true) {
			position = transform.localPosition;
			position.y += Time.deltaTime * Speed;
			transform.localPosition = position;
			// NewLabel holds the last label spawned, which is the lowest one, so the reset happens
			// only after the whole list has risen 10 units past the camera.
			if (NewLabel.transform.position.y > Camera.main.transform.position.y + 10) {
				position = transform.localPosition;
				if (Camera.main.transform.position.y > 1) {
					position.y = 2180;
				}
				else {
					position.y = -3000;
				}
				transform.localPosition = position;
			}
		}

		if (GetReady == true) {
			if (Camera.main.transform.position.y > 38) {
				position = transform.localPosition;
				position.y = 2180;
				transform.localPosition = position;
				GetReady = false;
				Scroll = true;
			}
		}
	}

	public virtual void Main () {

	}
}
