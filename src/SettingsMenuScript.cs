/*
 * Scales the settings menu open in steps of 0.1 per frame while Appear is true, and closed while
 * it is false. It starts at 0.1 and names itself "SettingsMenu" so SettingsButtonScript can find
 * it.
 */
using UnityEngine;

[System.Serializable]

public class SettingsMenuScript : MonoBehaviour
{

	public bool Appear;

	// Use this for initialization
	void  Start () {
	
		transform.localScale = new Vector3(0.1f,0.1f,0.1f);
		name = "SettingsMenu";
	
	}
	
	// Update is called once per frame
	void  Update () {

		if (Appear == true)
		{
		    if(transform.localScale.x < 1)
			{
							
				transform.localScale += new Vector3(0.1f, 0, 0);
				transform.localScale += new Vector3(0, 0.1f, 0);
				transform.localScale += new Vector3(0, 0, 0.1f);
				
			}

		}
		
		if (Appear == false)
		{
			if(transform.localScale.x > 0)
			{
				transform.localScale -= new Vector3(0.1f, 0, 0);
				transform.localScale -= new Vector3(0, 0.1f, 0);
				transform.localScale -= new Vector3(0, 0, 0.1f);
			}
				// A step that goes negative is reset to 0.1. The next step subtracts that to
				// exactly zero, where shrinking stops.
				if(transform.localScale.x < 0)
				{
					transform.localScale = new Vector3(0.1f,0.1f,0.1f);
				}
		}
		
		if (Appear == true)
		{
			// Only an overshoot past 1 snaps the scale to 1 and activates the object.
			if(transform.localScale.x > 1)
			{
				transform.localScale = new Vector3(1, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, 1, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 1);
				NGUITools.SetActive (gameObject,true);
				Debug.Log("reached full size");
			}
		}
	}
	
}
