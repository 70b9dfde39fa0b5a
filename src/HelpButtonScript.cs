/*
 * Opens or closes the how-to-play panel. ID 1 activates the panel, its dark backdrop and each
 * direct child; any other ID deactivates them all and logs a message.
 */
using System;
using UnityEngine;
[Serializable]
public class HelpButtonScript : MonoBehaviour
{
	public GameObject HowToPlay;
	public GameObject HowToPlayDarkness;
	public int ID;
	public virtual void OnClick()
	{
		if (ID == 1)
		{
			HowToPlay.SetActive(true);
			HowToPlayDarkness.SetActive(true);
			foreach (Transform child in HowToPlay.transform)
			{
				child.gameObject.SetActive(true);
			}
		}
		else 
		{
			HowToPlay.SetActive(false);
			HowToPlayDarkness.SetActive(false);
			foreach (Transform child in HowToPlay.transform)
			{
				child.gameObject.SetActive(false);
			}
			Debug.Log("You clicked me.");
		}
	}
	
	public virtual void Main()
	{
	}
}
