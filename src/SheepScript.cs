/*
 * Makes a sheep hop. After a random delay of up to one second it rises at 10 units per second for
 * just over a second, then sinks back while Timer counts two seconds to the next hop.
 */
using UnityEngine;

[System.Serializable]

public class SheepScript : MonoBehaviour
{

	public int StartPosition;
	
	public float JumpTimer;
	public float Timer;
	
	public bool MoveUp;
	
	
	void  Start () {
	
		// Stored as an int, so the resting height is the truncated starting y.
		StartPosition = (int) transform.position.y;
		Timer = Random.value;
	}
	
	void  Update () 
	{
		
		Timer -= Time.deltaTime;
		
		if(Timer <= 0)
		{
			MoveUp = true;
		}
		
		if(MoveUp == true)
		{
			JumpTimer += Time.deltaTime;
			transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime * 10, transform.position.z);
		}
		
		if(JumpTimer > 1)
		{
			MoveUp = false;
			Timer = 2;
		}
		
		if(MoveUp == false)
		{
			if(transform.position.y > StartPosition)
			{
				JumpTimer = 0;
				transform.position = new Vector3(transform.position.x, transform.position.y - Time.deltaTime * 10, transform.position.z);
			}
			
		}
		
	}
}
