/*
 * On click, slides the assigned window away.
 */
using UnityEngine;

public class NotEnoughGemsNoButton : MonoBehaviour
{
	public SlideInScript Window;
	
	virtual public void OnClick()
	{
		Window.SlideAway();
	}
}
