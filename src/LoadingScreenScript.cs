/*
 * Fades a loading screen and its label out or in, then loads a scene. Start makes both fully
 * opaque, hides the tip and records which Level_0N object exists. While FadeIn is false, Update
 * lowers alpha by a fixed step each frame. Once FadeIn is true, it raises alpha until it reaches
 * 1, shows the tip on one frame and calls Action on the frames after. Action loads the recorded
 * level or the main menu.
 */
using UnityEngine;
using System_Collections = System.Collections;

public class LoadingScreenScript : MonoBehaviour
{
	public GameObject LoadingScreenTip;
	public UITexture LoadingScreen;
	public UISprite LoadingScreenLabel;
	public bool FadeIn = false;
	public int Destination = 1;
	
	/// <summary>
	/// Stays 0 when no Level_0N object is found, and then Action with Destination 1 loads nothing.
	/// </summary>
	private int CurrentLevel;	// chosen level number
	private GameObject Level_01;
	private GameObject Level_02;
	private GameObject Level_03;
	private GameObject Level_04;
	
	public virtual void  Start()
	{
		// set animation texture and text alpha to 1		
		Color screenColor = this.LoadingScreen.color;
		screenColor.a = 1;
		this.LoadingScreen.color = screenColor;
		
		Color labelColor = this.LoadingScreenLabel.color;
		labelColor.a = 1;
		this.LoadingScreenLabel.color = labelColor;
		
		this.LoadingScreenTip.SetActive(false);		
		this.Level_01 = GameObject.Find("Level_01");
		this.Level_02 = GameObject.Find("Level_02");
		this.Level_03 = GameObject.Find("Level_03");
		this.Level_04 = GameObject.Find("Level_04");
		
		// get level data
		if (this.Level_01 != null)
		{
			// Each later check overwrites the earlier ones, so with several found the highest
			// number wins, e.g. Level_01 and Level_03 present gives 3.
			this.CurrentLevel = 1;
		}
		if (this.Level_02 != null)
		{
			this.CurrentLevel = 2;
		}
		if (this.Level_03 != null)
		{
			this.CurrentLevel = 3;
		}
		if (this.Level_04 != null)
		{
			this.CurrentLevel = 4;
		}
	}
	
	virtual public void  Update()
	{
		if (false == this.FadeIn)
		{
			if (this.LoadingScreen.color.a > 0)
			{
				Color screenColor = this.LoadingScreen.color;
				// The step is per frame, not per second. From 1 the alpha goes 0.667, 0.334,
				// 0.001, then -0.332, so it takes four frames and ends below zero.
				screenColor.a -= 0.333f;
				this.LoadingScreen.color = screenColor;
				
				Color labelColor = this.LoadingScreenLabel.color;
				labelColor.a -= 0.333f;
				this.LoadingScreenLabel.color = labelColor;
			}						
		}
		else 
		{
			if (this.LoadingScreen.color.a < 1)
			{
				// This step scales with time. At 60 frames per second it adds about 0.033 a frame,
				// so from 0 the fade-in takes about half a second and may step past 1.
				this.LoadingScreen.color = new Color(this.LoadingScreen.color.r, this.LoadingScreen.color.g, this.LoadingScreen.color.b, this.LoadingScreen.color.a + Time.deltaTime * 2);
				this.LoadingScreenLabel.color = new Color(this.LoadingScreenLabel.color.r, this.LoadingScreenLabel.color.g, this.LoadingScreenLabel.color.b, this.LoadingScreenLabel.color.a + Time.deltaTime * 2);
			}
			else
			{
				// The tip is switched on in one frame, and Action runs from the next frame on.
				// FadeIn stays true, so Action keeps being called every frame until the scene
				// changes.
				if (this.LoadingScreenTip.activeInHierarchy == false)
				{
					this.LoadingScreenTip.SetActive(true);					
				}
				else
				{
					this.Action();
				}
			}
		}	
	} // function Update
	
	/// <summary>
	/// Any Destination other than 1 sends the player to "Main Menu".
	/// </summary>
	virtual public void  Action()
	{
	    // launch level
		if (this.Destination == 1)
		{		
	        if (this.CurrentLevel == 1)
	        {
	            Application.LoadLevel("Level_01");
	        }
	        else if (this.CurrentLevel == 2)
	        {
	            Application.LoadLevel("Level_02");
	        }
			else if (this.CurrentLevel == 3)
	        {
	            Application.LoadLevel("Level_03");
	        }
			else if (this.CurrentLevel == 4)
	        {
	            Application.LoadLevel("Level_04");
	        }
		}
		// return to menu
		else
		{
			Application.LoadLevel("Main Menu");
		}
	} // function Action
	
}
