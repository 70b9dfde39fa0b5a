/*
 * On every enable, takes a gem from the recycler at this marker's pose and gives it the marker's
 * parent.
 */
using System;
using UnityEngine;
[Serializable]
public class GemMarker : MonoBehaviour
{
	public GameObject gem;
	public virtual void OnEnable()
	{
		ObjectRecycler.Fetch(gem, transform.position, transform.rotation).transform.parent = transform.parent;
	}
	
	public virtual void Main()
	{
	}
}
