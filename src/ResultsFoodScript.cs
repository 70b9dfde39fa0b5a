/*
 * Launches a food piece with a random spin and a fixed force. After 1.4 seconds, it reports its
 * FoodID to the results spawner, plays the funnel sound when SFXVolume is 1, and removes itself.
 */
using System;

[Serializable]
public class ResultsFoodScript : UnityEngine.MonoBehaviour
{
	public int FoodID;

	public float Timer;

	public UnityEngine.AudioClip HitFunnel;

	public ResultsFoodSpawnerScript ResultsFoodSpawner;

	public virtual void Start()
	{
		// The integer overload of Random.Range excludes its upper bound, so each angle is a whole
		// number from 0 to 359.
		this.transform.eulerAngles = new UnityEngine.Vector3(UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360), UnityEngine.Random.Range(0, 360));
		this.rigidbody.AddForce(140, 375, -20);
	}

	public virtual void Update()
	{
		this.Timer += UnityEngine.Time.deltaTime;
		if (this.Timer > 1.4f)
		{
			// The piece is counted by elapsed time alone, not by reaching the funnel.
			this.ResultsFoodSpawner.IncrementFoodSpat(this.FoodID);
			if (UnityEngine.PlayerPrefs.GetInt("SFXVolume") == 1)
			{
				UnityEngine.AudioSource.PlayClipAtPoint(this.HitFunnel, UnityEngine.Camera.main.transform.position);
			}
			ObjectRecycler.GODestroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
