/*
 * On click, refills the saved Pucks count to the saved PuckLimit value.
 */
using System;

[Serializable]
public class PuckDebugScript : UnityEngine.MonoBehaviour
{
	public virtual void OnClick()
	{
		UnityEngine.PlayerPrefs.SetInt("Pucks", UnityEngine.PlayerPrefs.GetInt("PuckLimit"));
	}

	public virtual void Main()
	{
	}

	public PuckDebugScript()
	{
	}
}
