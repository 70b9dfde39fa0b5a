/*
 * Scrolls this object vertically with a mouse or touch drag that starts in the lower three
 * quarters of the screen. While the finger is held, y eases toward LastPosition.y plus 0.2625
 * times the finger's vertical travel and is clamped. After release, y eases back into a resting
 * range and LastPosition.y is updated as it moves.
 */
using UnityEngine;

public class MenuDragScript : MonoBehaviour
{
	public GameObject ListController;
	public ListControllerScript TheListControllerScript;

	public Rect TouchRect = new Rect(0,0,0,0);

	public Vector3 FingerStart = new Vector3(0,0,0);
	public Vector3 FingerCurrent = new Vector3(0,0,0);
	public Vector3 LastPosition = new Vector3(0,0,0);

	public int Size = 30;

	public bool FingerDown;
	public bool Scrolling;
	// Use this for initialization
	void Start ()
	{
		TheListControllerScript = ListController.GetComponent(typeof(ListControllerScript)) as ListControllerScript;
	}

	// Update is called once per frame
	void Update ()
	{
		// Screen coordinates start at the bottom-left, so the touch area is the full width and the
		// lower 75% of the height. It is rebuilt every frame from the current Screen size.
		TouchRect = new Rect(0,0,Screen.width,Screen.height * 0.75f);
		Vector3 position;

		if (FingerDown == false && Input.GetMouseButton(0)) // the finger touched the screen
			if (TouchRect.Contains(Input.mousePosition))
				{
					FingerDown = true;
					FingerStart = Input.mousePosition;
				}

		if (Input.GetMouseButtonUp(0)) // the finger was lifted off the screen.
			{
				FingerDown = false;
				Scrolling = false;
				// Saving the released position lets the next drag continue from here instead of
				// jumping back.
				LastPosition.y = transform.position.y;
			}

		if (FingerDown == true)
		{
			FingerCurrent = Input.mousePosition;
			position = transform.position;
			// Dragging up 100 pixels targets 26.25 units above LastPosition.y. The factor
			// Time.deltaTime * 10 is about 0.17 at 60 fps, so each frame closes about a sixth of
			// the remaining gap.
			position.y = Mathf.Lerp(transform.position.y, LastPosition.y + -0.2625f * (FingerStart.y - FingerCurrent.y), Time.deltaTime * 10);
			transform.position = position;

			if (transform.position.y < Size * -1)
			{
				position = transform.position;
				position.y = Size * -1;
				transform.position = position;
			}

			if (transform.position.y > (transform.childCount - 3) * Size)
			{
				position = transform.position;
				position.y = (transform.childCount - 3) * Size;
				transform.position = position;
			}
		}

		if (FingerDown == false)
		{
			if (transform.position.y < 0)
			{
				position = transform.position;
				position.y = Mathf.Lerp(transform.position.y, 0, Time.deltaTime * 10);
				transform.position = position;
				LastPosition.y = transform.position.y;
			}

			if (TheListControllerScript.Selected == 0)
			{
				// With Size 30 and 10 children, the held range is -30 to 210 but the resting top
				// is 190, so an overdrag settles back. Both Selected branches use this same limit.
				if (transform.position.y > 10 + (transform.childCount - 4) * Size)
				{
					position = transform.position;
					position.y = Mathf.Lerp(transform.position.y, 10 + (transform.childCount - 4) * Size, Time.deltaTime * 10);
					transform.position = position;
					LastPosition.y = transform.position.y;
				}
			} else
			{
				if (transform.position.y > 10 + (transform.childCount - 4) * Size)
				{
					position = transform.position;
					position.y = Mathf.Lerp(transform.position.y, 10 + (transform.childCount - 4) * Size, Time.deltaTime * 10);
					transform.position = position;
					LastPosition.y = transform.position.y;
				}
			}
		}

		// Scrolling becomes true once the held finger moves more than 10 pixels from its start, and
		// is cleared only on release.
		if (FingerDown == true && (FingerStart.y - FingerCurrent.y > 10 || FingerStart.y - FingerCurrent.y < -10))
			Scrolling = true;
	}
}
