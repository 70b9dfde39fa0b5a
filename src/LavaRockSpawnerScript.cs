/*
 * Spawns a lava rock at its own position at most every 10 seconds once Domo is above y 500. It
 * climbs 1 unit per frame until it is no more than 160 units below Domo.
 */
using System;
[Serializable]
public class LavaRockSpawnerScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Domo;
	public UnityEngine.GameObject LavaRock;
	public float SpawnTimer;

	public virtual void Update()
	{
		SpawnTimer += UnityEngine.Time.deltaTime;
		if (Domo.transform.position.y > 500 && SpawnTimer > 10)
 		{
			ObjectRecycler.GOInstantiate(LavaRock, transform.position, UnityEngine.Quaternion.identity);
			SpawnTimer = 0;
		}
		if (!(transform.position.y >= Domo.transform.position.y - 160))
		{
			var Position = transform.position;
			Position.y += 1;
			transform.position = Position;
		}
	}

	public virtual void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
