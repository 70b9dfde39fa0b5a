// Stand-in for the Unity engine (UnityEngine): the player loop the host drives, with Unity's lifecycle
// (Awake, OnEnable, UnityScript's Main, Start, FixedUpdate, Update), messages, coroutines, Invoke,
// destruction, cloning (Instantiate) and scene loading through builders the host registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static string pendingScene;
		static float fixedCarry;
		static int building;
		/// <summary>Exceptions thrown by scripts: logged and kept, as Unity goes on after one.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static bool QuitRequested;
		public static Action<string> SceneLoaded;

		class InvokeEntry { public MonoBehaviour mb; public string name; public float at, repeat; }

		// ---- host side --------------------------------------------------------------------------
		public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }

		/// <summary>Loads a scene now: destroys what is not kept, builds it, then Awake/OnEnable and Main.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (var g in objects.ToList()) if (!g.destroyed && g.transform.parent == null && !g.keep) DestroyNow(g);
			Action builder;
			if (!scenes.TryGetValue(name, out builder)) throw new InvalidOperationException("no scene named " + name);
			Application.loadedLevelName = name;
			building++;
			try { builder(); } finally { building--; }
			Wake(objects.Where(g => g.activeInHierarchy).ToList());
			if (SceneLoaded != null) SceneLoaded(name);
		}

		/// <summary>Builds objects without running their lifecycle until the builder returns.</summary>
		public static T Build<T>(Func<T> make) { building++; try { return make(); } finally { building--; } }

		/// <summary>Marks a hierarchy as a prefab: not in the scene, its scripts do not run until it is cloned.</summary>
		public static GameObject MakePrefab(GameObject go) { foreach (var g in Tree(go)) g.prefab = true; return go; }

		/// <summary>One frame of the player loop with an unscaled step of dt seconds.</summary>
		public static void Step(float dt)
		{
			Time.Advance(dt);
			var live = Behaviours();
			foreach (var mb in live) if (!mb.started && mb.awoken && Live(mb)) { mb.started = true; var r = Call(mb, "Start", null); if (r is IEnumerator) StartCoroutine(mb, (IEnumerator)r); }
			// FixedUpdate and physics in fixed slices of scaled time, the rest carried to the next frame;
			// inside FixedUpdate deltaTime reads fixedDeltaTime, as in Unity
			float frameDelta = Time.deltaTime;
			// The loop runs as many fixed slices as the frame's scaled time holds, with no cap.
			// For example, dt 1 with a fixed step of 0.02 gives 50 FixedUpdate calls in one frame.
			// Unity limits this catch-up with Time.maximumDeltaTime.
			for (fixedCarry += frameDelta; fixedCarry >= Time.fixedDeltaTime; fixedCarry -= Time.fixedDeltaTime)
			{
				Time.deltaTime = Time.fixedDeltaTime;
				Phase(live, "FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			Time.deltaTime = frameDelta;
			Phase(live, "Update");
			StepCoroutines();
			StepInvokes();
			Phase(live, "LateUpdate");
			Input.EndFrame();
			foreach (var d in doomed.Where(d => d.Value <= Time.time).ToList()) { doomed.Remove(d); if (d.Key) DestroyNow(d.Key); }
			objects.RemoveAll(g => g.destroyed);
			if (pendingScene != null) LoadScene(pendingScene);
			PlayerPrefs.Flush();
		}

		static void Phase(List<MonoBehaviour> live, string message)
		{
			foreach (var mb in live) if (mb.started && HasMethod(mb, message) && Live(mb)) Call(mb, message, null);
		}

		/// <summary>Clears every object, coroutine, timer, input and the loaded prefs (tests start from here).</summary>
		public static void Reset()
		{
			foreach (var g in objects.ToList()) if (!g.destroyed && g.transform.parent == null) DestroyNow(g);
			objects.Clear(); coroutines.Clear(); invokes.Clear(); doomed.Clear(); Errors.Clear();
			pendingScene = null; QuitRequested = false; fixedCarry = 0;
			Time.Reset(); Input.EndFrame(); Input.Clear(); PlayerPrefs.Reload(); Physics.Reset();
			Random.InitState(StandIn.Settings.Seed);
		}

		/// <summary>Every live object, prefabs included (the host fills their blank fields).</summary>
		public static IEnumerable<GameObject> AllObjects() { return objects.Where(g => !g.destroyed).ToList(); }
		public static bool IsPrefab(GameObject g) { return g.prefab; }

		public static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.destroyed && !g.prefab).ToList(); }

		public static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (var c in root.transform.children.ToList()) foreach (var g in Tree(c.gameObject)) yield return g;
		}

		// ---- lifecycle ---------------------------------------------------------------------------
		internal static void Register(GameObject g) { objects.Add(g); }
		internal static void RequestLoad(string name) { pendingScene = name; }

		/// <summary>The scripts on active objects, found by walking down from the active roots.</summary>
		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (var g in objects) if (!g.destroyed && !g.prefab && g.activeSelfFlag && g.transform.parentT == null) Collect(g, list);
			return list;
		}
		static void Collect(GameObject g, List<MonoBehaviour> list)
		{
			foreach (var c in g.components) if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			foreach (var t in g.transform.children) if (t.go.activeSelfFlag && !t.go.destroyed) Collect(t.go, list);
		}
		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.go.activeInHierarchy; }

		static void Wake(List<GameObject> gos)
		{
			var woken = new List<MonoBehaviour>();
			foreach (var g in gos)
				foreach (var c in g.components.ToList())
				{
					if (!g.activeInHierarchy || c.destroyed) continue;
					var mb = c as MonoBehaviour;
					if (mb == null) { c.OnEngineEnable(); continue; }
					if (mb.awoken) { if (mb.enabled) Call(mb, "OnEnable", null); continue; }
					mb.awoken = true;
					Call(mb, "Awake", null);
					if (mb.enabled && !mb.destroyed) Call(mb, "OnEnable", null);
					woken.Add(mb);
				}
			foreach (var mb in woken) if (!mb.mainDone && !mb.destroyed) { mb.mainDone = true; Call(mb, "Main", null); }
		}

		internal static void ComponentAdded(Component c)
		{
			if (building == 0 && c.go.activeInHierarchy) Wake(new List<GameObject> { c.go });
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (building > 0 || go.prefab) return;
			var tree = Tree(go).Where(g => g.activeSelfFlag).ToList();
			if (nowActive) { Wake(tree); return; }
			foreach (var g in tree)
				foreach (var c in g.components.OfType<MonoBehaviour>().ToList())
				{
					if (c.awoken && c.enabled) Call(c, "OnDisable", null);
					StopCoroutines(c);
				}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			var mb = b as MonoBehaviour;
			if (mb == null || building > 0 || !mb.awoken || !mb.go.activeInHierarchy) return;
			Call(mb, b.enabled ? "OnEnable" : "OnDisable", null);
		}

		// ---- messages ----------------------------------------------------------------------------
		static MethodInfo[] Methods(Type t, string name)
		{
			var key = (t, name);
			MethodInfo[] found;
			if (methods.TryGetValue(key, out found)) return found;
			var list = new List<MethodInfo>();
			for (Type x = t; x != null && x != typeof(MonoBehaviour) && x != typeof(Behaviour); x = x.BaseType)
				list.AddRange(x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && !m.IsGenericMethod && m.GetParameters().Length <= 1 && !list.Any(b => b.GetBaseDefinition() == m.GetBaseDefinition())));
			return methods[key] = list.ToArray();
		}

		/// <summary>Calls a message method found by name whatever its access; a parameterless method still
		/// receives a message sent with an argument. Returns what it returned, or null.</summary>
		public static object Call(Component target, string name, object[] args)
		{
			var ms = Methods(target.GetType(), name);
			MethodInfo m = null;
			if (args != null) m = ms.FirstOrDefault(x => x.GetParameters().Length == 1 && (args[0] == null ? !x.GetParameters()[0].ParameterType.IsValueType : x.GetParameters()[0].ParameterType.IsInstanceOfType(args[0])));
			if (m == null) { m = ms.FirstOrDefault(x => x.GetParameters().Length == 0); if (m != null) args = null; }
			if (m == null) return null;
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException, target, name); }
			return null;
		}
		internal static bool HasMethod(Component target, string name) { return Methods(target.GetType(), name).Length > 0; }

		static void Report(Exception e, Component c, string where)
		{
			Errors.Add(e);
			Console.Error.WriteLine("Exception in " + c.GetType().Name + "." + where + " on " + (c.go != null ? c.go.name : "?") + ": " + e);
		}

		internal static void SendTo(GameObject go, string name, object arg) { Send(go, name, new[] { arg }, false); }

		/// <summary>
		/// The require argument is ignored, so a message that no script receives passes silently.
		/// In Unity, SendMessageOptions.RequireReceiver logs an error when no component has the
		/// method.
		/// </summary>
		internal static void Send(GameObject go, string name, object[] args, bool require)
		{
			foreach (var c in go.components.OfType<MonoBehaviour>().ToList()) if (!c.destroyed) Call(c, name, args);
		}

		// ---- coroutines and Invoke ---------------------------------------------------------------
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}
		internal static void StopCoroutines(MonoBehaviour owner) { foreach (var c in coroutines.Where(c => c.owner == owner)) c.done = true; }

		static void Advance(Coroutine co)
		{
			try
			{
				while (co.stack.Count > 0)
				{
					var top = co.stack.Peek();
					if (!top.MoveNext()) { co.stack.Pop(); continue; }
					object cur = top.Current;
					if (cur is IEnumerator) { co.stack.Push((IEnumerator)cur); continue; }
					co.wait = cur; co.frame = Time.frameCount;
					if (cur is WaitForSeconds) co.until = Time.time + ((WaitForSeconds)cur).seconds;
					return;
				}
			}
			catch (Exception e) { Report(e, co.owner, "coroutine"); }
			co.done = true;
		}

		static void StepCoroutines()
		{
			foreach (var co in coroutines.ToList())
			{
				if (co.done || co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				object w = co.wait;
				// Only WWW, WaitForSeconds and Coroutine are recognised. Any other yielded value
				// resumes on the next frame after Update. In Unity, WaitForEndOfFrame resumes late
				// in the same frame and WaitForFixedUpdate resumes after the next FixedUpdate.
				bool ready = w is WWW ? ((WWW)w).isDone
					: w is WaitForSeconds ? Time.time >= co.until
					: w is Coroutine ? ((Coroutine)w).done
					: co.frame != Time.frameCount;
				if (ready) Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float repeat)
		{
			invokes.Add(new InvokeEntry { mb = mb, name = name, at = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour mb, string name) { invokes.RemoveAll(i => i.mb == mb && (name == null || i.name == name)); }

		static void StepInvokes()
		{
			foreach (var i in invokes.ToList())
			{
				if (!invokes.Contains(i)) continue;
				if (i.mb.destroyed) { invokes.Remove(i); continue; }
				if (Time.time < i.at || !i.mb.go.activeInHierarchy) continue;
				if (i.repeat >= 0) i.at += Math.Max(i.repeat, 0.0001f); else invokes.Remove(i);
				Call(i.mb, i.name, null);
			}
		}

		// ---- destruction -------------------------------------------------------------------------
		internal static void ScheduleDestroy(Object obj, float delay) { doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + delay)); }

		internal static void DestroyNow(Object obj)
		{
			var go = obj as GameObject;
			if (go != null)
			{
				foreach (var g in Tree(go).ToList())
				{
					foreach (var c in g.components.ToList()) KillComponent(c);
					g.destroyed = true;
				}
				if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
				return;
			}
			var comp = obj as Component;
			if (comp != null) { KillComponent(comp); comp.go.components.Remove(comp); return; }
			obj.destroyed = true;
		}

		static void KillComponent(Component c)
		{
			if (c.destroyed) return;
			var mb = c as MonoBehaviour;
			if (mb != null && mb.awoken) Call(mb, "OnDestroy", null);
			c.destroyed = true;
			if (mb != null) { StopCoroutines(mb); invokes.RemoveAll(i => i.mb == mb); }
		}

		// ---- cloning -----------------------------------------------------------------------------
		internal static GameObject Clone(GameObject src, Vector3 pos, Quaternion rot)
		{
			var map = new Dictionary<object, object>();
			GameObject root = CloneTree(src, null, map);
			Func<object, object> remap = o => { object n; return o != null && map.TryGetValue(o, out n) ? n : o; };
			foreach (var pair in map.ToList())
				if (pair.Key is Component) ((Component)pair.Value).CopyFrom((Component)pair.Key, remap);
			root.name = src.name + "(Clone)";
			root.transform.position = pos;
			root.transform.rotation = rot;
			if (building == 0) Wake(Tree(root).Where(g => g.activeInHierarchy).ToList());
			return root;
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			var g = new GameObject(src.name, true) { tag = src.tag, layer = src.layer };
			g.activeSelfFlag = src.activeSelfFlag;
			map[src] = g; map[src.transform] = g.transform;
			if (parent != null) { g.transform.parentT = parent; parent.children.Add(g.transform); }
			foreach (var c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g; g.components.Add(n); map[c] = n;
			}
			foreach (var child in src.transform.children) if (!child.destroyed) CloneTree(child.gameObject, g.transform, map);
			return g;
		}

		/// <summary>Copies the serialized state of one component onto another: every field below the
		/// engine's base classes, with references into the cloned hierarchy pointing at the copies.</summary>
		internal static void CopyFields(object src, object dst, Func<object, object> map)
		{
			// Every instance field below the engine base classes is copied, private and
			// non-serialized ones included. Unity copies only serialized fields, that is, public
			// fields and those marked SerializeField; other fields on the clone keep the values
			// its constructor and initializers gave.
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType) && t.Namespace == "UnityEngine") continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map));
				}
		}

		static object CopyValue(object v, Func<object, object> map)
		{
			if (v is Object) return map(v);
			var arr = v as Array;
			if (arr != null && arr.Rank == 1)
			{
				var copy = (Array)arr.Clone();
				if (typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
					for (int i = 0; i < copy.Length; i++) copy.SetValue(map(copy.GetValue(i)), i);
				return copy;
			}
			// Values other than engine objects and one-dimensional arrays are returned as they
			// are. A List field on the clone is therefore the same list as the source's, and a
			// change through either object shows on both. Unity serializes lists, so a clone gets
			// its own list.
			return v;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal int frame;
		internal float until;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
