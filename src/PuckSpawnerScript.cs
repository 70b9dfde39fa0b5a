/*
 * Spawns a single puck at x=3 and this trigger's height when an object named Domo first enters.
 * Clearing SpawnPuck blocks any further spawn.
 */
using UnityEngine;

[System.Serializable]

public class PuckSpawnerScript : MonoBehaviour
{
	public GameObject Puck;
	
	public bool SpawnPuck = true;
	
	void  OnTriggerEnter ( Collider other   )
	{
		if(other.gameObject.name == "Domo")
		{
			if(SpawnPuck == true)
			{
				ObjectRecycler.GOInstantiate(Puck,new Vector3(3,transform.position.y,0),Quaternion.identity);
				
				SpawnPuck = false;
			}
		}
		
		
		
	}

}
