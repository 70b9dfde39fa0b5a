/*
 * Slides the assigned window away when this button is clicked.
 */
using System;
using UnityEngine;
[Serializable]
public class GemWindowDoneButtonScript : MonoBehaviour
{
	public SlideInScript Window;
	public virtual void OnClick()
	{
		Window.SlideAway();
	}
	
	public virtual void Main()
	{
	}
}
