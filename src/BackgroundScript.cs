/*
 * Empty component whose Start does nothing.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundScript : MonoBehaviour 
{
	public void Start () 
	{
	}
}
