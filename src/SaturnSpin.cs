/*
 * Rolls the object about z starting at 15 degrees, decreasing by 2 degrees per second.
 */
using UnityEngine;

[System.Serializable]

public class SaturnSpin : MonoBehaviour
{
	private float Spin;
	
	public SaturnSpin()
	{
		Spin = 15;
	}	
 
	void  Update () 
	{
		
		Spin -= Time.deltaTime * 2;
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Spin);
		
	}
}
