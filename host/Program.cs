// The start: does Unity's part. Registers a builder for each scene, loads "FirstSceneToLoad", runs frames
// at a fixed step and reads one command a line from standard input, printing what each did.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Turns a text command stream into scene activity. Main boots the first scene, then passes each
/// input line to Run, which may inject input, advance frames or inspect objects, and prints the
/// result text it returns.
/// </summary>
public static class Host
{
	/// <summary>
	/// Wait turns seconds into frames of this length, rounding up: 0.05 s is 1.5 steps, so it runs
	/// 2 frames.
	/// </summary>
	public const float Step = 1f / 30;

	public static void RegisterScenes()
	{
		// Each registered entry runs the scene's own builder and then Kit.FillBlanks, so blanks
		// are added only to fields that the builder left null or unassigned.
		foreach (var s in Scenes.All) { var build = s.Value; Engine.RegisterScene(s.Key, () => { build(); Kit.FillBlanks(); }); }
	}

	public static void Start()
	{
		// Registration has to come first, because the load that follows looks up its builder by
		// the name "FirstSceneToLoad".
		RegisterScenes();
		Engine.LoadScene("FirstSceneToLoad");
	}

	/// <summary>
	/// Stops as soon as a quit is requested, so "frames 100" issued in the same step as a quit runs
	/// fewer frames; a count of zero or less runs none.
	/// </summary>
	public static void Frames(int n) { for (int i = 0; i < n && !Engine.QuitRequested; i++) Engine.Step(Step); }
	public static void Wait(float seconds) { Frames((int)Math.Ceiling(seconds / Step)); }

