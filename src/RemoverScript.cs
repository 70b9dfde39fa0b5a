/*
 * Trails its parent 11 units below and returns everything that enters its trigger to
 * ObjectRecycler. Letters also reset DomoLetterScript.Letter to 0, and coin groups have each
 * GemScript child released before the group itself.
 */
using UnityEngine;

[System.Serializable]

public class RemoverScript : MonoBehaviour
{
	
	public GameObject DomoLetters;
	public DomoLetterScript TheDomoLetterScript;
	
	public GameObject GoalTracker;
	public GoalTrackerScript TheGoalTrackerScript;
	
	void  Start () {
		if(GoalTracker != null)
			TheGoalTrackerScript = (GoalTrackerScript) GoalTracker.GetComponent(typeof(GoalTrackerScript));
		 
		// DomoLetters must be assigned before Start; GoalTracker is optional and is null-checked.
		TheDomoLetterScript = (DomoLetterScript) DomoLetters.GetComponent(typeof(DomoLetterScript));
	}
	
	
	void  Update () 
	{
		transform.position = new Vector3(transform.position.x, transform.parent.transform.position.y - 11, transform.position.z);
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if(other.gameObject.CompareTag("Letter") == true)
		{
			TheDomoLetterScript.Letter = 0;
		}
		if(other.gameObject.CompareTag("CoinGroup") == true)
		{
			// Each gem child is released on its own before the group is released below.
			Component[] Coins = other.gameObject.GetComponentsInChildren(typeof(GemScript));

			foreach (GemScript Coin in Coins)
				ObjectRecycler.Release(Coin.gameObject);
		}
		
		ObjectRecycler.Release(other.gameObject);
	}
	
	void Main()
	{
		DomoLetters = GameObjectCache.Get("DomoLetters");
		GoalTracker = GameObjectCache.Get("GoalTracker");
	}
	
}
