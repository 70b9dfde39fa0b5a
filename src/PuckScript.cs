/*
 * Eases a puck to the x=0, z=0 line three units above where it was enabled, tumbling on all axes
 * at 10 degrees per second.
 */
using UnityEngine;

[System.Serializable]

public class PuckScript : MonoBehaviour 
{
	public Vector3 Destination;
	
	public float Rotation;
	
	void  OnEnable () 
	{
	
		Destination = new Vector3(0,transform.position.y + 3,0);
	
	}
	
	void  Update ()
	{
	
		// Lerp with factor deltaTime*10 closes a fixed share of the remaining gap each frame, so
		// the puck slows as it nears Destination.
		transform.position = new Vector3(Mathf.Lerp (transform.position.x,Destination.x,Time.deltaTime * 10), transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, Mathf.Lerp (transform.position.y,Destination.y,Time.deltaTime * 10), transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y, Mathf.Lerp (transform.position.z,Destination.z,Time.deltaTime * 10));
		
		Rotation += Time.deltaTime * 10;
		
		transform.eulerAngles = new Vector3(Rotation,Rotation,Rotation);
		
	}
}
