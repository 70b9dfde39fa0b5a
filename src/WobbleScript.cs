/*
 * Rocks the y rotation between about 165 and 195 degrees at SpinSpeed degrees per second,
 * reversing once a bound is passed.
 */
using UnityEngine;

[System.Serializable]
public class WobbleScript : MonoBehaviour {

	public float SpinSpeed = 10;
	/// <summary>
	/// Rotation starts at 0, so the first swing climbs all the way to 195.
	/// </summary>
	public float Rotation;
	public bool Left = true;

	public virtual void Update () {

		if (Left == true) {
			Rotation += Time.deltaTime * SpinSpeed;
			if (Rotation > 195) {
				Left = false;
			}
		}
		else {
			Rotation -= Time.deltaTime * SpinSpeed;
			if (Rotation < 165) {
				Left = true;
			}
		}

		Vector3 angles = transform.eulerAngles;
		angles.y = Rotation;
		transform.eulerAngles = angles;
	}

	public virtual void Main () {

	}
}
