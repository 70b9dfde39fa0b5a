/*
 * A behaviour with only an empty Main method and no Unity callbacks.
 */
using UnityEngine;

[System.Serializable]
public class GoalShortcutScript : MonoBehaviour {

	public virtual void Main () {

	}
}
