using System;
using UnityEngine;

/// <summary>
/// The object the main camera follows: it keeps its x and z and takes Domo's height (plus
/// Offset). While Minigame is set (PopUpScript) it holds still.
/// </summary>
[Serializable]
public class CameraTargetScript : MonoBehaviour
{
	public bool Minigame;

	/// <summary>
	/// Added to Domo's height.
	/// </summary>
	public float Offset;

	private GameObject Domo;

	public virtual void Update()
	{
		if (Minigame)
		{
			return;
		}
		if (Domo == null)
		{
			Domo = GameObjectCache.Get("Domo");
			if (Domo == null)
			{
				return;
			}
		}
		Vector3 position = transform.position;
		position.y = Domo.transform.position.y + Offset;
		transform.position = position;
	}

	public virtual void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
