// Stands in for Boo.Lang.Runtime.RuntimeServices, the UnityScript runtime helpers the decompiled code calls: string + and ==.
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

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (ReferenceEquals(lhs, rhs)) return true;
			if ((lhs == null || lhs is UnityEngine.Object) && (rhs == null || rhs is UnityEngine.Object))
				return (UnityEngine.Object)lhs == (UnityEngine.Object)rhs;
			if (lhs == null || rhs == null) return false;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
			return lhs.Equals(rhs);
		}

		static bool IsNumber(object o)
		{
			switch (Type.GetTypeCode(o.GetType())) {
			case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
			case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: return !o.GetType().IsEnum;
			default: return false;
			}
		}
	}
}
