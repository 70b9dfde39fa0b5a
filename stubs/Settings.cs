// Stand-in settings: every environment variable the stand-ins and the host read, in one place.
using System;
using System.IO;

namespace StandIn
{
	public static class Settings
	{
		static string Env(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}

		/// <summary>DOMO_PREFS: the JSON file PlayerPrefs are kept in.</summary>
		public static string PrefsFile = Env("DOMO_PREFS", Path.Combine(Environment.CurrentDirectory, "domo-prefs.json"));
		/// <summary>DOMO_SEED: the seed of UnityEngine.Random, so runs repeat.</summary>
		public static int Seed = int.Parse(Env("DOMO_SEED", "1"));
		/// <summary>DOMO_BUNDLE_URL: where TSGame downloads the scene bundle (this machine).</summary>
		public static string SceneBundleUrl = Env("DOMO_BUNDLE_URL", "http://127.0.0.1:8080/Domo_Scenes.assetbundle");
		/// <summary>DOMO_LANGUAGE: the device language (a LanguageCode name), English by default.</summary>
		public static string Language = Env("DOMO_LANGUAGE", "English");
		/// <summary>DOMO_LOG: 1 prints the game's Debug.Log lines from the host.</summary>
		public static bool Log = Env("DOMO_LOG", "0") == "1";
		/// <summary>DOMO_BUNDLE_ID: the app's bundle id; empty by default, the paid build (TSGame.IsFreeVersion false).</summary>
		public static string BundleId = Env("DOMO_BUNDLE_ID", "");
	}
}
