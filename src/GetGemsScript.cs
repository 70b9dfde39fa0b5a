/*
 * Each click adds 1000 to the saved Gems count in PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class GetGemsScript : MonoBehaviour {
	
	public virtual void  OnClick (){
	  PlayerPrefs.SetInt("Gems",PlayerPrefs.GetInt("Gems")+1000);
	}
	
	public virtual void  Main (){}
}
