using System;
using UnityEngine;

/// <summary>
/// Spins the object around its Y axis.
/// </summary>
[Serializable]
public class SpinAroundY : MonoBehaviour
{
	public float Spin;
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// That is 20 degrees per second.
		Spin += Time.deltaTime * 20;
		transform.eulerAngles = new Vector3(0, Spin, 0);
	}
	
	public virtual void Main()
	{
	}
	
}
