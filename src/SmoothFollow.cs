using System;
using UnityEngine;

/// <summary>
/// Main Camera follow for the climb (the project's own version, not the Standard Assets one). It
/// eases its height toward the target's (CameraTarget, which tracks Domo) and never goes below
/// the height it started at, so after a death (Domo parked at y -10) it settles back on the
/// results area. x, z and the rotation are left alone. While Minigame is set it does nothing, so
/// PopUpScript's tilt and the framing stay as they are. DomoScript enables it at launch.
/// </summary>
[Serializable]
public class SmoothFollow : MonoBehaviour
{
	/// <summary>
	/// What to follow; if unset, "CameraTarget" is looked up, then "Domo".
	/// </summary>
	public Transform target;

	/// <summary>
	/// Added to the target's height.
	/// </summary>
	public float height;

	/// <summary>
	/// Seconds SmoothDamp takes to catch up (roughly).
	/// </summary>
	public float smoothTime = 0.3f;

	public bool Minigame;

	private float Velocity;
	private float LowestY;
	private bool HaveLowestY;

	public virtual void Awake()
	{
		RememberStart();
	}

	public virtual void LateUpdate()
	{
		RememberStart();
		if (Minigame)
		{
			Velocity = 0;
			return;
		}
		if (target == null)
		{
			FindTarget();
			if (target == null)
			{
				return;
			}
		}
		float goal = Math.Max(target.position.y + height, LowestY);
		Vector3 position = transform.position;
		position.y = Mathf.SmoothDamp(position.y, goal, ref Velocity, smoothTime);
		transform.position = position;
	}

	private void RememberStart()
	{
		if (!HaveLowestY)
		{
			LowestY = transform.position.y;
			HaveLowestY = true;
		}
	}

	private void FindTarget()
	{
		GameObject go = GameObjectCache.Get("CameraTarget");
		if (go == null)
		{
			go = GameObjectCache.Get("Domo");
		}
		if (go != null)
		{
			target = go.transform;
		}
	}

	public virtual void Main()
	{
	}
}
