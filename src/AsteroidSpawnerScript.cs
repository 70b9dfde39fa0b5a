/*
 * Keeps the spawner level with Domo each frame and spawns an Asteroid through ObjectRecycler every
 * ten seconds of game time; Main fills Domo by looking it up by name.
 */
using UnityEngine;

[System.Serializable]
public class AsteroidSpawnerScript : MonoBehaviour {
	
	public GameObject Domo;
	public GameObject Asteroid;

	// Update is called once per frame
	public float PreviousAsteroid;
	
	public void Update () 
	{
		transform.position = new Vector3(transform.position.x, Domo.transform.position.y, transform.position.z);
		
		if(Time.time > PreviousAsteroid + 10)
		{
			ObjectRecycler.GOInstantiate(Asteroid, transform.position, Quaternion.identity);
			PreviousAsteroid = Time.time;
		}
	}
	
	public void Main ()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
