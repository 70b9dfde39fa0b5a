/*
 * Keeps this object 7.5 units below the camera while the camera is below height 20, and loads the
 * Store scene when it is clicked at a negative x.
 */
using System;
using UnityEngine;
[Serializable]
public class HideForGoals : MonoBehaviour
{
	public GameObject MainCamera;
	public virtual void Update()
	{
		if (MainCamera.transform.position.y < 20)
		{
			Vector3 position = transform.position;
			position.y = MainCamera.transform.position.y - 7.5f;
			transform.position = position;
		}
	}
	
	public virtual void OnMouseDown()
	{
		if (transform.position.x >= 0) return;
		Application.LoadLevel("Store");
	}
	
	public virtual void Main()
	{
	}
}
