/*
 * Shows a floating "+N" label for Domo's LastValue. The label rises for one second, then flies
 * toward a point above and to the left of the camera and returns itself to ObjectRecycler when it
 * gets there.
 */
using UnityEngine;

[System.Serializable]

public class PointsScript : MonoBehaviour
{
	public GameObject Domo;
	public UILabel Label;
	public int Value;
	
	public float Timer;
	
	void OnEnable()
	{
		if(Domo == null)
		{
			Domo = GameObjectCache.Get("Domo");
			if (Domo == null)
			{
				return;
			}
		}
		Value = ((DomoScript) Domo.GetComponent(typeof(DomoScript))).LastValue;
		Label.text = "+"+Value;
		// Reset on every enable so a recycled label starts its one-second rise again.
		Timer = 0;
	}
	
	void  Update () 
	{
		transform.position = new Vector3(transform.position.x, transform.position.y + Time.deltaTime, transform.position.z);
		Timer += Time.deltaTime;
		
		if(Timer > 1)
		{
			transform.LookAt(new Vector3(Camera.main.transform.position.x + -2.5f,Camera.main.transform.position.y + 5,0));
			transform.Translate(Vector3.forward * Time.deltaTime * 10 * Timer);
			transform.eulerAngles = new Vector3(0,0,0);
			
			if(transform.position.x < -2.4f)
			{
				if(transform.position.y > Camera.main.transform.position.y + 4.9f)
				{
					ObjectRecycler.Release(gameObject);
				}
			}
		}
	}
}
