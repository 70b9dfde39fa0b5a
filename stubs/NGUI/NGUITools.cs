// Stands in for NGUI's NGUITools: only SetActive, which switches the object (and so its children) on or off.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}
}
