/*
 * Spins an object about one axis at SpinSpeed degrees per second, and can start it at a random
 * yaw.
 */
using UnityEngine;

[System.Serializable]

public class PlanetSpin : MonoBehaviour
{
	
	public int SpinSpeed = 2;
	
	public bool RotateX = false;
	public bool RotateY = false;
	public bool RotateZ = false;
	public bool RandomStart = false;
	
	void  Start () {
	
		// With RandomStart, yaw is set to a whole number from 0 to 359, because integer
		// Random.Range excludes its maximum.
		if(RandomStart == true)
		{
			int Rand = Random.Range(0,360);
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, Rand, transform.eulerAngles.z);
		}
	
	}
	
	void  Update () {
		// Only the first enabled flag, checked in X, Y, Z order, takes effect.
		if(RotateX == true)
		{
			transform.eulerAngles = new Vector3(transform.eulerAngles.x + Time.deltaTime * SpinSpeed, transform.eulerAngles.y, transform.eulerAngles.z);
		}
		else if(RotateY == true)
		{
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + Time.deltaTime * SpinSpeed, transform.eulerAngles.z);
		}
		else if(RotateZ == true)
		{
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z + Time.deltaTime * SpinSpeed);
		}

	}
	
}
