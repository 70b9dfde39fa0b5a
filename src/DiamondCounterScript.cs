/*
 * Rewrites the label every frame with the saved Diamonds count, which shows 0 when it is unset.
 */
using UnityEngine;

[System.Serializable]
public class DiamondCounterScript : MonoBehaviour {

	public UILabel Label;

	public virtual void Update () {

		Label.text = string.Empty + PlayerPrefs.GetInt("Diamonds");
	}

	public virtual void Main () {

	}
}
