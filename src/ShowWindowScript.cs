/*
 * Shows or hides a window on click according to ID: 0 shows it, 1 hides it, 2 hides it and
 * activates the UI camera, and any other ID does nothing.
 */
using System;


[Serializable]
public class ShowWindowScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject UI_Camera;

	public UnityEngine.GameObject Window;

	public int ID;

	public virtual void OnClick()
	{
		if (ID == 0)
		{
			Window.SetActive(true);
		}
		else if (ID == 1)
		{
			Window.SetActive(false);
		}
		else if (ID == 2)
		{
			Window.SetActive(false);
			UI_Camera.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
