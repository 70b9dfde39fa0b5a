// Stand-in for the TF utility library: typed values from a parsed JSON row, and Assert, which logs its message when the condition fails.
using System;
using System.Collections.Generic;
using System.Globalization;

public static class TFUtils
{
	static object Get(Dictionary<string, object> d, string key)
	{
		object v;
		return d != null && key != null && d.TryGetValue(key, out v) ? v : null;
	}

	static double Number(object v)
	{
		double x;
		if (v is string s) return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out x) ? x : 0;
		return v == null ? 0 : System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
	}

	public static int LoadInt(Dictionary<string, object> d, string key)
	{
		object v = Get(d, key);
		return v is int i ? i : (int)Math.Round(Number(v));
	}

	public static float LoadFloat(Dictionary<string, object> d, string key) { return (float)Number(Get(d, key)); }

	public static string LoadString(Dictionary<string, object> d, string key)
	{
		object v = Get(d, key);
		return v is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : v?.ToString();
	}

	public static void Assert(bool condition, string message)
	{
		if (!condition) VendorLog.Write("TFUtils.Assert failed: " + message);
	}
}
