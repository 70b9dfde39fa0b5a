/*
 * Scales the object up on all three axes while pressed and back down afterward, never leaving it
 * below its starting scale.
 */
using UnityEngine;

[System.Serializable]
public class Test : MonoBehaviour
{
	public Vector3 OriginalSize;
	public int Speed;
	
	public bool Grow;
	
	public Test () {
		Speed = 10;
	}
	
	public virtual void  Start () {
		OriginalSize = transform.localScale;
	}
	
	public virtual void  OnPress () {
		Grow = true;
	}
	
	public virtual void  OnClick () {
		Grow = false;
	}
	
	public virtual void  Update () {
		if (Grow) {
			// Only x is checked, so a frame that starts under 2 can push the scale past 2; with
			// Speed 10 and deltaTime 0.02 each axis grows 0.2 per frame.
			if (transform.localScale.x<2) {
				transform.localScale = new Vector3(transform.localScale.x + Time.deltaTime * (Speed),transform.localScale.y,transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x,transform.localScale.y + Time.deltaTime * (Speed),transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x,transform.localScale.y,transform.localScale.z + Time.deltaTime * (Speed));
			}
		}
		// Shrinking runs on every frame that Grow is false, even at the original size; the check
		// below then snaps the scale back.
		if (!Grow) {
			transform.localScale = new Vector3(transform.localScale.x - Time.deltaTime * (Speed),transform.localScale.y,transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x,transform.localScale.y - Time.deltaTime * (Speed),transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x,transform.localScale.y,transform.localScale.z - Time.deltaTime * (Speed));
		}
		
		// Only x is compared, and any drop below the original x resets all three axes to the
		// stored scale.
		if (!(transform.localScale.x>=this.OriginalSize.x)) {
			transform.localScale = this.OriginalSize;
		}
	}
	
	public virtual void  Main () {
	}
}
