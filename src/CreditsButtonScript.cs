/*
 * Opens or closes a credits view on a UI click: ID 1 opens it, and any other ID closes it. Both
 * paths pick the camera target's height from whether the main camera sits below y 1, and set flags
 * on the shared CreditsScript.
 */
using System;
using UnityEngine;

[Serializable]
public class CreditsButtonScript : MonoBehaviour
{
    public GameObject BackFromCreditsButton;

    public GameObject BottomLeftButtons;

    public GameObject UI_Camera;

    public CreditsScript Credits;

    public Transform CameraTarget;

    public int ID;

    public virtual void OnClick()
    {
		if (ID == 1)
		{
			BackFromCreditsButton.SetActive(true);
			GameObject animation = BackFromCreditsButton.transform.FindChild("Animation").gameObject;
			animation.SetActive(true);
			GameObject slicedSprite = animation.transform.FindChild("UISlicedSprite").gameObject;
			slicedSprite.SetActive(true);
			BottomLeftButtons.SetActive(false);
			// Below y 1, the credits are placed at y -3000 and Scroll is set at once; at or above
			// y 1, the target moves to 39 and only GetReady is set.
			if (!(Camera.main.transform.position.y >= 1.0f))
			{
				Vector3 targetPosition = CameraTarget.localPosition;
				targetPosition.y = -31f;
				CameraTarget.localPosition = targetPosition;
				Vector3 creditsPosition = Credits.transform.localPosition;
				creditsPosition.y = -3000f;
				Credits.transform.localPosition = creditsPosition;
				Credits.Scroll = true;
			}
			else
			{
				Vector3 targetPosition = CameraTarget.localPosition;
				targetPosition.y = 39f;
				CameraTarget.localPosition = targetPosition;
				Credits.GetReady = true;
			}
			// Hides the parent group of this button, not just the button itself.
			transform.parent.gameObject.SetActive(false);
			UI_Camera.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
			BottomLeftButtons.SetActive(true);
			Vector3 targetPosition = CameraTarget.localPosition;
			if (!(Camera.main.transform.position.y >= 1.0f))
			{
				targetPosition.y = 0f;
			}
			else
			{
				targetPosition.y = 20f;
			}
			CameraTarget.localPosition = targetPosition;
			// Resets the credits to y -3000, the same start point the low-camera opening path
			// uses.
			Vector3 creditsPosition = Credits.transform.localPosition;
			creditsPosition.y = -3000f;
			Credits.transform.localPosition = creditsPosition;
			Credits.Scroll = false;
		}
    }

    public virtual void Main()
    {
    }
}
