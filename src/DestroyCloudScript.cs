/*
 * When Timer starts at zero, the second Update trades this GameObject for a new Cloud at the same
 * position and rotation. Anything entering its trigger is handed to ObjectRecycler.GODestroy.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyCloudScript : MonoBehaviour
{
	public GameObject Cloud;
	public int Timer;
	public virtual void Update()
	{
		this.Timer++;
		if (this.Timer > 1)
		{
            ObjectRecycler.GODestroy(this.gameObject);
			ObjectRecycler.GOInstantiate(this.Cloud, this.transform.position, this.transform.rotation);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		ObjectRecycler.GODestroy(other.gameObject); 
	}

	public virtual void Main()
	{
	}
}
