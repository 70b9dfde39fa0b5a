/*
 * Spins a coin pickup effect about its x axis by 10 degrees per frame while shrinking it
 * uniformly, then recycles the object once it is nearly gone.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinPickUpEffectScript : UnityEngine.MonoBehaviour
{
	public int Spin;


public virtual void Update()
{
	this.transform.eulerAngles = new UnityEngine.Vector3(this.Spin, 90, -90);
	this.Spin += 10;
	UnityEngine.Vector3 scale = this.transform.localScale;
	scale.x = scale.x - 0.001f;
	scale.y = scale.y - 0.001f;
	scale.z = scale.z - 0.001f;
	this.transform.localScale = scale;
	// Starting from scale 1, losing 0.001 per frame reaches this threshold after about 1000
	// frames.
	if(this.transform.localScale.x < 0.001f)
	{
		ObjectRecycler.GODestroy(base.gameObject);
	}
}


public virtual void Main()
{
}

}
