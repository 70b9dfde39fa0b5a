/*
 * Gives a fragment a random tilt and an upward push when it starts, then spins it about all three
 * axes by 10 degrees each frame.
 */
using System;
using UnityEngine;
[Serializable]
public class FragmentScript : MonoBehaviour
{
	public int Spin;
	public virtual void Start()
	{
		Vector3 angles = transform.eulerAngles;
		// Integer Range excludes the max, so the tilt is -15 to 15 degrees.
		angles.z = transform.eulerAngles.z + UnityEngine.Random.Range(-15, 16);
		transform.eulerAngles = angles;
		rigidbody.AddRelativeForce(Vector3.up * 300);
	}
	
	public virtual void Update()
	{
		this.Spin += 10;
		transform.eulerAngles = new Vector3(this.Spin, this.Spin, this.Spin);
	}
	
	public virtual void Main()
	{
	}
}
