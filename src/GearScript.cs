/*
 * Spins the object about its local up axis at Speed degrees per second.
 */
using System;

[Serializable]
public class GearScript : UnityEngine.MonoBehaviour
{
	public float Speed;

	public virtual void Update()
	{
		this.transform.Rotate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * this.Speed);
	}

	public virtual void Main()
	{
	}
}
