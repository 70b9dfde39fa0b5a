/*
 * Each click adds 500 to the saved Diamonds count in PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class GetDiamondsButtonScript : MonoBehaviour {

	public virtual void OnClick () {

		PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 500);
	}

	public virtual void Main () {

	}
}
