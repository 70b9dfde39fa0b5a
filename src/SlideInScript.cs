using UnityEngine;


[System.Serializable]

public class SlideInScript : MonoBehaviour
{
	public DarknessScript TheDarknessScript;
	
	public GameObject UI_Camera;
	
	public UISprite Darkness;
	
	public BoxCollider DarknessCollider;
	
	public GameObject OptionalOccluder;
	
	/// <summary>
	/// Hides the UI camera and shows the occluder while the panel is in, and SlideAway reverses
	/// both. A slide-away still running, or left by a stray SlideAway, gives way to the slide-in.
	/// </summary>
	public void  SlideIn()
	{
		if (UI_Camera)
			UI_Camera.SetActive(false);
					
		_SlideIn = true;
		_SlideAway = false;
		
		if(OptionalOccluder)
			OptionalOccluder.SetActive(true);
	}
	
	public void  SlideAway()
	{
		if(UI_Camera)
			UI_Camera.SetActive(true);
		
		_SlideAway = true;
		
		if(OptionalOccluder)
			OptionalOccluder.SetActive(false);
	}
	
	void  Start () {
		
		transform.localPosition = new Vector3(transform.localPosition.x, 0, transform.localPosition.z);
		// Parks the panel 600 to the right at y 0, off screen until SlideIn is called.
		transform.localPosition = new Vector3(600, transform.localPosition.y, transform.localPosition.z);
		
	}
	
	private bool _SlideAway;
	private bool _SlideIn;
	
	void  Update () 
	{
		
    //only make changes if slide in has been called, everything is initially hidden
	    if(_SlideIn == true)
		{
			// Eases toward x 0, snaps to 0 once under 1, and keeps the darkness on.
			if(_SlideAway == false)
			{
				transform.localPosition = new Vector3(Mathf.Lerp(transform.localPosition.x,0,Time.deltaTime * 10), transform.localPosition.y, transform.localPosition.z);
				if(transform.localPosition.x < 1)
				{
					transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
				}
				TheDarknessScript.Activate = true;
			}
			else
			{
				// Slides out toward -600. Past -599 the panel is parked back at 600 and both flags
				// clear. A SlideAway before any SlideIn does nothing, and SlideIn clears it.
				transform.localPosition = new Vector3(Mathf.Lerp(transform.localPosition.x,-600,Time.deltaTime * 10), transform.localPosition.y, transform.localPosition.z);
				TheDarknessScript.Activate = false;
				if(transform.localPosition.x < -599)
				{
					transform.localPosition = new Vector3(600, transform.localPosition.y, transform.localPosition.z);
					_SlideAway = false;
					_SlideIn = false;	
				}
			}
		}
	}
	
	void  Main () {

	}
}
