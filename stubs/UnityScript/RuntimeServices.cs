// Stands in for Boo.Lang.Runtime.RuntimeServices, the UnityScript runtime helpers the decompiled code calls: string +.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }

		// UnityScript's string + value: null adds nothing; numbers print as Mono prints them (float 7 digits, double 15).
		public static string op_Addition(string lhs, object rhs)
		{
			if (rhs is float f) return lhs + f.ToString("G7", CultureInfo.InvariantCulture);
			if (rhs is double d) return lhs + d.ToString("G15", CultureInfo.InvariantCulture);
			if (rhs is IFormattable x) return lhs + x.ToString(null, CultureInfo.InvariantCulture);
			return lhs + rhs;
		}
	}
}
