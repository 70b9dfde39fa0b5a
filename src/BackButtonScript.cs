/*
 * Back button that deactivates itself on Start and, once shown, loads the "Main Menu" scene when
 * clicked after about one second of being active.
 */
using UnityEngine;

[System.Serializable]
public class BackButtonScript : MonoBehaviour {
	
	// Use this for initialization
	public float Timer;
	public AudioClip ClickSound;
	
	public void Start () 
	{
		audio.volume = PlayerPrefs.GetInt("SFXVolume");
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	public void Update () 
	{
		// Update only runs while the object is active, so the roughly one-second delay counts from
		// when the button is shown.
		Timer += Time.deltaTime * 10;
	}
	
	public void OnMouseDown()
	{
		if(Timer > 10)
		{
			Application.LoadLevel("Main Menu");
			
			renderer.material.color = new Color(0.5f,0.5f,0.5f,1);
			audio.PlayOneShot(ClickSound);
		}
	}
}
