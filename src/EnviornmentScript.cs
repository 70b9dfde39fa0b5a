/*
 * Recycles its own object through ObjectRecycler once Domo climbs above y = 500.
 */
using System;
using UnityEngine;

[Serializable]
public class EnviornmentScript : MonoBehaviour
{
	public GameObject Domo;
	public void Update()
	{
		if (!(Domo.transform.position.y <= 500))
		{
			ObjectRecycler.GODestroy(gameObject);
		}
	}

	public void Main()
	{
	}
}
