/*
 * Resets this object's world rotation to zero every frame, keeping it upright.
 */
using System;

[Serializable]
public class AlignmentScript : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		this.transform.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
	}

	public virtual void Main()
	{
	}
}
