/*
 * Each frame, eases this object's height toward the target's height with SmoothDamp, taking about
 * smoothTime seconds to catch up. The x and z positions stay unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuSmoothFollow : MonoBehaviour
{
	public Transform target;
	public int smoothTime;
	Vector2 velocity;

	public MainMenuSmoothFollow()
	{
		this.smoothTime = 1;
	}

	public virtual void Update()
	{
		float newY = Mathf.SmoothDamp(this.transform.position.y, this.target.position.y, ref this.velocity.y, this.smoothTime);
		Vector3 position = this.transform.position;
		position.y = newY;
		this.transform.position = position;
	}
}
