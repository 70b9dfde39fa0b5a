using UnityEngine;

[System.Serializable]
public class ArrowBounceScript : MonoBehaviour {
	
	public Vector3 StartPosition;
	// Use this for initialization
	public void Start () 
	{
		StartPosition = transform.position;
	}
	
	// Update is called once per frame
	
	public float Timer = 1;
	
	public void Update () 
	{
		// Speed scales with Timer, so the arrow moves left while Timer is positive, then back
		// right as it goes negative.
		transform.Translate(Vector3.left * Time.deltaTime * Timer * 0.1f);
		Timer -= Time.deltaTime;
		
		// After Timer runs from 1 to -1, about two seconds, snap back to avoid drift.
		if(Timer < -1)
		{
			transform.position = StartPosition;
			Timer = 1;
		}
	}
}
