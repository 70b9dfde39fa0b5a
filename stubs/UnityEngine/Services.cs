// Stand-in for the Unity engine (UnityEngine): time, input, saved preferences, application and scene
// loading, screen, logging, resources and WWW downloads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class Time
	{
		public static float deltaTime, time, unscaledDeltaTime, realtimeSinceStartup, fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		public static int frameCount;
		internal static void Advance(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			realtimeSinceStartup += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}
		internal static void Reset() { deltaTime = time = unscaledDeltaTime = 0; timeScale = 1; frameCount = 0; } // realtimeSinceStartup never goes back
	}

	public enum KeyCode { None = 0, Space = 32, Escape = 27, LeftArrow = 276, RightArrow = 275, UpArrow = 273, DownArrow = 274 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Input as the host sets it for the coming frame; the "Down"/"Up" states last one frame.</summary>
	public sealed class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();
		static readonly bool[] mouseHeld = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];
		static readonly List<Touch> touches = new List<Touch>();
		public static Vector3 acceleration;
		public static Vector3 mousePosition;

		/// <summary>
		/// An unknown key name just gives false; Unity throws ArgumentException for a name it does
		/// not know.
		/// </summary>
		public static bool GetKey(string name) { return held.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyDown(string name) { return down.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(KeyName(key)); }
		public static bool anyKey { get { return held.Count > 0 || mouseHeld.Any(b => b) || touches.Count > 0; } }
		public static bool GetMouseButton(int b) { return mouseHeld[b]; }
		public static bool GetMouseButtonDown(int b) { return mouseDown[b]; }
		public static bool GetMouseButtonUp(int b) { return mouseUp[b]; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int i) { return touches[i]; }

		static string KeyName(KeyCode k)
		{
			switch (k)
			{
				case KeyCode.LeftArrow: return "left";
				case KeyCode.RightArrow: return "right";
				case KeyCode.UpArrow: return "up";
				case KeyCode.DownArrow: return "down";
				default: return k.ToString().ToLowerInvariant();
			}
		}

		// ---- host side ----
		/// <summary>Presses a key for the next frame (down and held), or holds/releases it.</summary>
		public static void PressKey(string name) { name = name.ToLowerInvariant(); down.Add(name); held.Add(name); releaseAfter.Add(name); }
		public static void HoldKey(string name, bool hold) { name = name.ToLowerInvariant(); if (hold) { if (held.Add(name)) down.Add(name); } else held.Remove(name); }
		public static void MouseButton(int b, bool pressed, Vector3 at)
		{
			mousePosition = at;
			if (pressed && !mouseHeld[b]) mouseDown[b] = true;
			if (!pressed && mouseHeld[b]) mouseUp[b] = true;
			mouseHeld[b] = pressed;
		}
		public static void SetTouch(Vector2 position, TouchPhase phase) { touches.Clear(); touches.Add(new Touch { position = position, phase = phase }); }
		static readonly HashSet<string> releaseAfter = new HashSet<string>();
		internal static void EndFrame()
		{
			down.Clear();
			foreach (var k in releaseAfter) held.Remove(k);
			releaseAfter.Clear();
			for (int i = 0; i < 3; i++) mouseDown[i] = mouseUp[i] = false;
			touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touches.Count; i++) { var t = touches[i]; t.phase = TouchPhase.Stationary; touches[i] = t; }
		}
		internal static void Clear() { held.Clear(); touches.Clear(); acceleration = Vector3.zero; for (int i = 0; i < 3; i++) mouseHeld[i] = false; }
	}

	/// <summary>The save system, kept in the JSON file StandIn.Settings.PrefsFile names.</summary>
	public sealed class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		static bool dirty;

		static Dictionary<string, object> All
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				string path = StandIn.Settings.PrefsFile;
				if (File.Exists(path))
					foreach (var p in JsonDocument.Parse(File.ReadAllText(path)).RootElement.EnumerateObject())
						prefs[p.Name] = p.Value.ValueKind == JsonValueKind.String ? (object)p.Value.GetString()
							: p.Value.TryGetInt32(out int i) && !p.Value.GetRawText().Contains(".") ? (object)i : (object)(float)p.Value.GetDouble();
				return prefs;
			}
		}
		static void Set(string key, object value) { All[key] = value; dirty = true; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return All.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { object v; return All.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static bool HasKey(string key) { return All.ContainsKey(key); }
		public static void DeleteAll() { All.Clear(); dirty = true; }
		public static void Save() { dirty = true; Flush(); }
		internal static void Flush()
		{
			if (!dirty) return;
			dirty = false;
			string dir = Path.GetDirectoryName(Path.GetFullPath(StandIn.Settings.PrefsFile));
			Directory.CreateDirectory(dir);
			// a whole float is written as 120.0, so it reads back as a float and not as an int
			File.WriteAllText(StandIn.Settings.PrefsFile, JsonSerializer.Serialize(All.ToDictionary(p => p.Key, p => p.Value is float f && f % 1 == 0
				? JsonNode.Parse(((double)f).ToString("0.0", CultureInfo.InvariantCulture)) : p.Value)));
		}
		/// <summary>Forgets the loaded values; the next read loads the file again.</summary>
		public static void Reload() { prefs = null; dirty = false; }
		/// <summary>Every key and value, for the host's "prefs" command.</summary>
		public static IDictionary<string, object> Snapshot() { return new SortedDictionary<string, object>(All); }
	}

	public sealed class Application
	{
		public static string loadedLevelName = "";
		/// <summary>
		/// Fixed values: play mode always, editor never.
		/// </summary>
		public static bool isPlaying { get { return true; } }
		public static bool isEditor { get { return false; } }
		public static int targetFrameRate = -1;
		public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
		public static void LoadLevel(string name) { Debug.Log("Application.LoadLevel " + name); Engine.RequestLoad(name); }
		public static void Quit() { Debug.Log("Application.Quit"); Engine.QuitRequested = true; }
	}

	public sealed class Screen
	{
		/// <summary>
		/// Fixed, writable sizes rather than the real display's.
		/// </summary>
		public static int width = 640, height = 960;
	}

	public sealed class Debug
	{
		public static bool Quiet;
		public static readonly List<string> Lines = new List<string>();
		public static void Log(object message)
		{
			string s = message == null ? "Null" : message.ToString();
			Lines.Add(s);
			if (Lines.Count > 2000) Lines.RemoveRange(0, 1000);
			if (!Quiet) Console.WriteLine("[log] " + s);
		}
		/// <summary>
		/// Warnings and errors go to the same log as Log with no level of their own, unlike Unity's
		/// console.
		/// </summary>
		public static void LogWarning(object message) { Log(message); }
		public static void LogError(object message) { Log(message); }
	}

	public sealed class Resources
	{
		static readonly Dictionary<string, Object> registry = new Dictionary<string, Object>();
		/// <summary>Host side: what Resources.Load finds by that path.</summary>
		public static void Register(string path, Object asset) { registry[path] = asset; }
		/// <summary>
		/// Finds only what Register stored, else null; Unity loads from Resources folders.
		/// </summary>
		public static Object Load(string path) { Object o; return registry.TryGetValue(path, out o) ? o : null; }
		/// <summary>
		/// Unloads nothing and returns an already finished operation.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { done = true }; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool done;
		public bool isDone { get { return done; } }
	}

	public sealed class AssetBundle : Object
	{
		public readonly byte[] bytes;
		public AssetBundle(byte[] bytes) { this.bytes = bytes; name = "AssetBundle"; }
		/// <summary>
		/// The argument is ignored; only the bundle itself is marked destroyed.
		/// </summary>
		public void Unload(bool unloadAllLoadedObjects) { destroyed = true; }
	}

	public sealed class Caching
	{
		internal static readonly HashSet<string> cached = new HashSet<string>();
		/// <summary>
		/// True only once a bundle from LoadFromCacheOrDownload with that url and version has had
		/// assetBundle read in this run; the set lives in memory only.
		/// </summary>
		public static bool IsVersionCached(string url, int version) { return cached.Contains(url + "#" + version); }
	}

	/// <summary>A download: file paths and file:// URLs read the file; http(s) makes a real request.</summary>
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient http = new HttpClient();
		readonly Task<byte[]> task;
		readonly string cacheKey;
		string err;
		public readonly string url;

		public WWW(string url)
		{
			this.url = url;
			if (url.StartsWith("http://") || url.StartsWith("https://"))
				task = http.GetByteArrayAsync(url);
			else
			{
				string path = url.StartsWith("file://") ? url.Substring(7) : url;
				try { task = Task.FromResult(File.ReadAllBytes(path)); }
				catch (Exception e) { task = Task.FromException<byte[]>(e); }
			}
		}
		WWW(string url, int version) : this(url) { cacheKey = url + "#" + version; }
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url, version); }

		public bool isDone { get { return task.IsCompleted; } }
		/// <summary>
		/// Jumps from 0 to 1 when the task completes, with no values between.
		/// </summary>
		public float progress { get { return isDone ? 1 : 0; } }
		public string error
		{
			get
			{
				if (!task.IsCompleted) return null;
				if (task.IsFaulted) return err ?? (err = task.Exception.GetBaseException().Message);
				return null;
			}
		}
		public byte[] bytes { get { return isDone && error == null ? task.Result : null; } }
		public string text { get { return bytes == null ? "" : System.Text.Encoding.UTF8.GetString(bytes); } }
		AssetBundle bundle;
		public AssetBundle assetBundle
		{
			get
			{
				if (bundle == null && bytes != null) { bundle = new AssetBundle(bytes); if (cacheKey != null) Caching.cached.Add(cacheKey); }
				return bundle;
			}
		}
		/// <summary>
		/// Does nothing, so a pending request keeps running; Unity's Dispose aborts the download.
		/// </summary>
		public void Dispose() { }
	}

	public sealed class Shader : Object
	{
		/// <summary>
		/// Always returns a new Shader with that name, even for a name no shader has; Unity returns
		/// null then.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
}
