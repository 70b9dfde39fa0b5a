/*
 * Drifts a background cloud sideways at Speed units per second, in a direction picked at random on
 * Start, and releases it to ObjectRecycler once no camera renders it.
 */
using UnityEngine;

[System.Serializable]
public class BGCloudScript : MonoBehaviour {
	
	public int Direction;
	// Use this for initialization
	public void Start () 
	{
		transform.eulerAngles = new Vector3(-90,0,0);
		
		// The integer Random.Range excludes its maximum, so Direction is 1 (right) or 2 (left).
		Direction = Random.Range(1,3);
	}
	
	private int Speed = 1;
	// Update is called once per frame
	public void Update () 
	{
		if(name == "Dark_BGCloud1" || name == "Dark_BGCloud2" || name == "Dark_BGCloud3")
		{
			if(Direction == 1)
			{
				transform.position = new Vector3(transform.position.x + Time.deltaTime * Speed, transform.position.y, transform.position.z);
			}
			if(Direction == 2)
			{
				transform.position = new Vector3(transform.position.x - Time.deltaTime * Speed, transform.position.y, transform.position.z);
			}
		}
		else
		{
			if(Direction == 1)
			{
				transform.position = new Vector3(transform.position.x + Time.deltaTime * Speed, transform.position.y, transform.position.z);
			}
			if(Direction == 2)
			{
				transform.position = new Vector3(transform.position.x - Time.deltaTime * Speed, transform.position.y, transform.position.z);
			}
		}
	}
	
	public void OnBecameInvisible()
	{
		// Released rather than destroyed, so the recycler can reuse the cloud.
		ObjectRecycler.Release(gameObject);
	}
}
