/*
 * Chains sky segments. When Domo climbs above this one, it spawns the next segment 22.135 units
 * higher at z 2.1, and it destroys itself once Domo is 22 units above it.
 */
using UnityEngine;

[System.Serializable]

public class SkyScript : MonoBehaviour
{
	public GameObject Domo;
	public GameObject Sky;
	
	//To prevent spawning multiple times
	public bool SkyInstantiated;
	
	void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
	
	// Update is called once per frame
	void  Update () 
	{
		if(SkyInstantiated == false)
		{
		    if(Domo.transform.position.y > transform.position.y)
			{
				ObjectRecycler.GOInstantiate(Sky,new Vector3(0,transform.position.y + 22.135f,2.1f), transform.rotation);
				SkyInstantiated = true;
			}
		}
		
		if(Domo.transform.position.y > transform.position.y + 22)
		{
			ObjectRecycler.GODestroy(gameObject);
		}
	}
}
