/*
 * Animates a pop-up that grows from zero size while rising, then after one second flies to a point
 * set off from the main camera and removes itself through ObjectRecycler.
 */
using UnityEngine;

[System.Serializable]
public class BigPointsScript : MonoBehaviour
{
	public GameObject MainCamera;
	public float Timer;
	
	// Use this for initialization
	void Start ()
	{
		transform.eulerAngles = new Vector3(0, 0, 0);
		
		transform.localScale = new Vector3(0, 0, 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime, transform.position.z);
		
		Timer += Time.deltaTime;
		
		// Only z is tested, but all three axes grow by the same amount, so growth stops near scale
		// 2, about two seconds in.
		if (transform.localScale.z >= 2)
		{
		}
		else
		{
			transform.localScale = new Vector3(transform.localScale.x + Time.deltaTime, transform.localScale.y + Time.deltaTime, transform.localScale.z + Time.deltaTime);
		}
		
		if (Timer > 1)
		{
			if (transform.position.x > -2.5f)
			{
				transform.position = new Vector3(transform.position.x - Time.deltaTime * 10, transform.position.y, transform.position.z);
			}
			
			if (transform.position.y < MainCamera.transform.position.y + 4)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime * 10, transform.position.z);
			}
				
			// LookAt plus Translate moves it 10 units per second toward the target, and resetting
			// the rotation afterwards keeps it upright.
			transform.LookAt(new Vector3(MainCamera.transform.position.x + -2.5f, MainCamera.transform.position.y + 4.5f, 0));
				
			transform.Translate(Vector3.forward * Time.deltaTime * 10);
			transform.eulerAngles = new Vector3(0, 0, 0);
			
			if (transform.position.x < -2.4f && transform.position.y > MainCamera.transform.position.y + 4.4f)
			{
				ObjectRecycler.GODestroy(this.gameObject);
			}
		}
	}
	
	void Main ()
	{
		// Update reads MainCamera once Timer passes 1, so it must be set by then.
		MainCamera = GameObjectCache.Get("Main Camera");
	}
}
