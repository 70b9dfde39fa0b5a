/*
 * Once the main camera rises above Limit (3250 by default), parents this object to the camera so
 * it moves with it, then removes this component so the check stops.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowCameraScript : MonoBehaviour
{
	public FollowCameraScript()
	{
		Limit = 3250;
	}
	GameObject GameCamera;
	public int Limit;

	public void Start()
	{
		GameCamera = GameObjectCache.Get("Main Camera");
	}

	public void Update()
	{
		if (!(GameCamera.transform.position.y <= Limit))
		{
			transform.parent = GameCamera.transform;
			Destroy(this);
		}
	}

	public void Main()
	{
	}
}
