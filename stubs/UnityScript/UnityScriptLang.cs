// Stands in for UnityScript.Lang (UnityRuntimeServices), the UnityScript runtime helpers the decompiled code calls.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		// Enumerates what UnityScript's for-in would: an IEnumerable (e.g. a Transform's children) or an IEnumerator; null gives nothing.
		public static IEnumerator GetEnumerator(object obj)
		{
			if (obj == null) return Array.Empty<object>().GetEnumerator();
			if (obj is IEnumerator e) return e;
			if (obj is IEnumerable en) return en.GetEnumerator();
			throw new ArgumentException("Cannot enumerate a " + obj.GetType().Name);
		}

		// UnityScript's write-back of the loop variable into the enumerated collection; nothing to do here.
		public static void Update(IEnumerator e, object newValue) { }
	}
}
