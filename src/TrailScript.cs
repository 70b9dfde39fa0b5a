using System;
using UnityEngine;

/// <summary>
/// Script for an effect that moves from its starting point toward the score display
/// </summary>
[Serializable]
public class TrailScript : MonoBehaviour
{
	public GameObject Score;
	public Vector3 StartPoint;
	public int Timer;
	
	// Use this for initialization
	public virtual void Start ()
	{
		StartPoint = transform.position;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Each frame closes a deltaTime share of the remaining distance, so the effect eases in
		// on the score.
		transform.position = Vector3.Lerp (transform.position, Score.transform.position, Time.deltaTime);
		
		if (transform.position == Score.transform.position)
			Timer++;
		
		// The effect goes away only after 60 frames spent exactly on the score position.
		if (Timer == 60)
			ObjectRecycler.GODestroy(gameObject);
	}
	
	public virtual void Main()
	{
		Score = GameObjectCache.Get("Score");
	}
	
}
