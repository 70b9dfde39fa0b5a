/*
 * Eases this object's height each frame toward a target that depends on the camera: two units
 * below its start height while the camera is below y 1, and four units below once it is above.
 */
using UnityEngine;

[System.Serializable]
public class AppearAtMainMenu : MonoBehaviour {

	public GameObject MainCamera;
	public int StartingPosition;

	public int target;
	public float smoothTime = 0.3F;
	private Vector2 velocity = Vector2.zero;

	public virtual void Start () {

		// The cast truncates toward zero, so a start height of 3.7 becomes 3.
		StartingPosition = (int) transform.position.y;
	}

	public virtual void Update () {

		if (MainCamera.transform.position.y < 1) {
			target = StartingPosition - 2;
		}

		// At camera y exactly 1 neither branch runs, so target keeps its previous value.
		if (MainCamera.transform.position.y > 1) {
			target = StartingPosition - 4;
		}

		float newPosition = Mathf.SmoothDamp(transform.position.y, target, ref velocity.y, smoothTime);

		Vector3 position = transform.position;
		position.y = newPosition;
		transform.position = position;

	}

	public virtual void Main () {

	}
}
