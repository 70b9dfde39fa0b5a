using System;
using UnityEngine;

/// <summary>
/// Development-only debug overlay that TSGame enables or disables. Shipping builds
/// (FINAL_BUILD) always disable it, so it does nothing.
/// </summary>
[Serializable]
public class TSDebug : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
