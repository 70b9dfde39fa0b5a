/*
 * Slides a HUD group. While Leave is set, x jumps to 325 times Direction; otherwise x is held at
 * 0. Meanwhile, Enter eases y toward 0, and without Enter y eases back to the starting height.
 * destination_reached reports arrival on the y axis only.
 */
using System;

[Serializable]
public class HUDScript : UnityEngine.MonoBehaviour
{
	public bool Enter;

	public bool Leave;

	public int StartPosition;

	public int Direction;

	public bool destination_reached;

	public virtual void Start()
	{
		// The start height is truncated to an int, so 120.7 is stored as 120.
		this.StartPosition = (int)this.transform.localPosition.y;
	}

	public virtual void Update()
	{
		UnityEngine.Vector3 vector;
		UnityEngine.Vector3 vector2;
		UnityEngine.Vector3 vector3;
		UnityEngine.Vector3 vector4;
		if (this.Leave)
		{
			vector = this.transform.localPosition;
			// There is no easing on x: Direction 1 gives 325 at once, -1 gives -325.
			vector.x = 325 * this.Direction;
			this.transform.localPosition = vector;
		}
		else
		{
			vector2 = this.transform.localPosition;
			vector2.x = 0;
			this.transform.localPosition = vector2;
		}
		if (this.Enter)
		{
			vector3 = this.transform.localPosition;
			// Lerp by deltaTime * 5 closes about 8% of the gap per frame at 60 fps and never lands
			// exactly. Arrival is therefore counted once y drops below 1.
			vector3.y = UnityEngine.Mathf.Lerp(this.transform.localPosition.y, 0, UnityEngine.Time.deltaTime * 5);
			this.transform.localPosition = vector3;
			if (this.transform.localPosition.y < 1f)
			{
				this.destination_reached = true;
			}
			else
			{
				this.destination_reached = false;
			}
		}
		else
		{
			vector4 = this.transform.localPosition;
			vector4.y = UnityEngine.Mathf.Lerp(this.transform.localPosition.y, this.StartPosition, UnityEngine.Time.deltaTime * 5);
			this.transform.localPosition = vector4;
			// Arrival is likewise counted once y is within 1 of the start.
			if (UnityEngine.Mathf.Abs(this.transform.localPosition.y - this.StartPosition) < 1f)
			{
				this.destination_reached = true;
			}
			else
			{
				this.destination_reached = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
