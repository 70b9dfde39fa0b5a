/*
 * Moves the comet right at 5 units per second, but only while the object cached as Domo is higher
 * than 200.
 */
using System;
using UnityEngine;

[Serializable]
public class CometScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Domo;


public virtual void Update()
{
	if(this.Domo.transform.position.y > 200)
	{
		this.transform.Translate(UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * 5);
	}
}


public virtual void Main()
{
	this.Domo = GameObjectCache.Get("Domo");
}

}
