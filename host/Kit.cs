// Scene-building helpers for the host: objects with their components, fields set by name, prefabs, and
// blank placeholders for what the inspector would have assigned.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Kit
{
	const BindingFlags Inst = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	/// <summary>An object under a parent (or at the root) with the given components.</summary>
	public static GameObject Obj(string name, GameObject parent, params Type[] comps)
	{
		var g = new GameObject(name);
		if (parent != null)
		{
			g.transform.parent = parent.transform;
			g.transform.localPosition = Vector3.zero;
			if (Engine.IsPrefab(parent)) Engine.MakePrefab(g);
		}
		foreach (var t in comps) g.AddComponent(t);
		return g;
	}

	/// <summary>A hierarchy that is not in the scene: Find does not see it and its scripts wait for a clone.</summary>
	public static GameObject Prefab(string name, params Type[] comps) { return Engine.MakePrefab(Obj(name, null, comps)); }

	public static T C<T>(this GameObject g) where T : Component { return g.GetComponent<T>() ?? g.AddComponent<T>(); }

	public static GameObject At(this GameObject g, float x, float y, float z = 0) { g.transform.position = new Vector3(x, y, z); return g; }
	public static GameObject Tag(this GameObject g, string tag) { g.tag = tag; return g; }
	public static GameObject Off(this GameObject g) { g.SetActive(false); return g; }

	/// <summary>Sets public or private fields (or properties) by name: Set("A", 1, "B", x).</summary>
	public static T Set<T>(this T target, params object[] pairs)
	{
		for (int i = 0; i < pairs.Length; i += 2) SetField(target, (string)pairs[i], pairs[i + 1]);
		return target;
	}

	static void SetField(object target, string name, object value)
	{
		for (Type t = target.GetType(); t != null; t = t.BaseType)
		{
			var f = t.GetField(name, Inst | BindingFlags.DeclaredOnly);
			if (f != null) { f.SetValue(target, Convert(value, f.FieldType)); return; }
			var p = t.GetProperty(name, Inst | BindingFlags.DeclaredOnly);
			if (p != null && p.CanWrite) { p.SetValue(target, Convert(value, p.PropertyType)); return; }
		}
		throw new ArgumentException(target.GetType().Name + " has no field " + name);
	}

	static object Convert(object v, Type to)
	{
		if (v == null || to.IsInstanceOfType(v)) return v;
		if (v is GameObject && typeof(Component).IsAssignableFrom(to)) return ((GameObject)v).GetComponent(to);
		if (v is Component && to == typeof(GameObject)) return ((Component)v).gameObject;
		if (v is Array && to.IsArray)
		{
			var src = (Array)v;
			var a = Array.CreateInstance(to.GetElementType(), src.Length);
			for (int i = 0; i < src.Length; i++) a.SetValue(Convert(src.GetValue(i), to.GetElementType()), i);
			return a;
		}
		return System.Convert.ChangeType(v, to);
	}

	static readonly Type[] Assets = { typeof(Texture), typeof(AudioClip), typeof(Material), typeof(Font), typeof(Mesh), typeof(Shader) };

	/// <summary>What Unity's serializer leaves in fields the inspector did not assign: "" for strings,
	/// empty arrays, new serializable objects; here also a blank asset for each asset field and a blank
	/// child object, named after the field, for each object, widget or renderer field.</summary>
	public static void FillBlanks()
	{
		foreach (var g in Engine.AllObjects())
			foreach (var c in g.GetComponents(typeof(MonoBehaviour)))
				foreach (var f in Fields(c.GetType()))
					if (f.GetValue(c) == null || f.GetValue(c) is UnityEngine.Object && !(UnityEngine.Object)f.GetValue(c)) f.SetValue(c, Blank(f.FieldType, f.Name, g));
	}

	static IEnumerable<FieldInfo> Fields(Type t)
	{
		for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (var f in t.GetFields(Inst | BindingFlags.DeclaredOnly))
				if (f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly) yield return f;
	}

	static object Blank(Type t, string name, GameObject owner)
	{
		if (t == typeof(string)) return "";
		if (t.IsArray)
		{
			var e = t.GetElementType();
			return Array.CreateInstance(e, 0);
		}
		if (Assets.Any(a => a.IsAssignableFrom(t))) { var o = (UnityEngine.Object)Activator.CreateInstance(t, true); o.name = name; return o; }
		if (t == typeof(GameObject)) return Obj(name, owner);
		if (typeof(Component).IsAssignableFrom(t) && t.Namespace != null || t == typeof(Transform) || IsWidget(t))
		{
			var child = Obj(name, owner);
			return t == typeof(Transform) ? child.transform : child.AddComponent(t);
		}
		if (!typeof(UnityEngine.Object).IsAssignableFrom(t) && t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null)
			return Activator.CreateInstance(t);
		return null;
	}

	static bool IsWidget(Type t) { return typeof(UIWidget).IsAssignableFrom(t) || t == typeof(UICamera) || t == typeof(UIButtonTween) || t == typeof(UIAnchor); }
}
