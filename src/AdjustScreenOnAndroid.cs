/*
 * Attaches a behaviour whose Start and Main methods both have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class AdjustScreenOnAndroid : MonoBehaviour {

	public virtual void Start () {

	}

	public virtual void Main () {

	}
}
