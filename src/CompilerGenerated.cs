using System;
using UnityEngine;

/// <summary>
/// UnityScript's callable types, as its compiler named them (used in TSGame).
/// </summary>
public sealed class CompilerGenerated
{
	public delegate void ao();

	public delegate void ap(bool success);

	public delegate void aq(AssetBundle bundle);
}
