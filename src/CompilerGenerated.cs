using System;
using UnityEngine;

/// <summary>
/// UnityScript's callable types (used in TSGame): a call when a fade or load is done, a call with
/// whether a download succeeded, and a call that takes a downloaded asset bundle.
/// </summary>
public sealed class CompilerGenerated
{
	public delegate void DoneCallback();

	public delegate void SuccessCallback(bool success);

	public delegate void BundleCallback(AssetBundle bundle);
}
