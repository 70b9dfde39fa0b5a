/*
 * Keeps the particles on the Domo's position each frame and recycles them after more than 100
 * frames, so their life depends on frame rate, not time.
 */
using System;
using UnityEngine;

[Serializable]
public class FartParticlesScript : MonoBehaviour
{
	public GameObject Domo;
	public int Timer;
	public void Update()
	{
		Timer++;
		var position = transform.position;
		position.x = Domo.transform.position.x;
		position.y = Domo.transform.position.y;
		position.z = Domo.transform.position.z;
		transform.position = position;
		if (Timer > 100)
		{
			ObjectRecycler.GODestroy(gameObject);
		}
	}

	public void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
