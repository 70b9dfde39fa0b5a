// Stand-in recorder shared by the vendor SDK stand-ins: every call they answer is written here and to Debug.Log, so tests can see it.
using System.Collections.Generic;

public static class VendorLog
{
	public static readonly List<string> Lines = new List<string>();

	public static void Write(string line)
	{
		Lines.Add(line);
		UnityEngine.Debug.Log(line);
	}
}
