/*
 * Empty per-frame hook; this component adds no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class TiltBackgroundScript : MonoBehaviour {
	public void Update()
	{
	}
}
