/*
 * Removes any object tagged Food that enters its trigger through ObjectRecycler, and removes
 * itself once it has existed for more than one second.
 */
using System;

[Serializable]
public class FoodCleanUpScript : UnityEngine.MonoBehaviour
{
	public float Timer;

	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Food")
		{
			ObjectRecycler.GODestroy(other.gameObject);
		}
	}

	public virtual void Update()
	{
		this.Timer += UnityEngine.Time.deltaTime;
		if (this.Timer > 1)
		{
			ObjectRecycler.GODestroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
