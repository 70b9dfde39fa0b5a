using System;
using UnityEngine;

/// <summary>
/// One of the eight shards a collected diamond bursts into (DiamondScript.SpawnChildren). It flies
/// out at ID * 45 degrees, shrinks, and goes back to the pool after LifeTime seconds. ID is set
/// after Fetch, so after OnEnable, and is read in Update.
/// </summary>
[Serializable]
public class SmallDiamondScript : MonoBehaviour
{
	public int ID;

	public float Speed = 6f;

	public float LifeTime = 0.5f;

	private float Timer;
	private Vector3 OriginalScale;

	public virtual void Awake()
	{
		OriginalScale = transform.localScale;
	}

	public virtual void OnEnable()
	{
		Timer = 0;
		transform.localScale = OriginalScale;
	}

	public virtual void Update()
	{
		Timer += Time.deltaTime;
		float angle = ID * 45f * Mathf.Deg2Rad;
		Vector3 direction = new Vector3((float)Math.Cos(angle), (float)Math.Sin(angle), 0);
		transform.position = transform.position + direction * (Speed * Time.deltaTime);
		float left = LifeTime > 0 ? 1f - Timer / LifeTime : 0f;
		transform.localScale = OriginalScale * Math.Max(0f, left);
		if (Timer >= LifeTime)
		{
			ObjectRecycler.Release(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
