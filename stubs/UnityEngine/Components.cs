// Stand-in for the Unity engine (UnityEngine): the built-in components as plain holders of the state the
// scripts set and read (renderers, audio, animation, cameras, particles, text), and blank assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }
	public sealed class Mesh : Object { }
	public sealed class Font : Object { }
	public sealed class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material() { name = "Material"; }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shared;
		bool instanced;
		/// <summary>A copy of the shared material made for this renderer on first use, as in Unity.</summary>
		public Material material
		{
			get { if (!instanced) { shared = shared == null ? new Material() : new Material(shared); instanced = true; } return shared; }
			set { shared = value; instanced = true; }
		}
		public Material sharedMaterial { get { return shared; } set { shared = value; instanced = false; } }
		internal override void CopyFrom(Component src, Func<object, object> map)
		{
			var r = (Renderer)src;
			enabled = r.enabled; shared = r.shared; instanced = false;
		}
	}
	public class MeshRenderer : Renderer { }

	public sealed class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIElement : Behaviour { }
	public sealed class GUIText : GUIElement
	{
		public string text = "";
		public Vector2 pixelOffset;
		public Material material = new Material();
	}
	public sealed class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture texture;
	}

	public sealed class AudioListener : Behaviour { }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop, mute, playOnAwake;
		bool playing;
		/// <summary>The last clip started by PlayOneShot (and PlayClipAtPoint, for all sources).</summary>
		public AudioClip lastOneShot;
		public static AudioClip lastClipAtPoint;
		/// <summary>
		/// A clip counts as playing from Play until Stop, however long the clip is. In Unity a clip
		/// that does not loop stops playing when it reaches its end.
		/// </summary>
		public bool isPlaying { get { return playing && clip != null; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { lastOneShot = clip; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { lastClipAtPoint = clip; }
		internal override void OnEngineEnable() { if (playOnAwake) Play(); }
	}

	public sealed class AnimationState
	{
		public string name;
		public float speed = 1, length = 1;
		public bool loop;
		internal float start;
		internal bool playing;
		internal bool Running { get { return playing && (loop || Time.time - start < length / Math.Max(0.0001f, Math.Abs(speed))); } }
	}

	/// <summary>Animation clips by name; a state is made on first use and plays for its length.</summary>
	public sealed class Animation : Behaviour, IEnumerable
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string clip;
		public bool playAutomatically = true;
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public bool Play() { return clip != null && Play(clip); }
		public bool Play(string name)
		{
			foreach (var s in states.Values) s.playing = false;
			var st = this[name]; st.playing = true; st.start = Time.time;
			return true;
		}
		/// <summary>
		/// CrossFade jumps to the named state at once and stops every other state, and fadeLength
		/// is ignored. Unity blends the two clips over fadeLength seconds.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.Running; }
		public bool isPlaying { get { return states.Values.Any(s => s.Running); } }
		public string Current { get { var s = states.Values.FirstOrDefault(x => x.playing); return s == null ? null : s.name; } }
		public void Stop() { foreach (var s in states.Values) s.playing = false; }
		public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }
		internal override void OnEngineEnable() { if (playAutomatically && clip != null) Play(clip); }
		internal override void CopyFrom(Component src, Func<object, object> map)
		{
			var a = (Animation)src;
			on = a.on; clip = a.clip; playAutomatically = a.playAutomatically;
			states = a.states.ToDictionary(p => p.Key, p => new AnimationState { name = p.Value.name, speed = p.Value.speed, length = p.Value.length, loop = p.Value.loop });
		}
	}

	public sealed class Camera : Behaviour
	{
		public float depth, orthographicSize = 10;
		float aspectValue = -1;
		public float aspect { get { return aspectValue > 0 ? aspectValue : (float)Screen.width / Screen.height; } set { aspectValue = value; } }
		public static Camera main
		{
			get { return Engine.SceneObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}
		/// <summary>A plain orthographic view looking down +z, orthographicSize world units from centre to top.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect, c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			return new Vector3(((w.x - c.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width, ((w.y - c.y) / (2 * orthographicSize) + 0.5f) * Screen.height, w.z - c.z);
		}
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
	}

	public sealed class ParticleSystem : Component
	{
		public bool enableEmission = true, loop, playOnAwake = true;
		public float startSize = 1, duration = 1;
		float start;
		bool playing;
		public void Play() { playing = true; start = Time.time; }
		public void Stop() { playing = false; }
		public bool isPlaying { get { return IsAlive(); } }
		public bool IsAlive() { return playing && (loop || Time.time - start < duration); }
		internal override void OnEngineEnable() { if (playOnAwake) Play(); }
	}
}
