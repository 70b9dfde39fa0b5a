/*
 * On click, slides the assigned news window away.
 */
using UnityEngine;
using System_Collections = System.Collections;

public class NewsOKButton : MonoBehaviour
{
	public SlideInScript NewsWindow;
	
	virtual public void  OnClick()
	{
		this.NewsWindow.SlideAway();
	}
}
