/*
 * Animates the pause menu's scale each frame. While Appear is true it grows by 0.2 per axis per
 * frame and is snapped back to 1 if it overshoots. Once Appear is set false it shrinks by 0.2 per
 * frame and is destroyed through ObjectRecycler after its x scale goes below zero.
 */
using UnityEngine;

[System.Serializable]

public class PauseMenuScript : MonoBehaviour
{
	
	public bool Appear = true;

	public GameObject TutorialObject;
	public GameObject TutorialDarkness;
	
	void  Start () {
	TutorialObject.SetActive(false);
	TutorialDarkness.SetActive(false);
		
	// SettingsButtonScript finds the menu by this name.
	name = "PauseMenu";	
	}
	
	// Update is called once per frame
	void  Update () {
	
	if (Appear == true)
	{
		//Appear
		if(transform.localScale.x < 1)
		{	
			transform.localScale += new Vector3(0.2f, 0, 0);
			transform.localScale += new Vector3(0, 0.2f, 0);
			transform.localScale += new Vector3(0, 0, 0.2f);
		}
		if(Appear == true)
		{
			if(transform.localScale.x > 1)
			{
				transform.localScale = new Vector3(1,1,1);
			}
		}		
	}
		

	if (Appear == false)
	{
		
		if(transform.localScale.x > 0)
		{
			transform.localScale -= new Vector3(0.2f, 0, 0);
			transform.localScale -= new Vector3(0, 0.2f, 0);
			transform.localScale -= new Vector3(0, 0, 0.2f);
			
		}
		if(Appear == false)
		{
			if(transform.localScale.x < 0)
			{
				ObjectRecycler.GODestroy(gameObject);
			}
		}
	}
		
	}
}
