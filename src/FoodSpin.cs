/*
 * Spins the object about its y axis at 100 degrees per second, accumulating the angle in Spin.
 */
using UnityEngine;

[System.Serializable]
public class FoodSpin : MonoBehaviour {
	public float Spin;

	public virtual void Update () {

		Spin += Time.deltaTime * 100;
		Vector3 angles = transform.eulerAngles;
		angles.y = Spin;
		transform.eulerAngles = angles;
	}

	public virtual void Main () {

	}
}
