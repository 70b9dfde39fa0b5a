// The store: the "FeltStore" overlay that the menu and the results open, and the "Store" scene.
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The "FeltStore" overlay with "StoreRoot" and "StoreManager" (issue 14).</summary>
	public static GameObject FeltStore()
	{
		return Kit.Obj("FeltStore", null);
	}

	static void Store() { }
}
