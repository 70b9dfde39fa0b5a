/*
 * Holds just an empty Main method, so it does nothing on its own.
 */
using UnityEngine;

[System.Serializable]
public class GoalTrackerScript : MonoBehaviour {

	public virtual void Main () {

	}
}
