/*
 * Keeps the flame particles on the Domo each frame and recycles the object once the elapsed
 * seconds pass Limit.
 */
using System;
using UnityEngine;

[Serializable]
public class FlameFartParticlesScript : MonoBehaviour
{
	public GameObject Domo;
	public float Limit;
	public float Timer;
	public void Update()
	{
		Timer += Time.deltaTime;
		var position = transform.position;
		position.x = Domo.transform.position.x;
		position.y = Domo.transform.position.y;
		position.z = Domo.transform.position.z;
		transform.position = position;
		if (!(Timer <= Limit))
		{
			ObjectRecycler.GODestroy(gameObject);
		}
	}

	public void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
