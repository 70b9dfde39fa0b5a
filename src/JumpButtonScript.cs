/*
 * A button that launches the menu character and animates its own squash. A click sets MenuDomo's
 * vertical velocity to -10, moves the camera target to y 20 and sets JumpUp on MenuDomoScript.
 * Entering a trigger widens x and shrinks y at one unit per second until x is 0.1 above its start,
 * after which the button eases back.
 */
using UnityEngine;

[System.Serializable]
public class JumpButtonScript : MonoBehaviour {

	public GameObject LevelSelectButton;
	public GameObject CameraTarget;
	public GameObject MenuDomo;
	public float OriginalScale;
	public bool Squash;

	public virtual void Start () {

		// Only the x scale is recorded, and it later serves as the rest value for both x and y.
		OriginalScale = transform.localScale.x;
	}

	public virtual void OnClick () {

		Vector3 velocity = MenuDomo.rigidbody.velocity;
		velocity.y = -10;
		MenuDomo.rigidbody.velocity = velocity;
		Vector3 targetPosition = CameraTarget.transform.position;
		targetPosition.y = 20;
		CameraTarget.transform.position = targetPosition;
		(MenuDomo.GetComponent(typeof(MenuDomoScript)) as MenuDomoScript).JumpUp = true;

	}

	public virtual void Update () {

		Vector3 scale;

		if (Squash == true) {
			scale = transform.localScale;
			scale.x += Time.deltaTime;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.y -= Time.deltaTime;
			transform.localScale = scale;
			if (transform.localScale.x > OriginalScale + 0.1f) {
				Squash = false;
			}
		}
		else {
			scale = transform.localScale;
			scale.x -= Time.deltaTime;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.y += Time.deltaTime;
			transform.localScale = scale;
			// This branch also runs every frame at rest: it shrinks x and then snaps both axes
			// back to OriginalScale, so a non-uniform starting scale becomes uniform.
			if (transform.localScale.x < OriginalScale) {
				scale = transform.localScale;
				scale.x = OriginalScale;
				transform.localScale = scale;
				scale = transform.localScale;
				scale.y = OriginalScale;
				transform.localScale = scale;
			}
		}
	}

	public virtual void OnTriggerEnter() {
		Squash = true;
	}


	public virtual void Main () {

	}
}
