// Stand-in for the LORNETIA localisation SDK: strings from StreamingAssets/Localization/<language>.json, the language from the DOMO_LANGUAGE setting.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public enum LanguageCode { English = 0, Japanese = 1, JA = 1, French = 2, German = 3, Spanish = 4 }

public static class Language
{
	public static LanguageCode CurrentLanguage()
	{
		LanguageCode code;
		return Enum.TryParse(StandIn.Settings.Language, true, out code) && Enum.IsDefined(typeof(LanguageCode), code) ? code : LanguageCode.English;
	}
}

public static class LORNETIALocalization
{
	static Dictionary<string, object> table;
	static LanguageCode loaded;

	// A key the table lacks (and null, the "initialise" call) comes back as itself.
	public static string Get(string key)
	{
		LanguageCode language = Language.CurrentLanguage();
		if (table == null || loaded != language) { table = Load(language); loaded = language; }
		object value;
		return key != null && table.TryGetValue(key, out value) && value != null ? value.ToString() : key;
	}

	static Dictionary<string, object> Load(LanguageCode language)
	{
		string dir = Path.Combine(Application.streamingAssetsPath, "Localization");
		string file = Path.Combine(dir, language + ".json");
		if (!File.Exists(file)) file = Path.Combine(dir, "English.json");
		return File.Exists(file) ? JsonFx.Json.JsonReader.Deserialize(File.ReadAllText(file)) as Dictionary<string, object> ?? new Dictionary<string, object>() : new Dictionary<string, object>();
	}
}
