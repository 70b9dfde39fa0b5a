using System;
using UnityEngine;

public static class Vector3Extensions
{
	/// <summary>
	/// A copy of v with the named parts replaced, e.g. position.With(y: 15).
	/// </summary>
	public static Vector3 With(this Vector3 v, float? x = null, float? y = null, float? z = null)
	{
		return new Vector3(x ?? v.x, y ?? v.y, z ?? v.z);
	}
}
