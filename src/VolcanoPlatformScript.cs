/*
 * Randomly places a volcano section on one of two mirrored sides at start. The volcano, lava
 * collider, crumble platform and empty platform are moved and tilted so that each side is the
 * mirror image of the other.
 */
using UnityEngine;

[System.Serializable]
public class VolcanoPlatformScript : MonoBehaviour {

	public GameObject VolcanoPlatform;
	public GameObject EmptyPlatform;
	public GameObject CrumblePlatform;
	public GameObject LavaCollider;
	public int Position;

	public virtual void Start () {

		// Integer Random.Range excludes its upper bound, so Position is 1 or 2; a 2 takes the else
		// branch.
		Position = Random.Range (1, 3);

		Vector3 volcanoPosition = VolcanoPlatform.transform.localPosition;
		Vector3 volcanoAngles;
		Vector3 lavaAngles;
		Vector3 lavaPosition;
		Vector3 crumblePosition;
		Vector3 emptyPosition;

		if (Position == 1) {
			// Side 1 puts the volcano at x -3 tilted -45 degrees, the lava collider at x 2.25
			// tilted 45, the crumble platform at x 1 and the empty platform at x 3.
			volcanoPosition.x = -3;
			VolcanoPlatform.transform.localPosition = volcanoPosition;
			// The volcano's tilt is set in world angles, while the lava's tilt is local to its
			// parent.
			volcanoAngles = VolcanoPlatform.transform.eulerAngles;
			volcanoAngles.z = -45;
			VolcanoPlatform.transform.eulerAngles = volcanoAngles;
			lavaAngles = LavaCollider.transform.localEulerAngles;
			lavaAngles.z = 45;
			LavaCollider.transform.localEulerAngles = lavaAngles;
			lavaPosition = LavaCollider.transform.localPosition;
			lavaPosition.x = 2.25f;
			LavaCollider.transform.localPosition = lavaPosition;
			lavaPosition = LavaCollider.transform.localPosition;
			lavaPosition.y = 6.125f;
			LavaCollider.transform.localPosition = lavaPosition;
			crumblePosition = CrumblePlatform.transform.localPosition;
			crumblePosition.x = 1;
			CrumblePlatform.transform.localPosition = crumblePosition;
			emptyPosition = EmptyPlatform.transform.localPosition;
			emptyPosition.x = 3;
			EmptyPlatform.transform.localPosition = emptyPosition;
		}
		else {
			// Side 2 flips the sign of every x and every angle; the lava's y of 6.125 is the same
			// on both sides.
			volcanoPosition.x = 3;
			VolcanoPlatform.transform.localPosition = volcanoPosition;
			volcanoAngles = VolcanoPlatform.transform.eulerAngles;
			volcanoAngles.z = 45;
			VolcanoPlatform.transform.eulerAngles = volcanoAngles;
			lavaAngles = LavaCollider.transform.localEulerAngles;
			lavaAngles.z = -45;
			LavaCollider.transform.localEulerAngles = lavaAngles;
			lavaPosition = LavaCollider.transform.localPosition;
			lavaPosition.x = -2.25f;
			LavaCollider.transform.localPosition = lavaPosition;
			lavaPosition = LavaCollider.transform.localPosition;
			lavaPosition.y = 6.125f;
			LavaCollider.transform.localPosition = lavaPosition;
			crumblePosition = CrumblePlatform.transform.localPosition;
			crumblePosition.x = -1;
			CrumblePlatform.transform.localPosition = crumblePosition;
			emptyPosition = EmptyPlatform.transform.localPosition;
			emptyPosition.x = -3;
			EmptyPlatform.transform.localPosition = emptyPosition;
		}
	}

	public virtual void Main () {

	}
}
