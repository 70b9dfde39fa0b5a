/*
 * Drives a store display model: Start tilts it -45 degrees on x, or 45 degrees on z for
 * ChickenLeg, and Update spins it about y at SpinSpeed degrees per second.
 */
using UnityEngine;

public class StoreFoodScript : MonoBehaviour
{
	public int SpinSpeed = 100;
	public bool ChickenLeg;
	
	void Start ()
	{
		Vector3 angles;
		if (!ChickenLeg)
		{
			angles = transform.eulerAngles;
			angles.x = -45;
			transform.eulerAngles = angles;
		}
		else
		{
			angles = transform.eulerAngles;
			angles.z = 45;
			transform.eulerAngles = angles;
		}
	}

	void Update ()
	{
		Vector3 angles = transform.eulerAngles;
		angles.y += Time.deltaTime * SpinSpeed;
		transform.eulerAngles = angles;
	}
}