	public static GameObject Named(string name)
	{
		// Both lookups only return active objects; null means nothing active has that name.
		return GameObject.Find(name) ?? Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	/// <summary>What NGUI's UICamera does on a tap: OnPress(true), OnPress(false), OnClick; and OnMouseDown for 3-D buttons.
	/// UICamera raycasts colliders, so an object whose collider is switched off takes no click.</summary>
	public static bool Click(string name)
	{
		var g = Named(name);
		// A missing object or a disabled collider refuses the click, but an object with no
		// collider at all still takes it.
		if (g == null || g.collider != null && !g.collider.enabled) return false;
		g.SendMessage("OnPress", true);
		g.SendMessage("OnPress", false);
		g.SendMessage("OnClick");
		g.SendMessage("OnMouseDown");
		return true;
	}

	public static string Show(GameObject g)
	{
		string s = g.name + (g.activeInHierarchy ? " active" : " inactive") + " at " + g.transform.position;
		var label = g.GetComponent<UILabel>();
		if (label != null) s += " text \"" + label.text + "\"";
		var sprite = g.GetComponent<UISprite>();
		if (sprite != null) s += " sprite \"" + sprite.spriteName + "\"" + (sprite.enabled ? "" : " (hidden)");
		var au = g.audio;
		if (au != null) s += " clip \"" + (au.clip != null ? au.clip.name : "") + "\"" + (au.isPlaying ? " playing" : "");
		var rb = g.rigidbody;
		if (rb != null) s += " velocity " + rb.velocity;
		return s;
	}

	public static string Run(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with '#' return null, and Main prints nothing for them.
		if (w.Length == 0 || w[0].StartsWith("#")) return null;
		// The remaining words are joined with single spaces, so names containing spaces work:
		// "click Main Camera" gives arg "Main Camera".
		string arg = w.Length > 1 ? string.Join(" ", w.Skip(1)) : null;
		string scene = Application.loadedLevelName;
		string result;
		switch (w[0])
		{
			// A missing count throws IndexOutOfRangeException and a non-number throws
			// FormatException; Main turns both into a "not run" message.
			case "frames": Frames(int.Parse(w[1])); result = "ran " + w[1] + " frames"; break;
			case "wait": Wait(Num(w[1])); result = "waited " + w[1] + " s"; break;
			// The result is built before Frames(1) runs. A refused click is reported as either no
			// such active object or a switched-off collider, depending on whether Named finds the
			// object.
			case "click": result = Click(arg) ? "clicked " + arg : Named(arg) == null ? "no active object " + arg : "nothing took the click: the collider of " + arg + " is off"; Frames(1); break;
			case "tilt": Input.acceleration = new Vector3(Num(w[1]), 0, 0); result = "tilt " + w[1]; break;
			case "key": Input.PressKey(w[1]); Frames(1); result = "pressed " + w[1]; break;
			// The key stays held unless the third word is exactly "off". No frame is run, so the
			// change takes effect at the next command that advances time.
			case "hold": Input.HoldKey(w[1], w.Length < 3 || w[2] != "off"); result = "holding " + w[1] + (w.Length > 2 ? " " + w[2] : ""); break;
			case "touch":
				{
					var p = new Vector3(Num(w[1]), Num(w[2]), 0);
					int hold = w.Length > 3 ? int.Parse(w[3]) : 1;
					// Sets both the touch and mouse button 0, then holds for the given number of
					// frames. "touch 100 200 5" runs 5 frames pressed and 1 released, 6 frames in
					// all.
					Input.SetTouch(p, TouchPhase.Began); Input.MouseButton(0, true, p); Frames(hold);
					Input.SetTouch(p, TouchPhase.Ended); Input.MouseButton(0, false, p); Frames(1);
					result = "touched " + p + (w.Length > 3 ? " for " + hold + " frames" : ""); break;
				}
			case "swipe":
				{
					float dx = Num(w[1]), dy = w.Length > 2 ? Num(w[2]) : 0, x0 = Screen.width / 2f, y = Screen.height / 2f;
					// Moves in six samples from the screen centre, one frame each, at fifths of
					// the distance: dx 100 visits offsets 0, 20, 40, 60, 80 and 100. It then
					// releases at the end point, so a swipe takes 7 frames.
					for (int i = 0; i <= 5; i++) { Input.MouseButton(0, true, new Vector3(x0 + dx * i / 5, y + dy * i / 5, 0)); Frames(1); }
					Input.MouseButton(0, false, new Vector3(x0 + dx, y + dy, 0)); Frames(1);
					result = "swiped " + dx + " " + dy; break;
				}
			case "show":
				{
					// Unlike click and send, show falls back to inactive objects.
					var g = Named(arg) ?? Engine.SceneObjects().FirstOrDefault(o => o.name == arg);
					result = g == null ? "no object " + arg : Show(g); break;
				}
			case "prefs":
				result = string.Join("\n", PlayerPrefs.Snapshot().Where(p => arg == null || p.Key == arg).Select(p => p.Key + " = " + p.Value));
				// With no argument and no stored prefs, the null argument concatenates as empty,
				// giving " is not set".
				if (result == "") result = arg + " is not set";
				break;
			case "scene":
				result = "scene " + Application.loadedLevelName + ": " + string.Join(", ", Engine.SceneObjects().Where(g => g.transform.parent == null && g.activeInHierarchy).Select(g => g.name));
				break;
			case "send":
				{
					var g = Named(w[1]);
					if (g == null) { result = "no active object " + w[1]; break; }
					// More than three words sends everything after the message name as one string
					// argument, as in "send TiltDegrees OnSubmit 0.5".
					if (w.Length > 3) g.SendMessage(w[2], string.Join(" ", w.Skip(3))); else g.SendMessage(w[2]);
					Frames(1);
					result = "sent " + w[2] + " to " + w[1]; break;
				}
			case "quit": Engine.QuitRequested = true; result = "bye"; break;
			default: result = "unknown command " + w[0] + " (frames, wait, click, tilt, key, hold, touch, swipe, show, prefs, scene, send, quit)"; break;
		}
		// The scene name is compared with the one saved before the command ran, so any load the
		// command set off is reported.
		if (Application.loadedLevelName != scene) result += "\nscene is now " + Application.loadedLevelName;
		return result;
	}

	/// <summary>
	/// The invariant culture parses "0.5" the same way under every system locale.
	/// </summary>
	static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Main()
	{
		Debug.Quiet = !StandIn.Settings.Log;
		Start();
		Console.WriteLine("scene " + Application.loadedLevelName + " started");
		string line;
		// Ends at the end of input or after a quit; PlayerPrefs.Save below runs in both cases.
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string r;
			// Only format, index and null-reference errors are turned into messages; any other
			// exception ends Main before the prefs are saved.
			try { r = Run(line); }
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is NullReferenceException)
			{ r = "not run: " + (e is FormatException ? "a number was expected" : "a name or value is missing"); }
			if (r != null) Console.WriteLine("> " + line.Trim() + "\n" + r);
		}
		PlayerPrefs.Save();
	}
}
