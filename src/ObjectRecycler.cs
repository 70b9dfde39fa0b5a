using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static object pool. GOInstantiate and Fetch hand back an inactive instance of the same prefab
/// when one was released, or else instantiate a new "(Clone)". Release deactivates an instance and
/// returns it to its prefab's pool. GODestroy really destroys, pooled or not.
/// </summary>
public static class ObjectRecycler
{
	/// <summary>
	/// Keys are compared by reference: a destroyed object compares == null, so the default
	/// equality would mix destroyed objects together.
	/// </summary>
	private static readonly Dictionary<GameObject, List<GameObject>> Pools = new Dictionary<GameObject, List<GameObject>>(ReferenceEqualityComparer.Instance);

	/// <summary>
	/// Every instance the recycler made, mapped to the prefab it was made from.
	/// </summary>
	private static readonly Dictionary<GameObject, GameObject> PrefabOf = new Dictionary<GameObject, GameObject>(ReferenceEqualityComparer.Instance);

	/// <summary>
	/// The instances waiting in a pool, so a double release does not list one twice.
	/// </summary>
	private static readonly HashSet<GameObject> Waiting = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);

	/// <summary>
	/// Drop-in replacement for Instantiate that reuses a released instance when there is one.
	/// </summary>
	public static GameObject GOInstantiate(GameObject prefab, Vector3 pos, Quaternion rot)
	{
		return Spawn(prefab, pos, rot);
	}

	/// <summary>
	/// Takes an instance from the pool (or makes one). A null prefab gives null.
	/// </summary>
	public static GameObject Fetch(GameObject prefab, Vector3 pos, Quaternion rot)
	{
		return Spawn(prefab, pos, rot);
	}

	/// <summary>
	/// Deactivates the object and, if the recycler made it, detaches it from its parent and puts
	/// it back in its prefab's pool. Detaching matters: CoinGroupScript counts its children.
	/// </summary>
	public static void Release(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		go.SetActive(false);
		GameObject prefab;
		if (!PrefabOf.TryGetValue(go, out prefab))
		{
			// Never came from a pool: it just stays hidden.
			return;
		}
		if (go.transform.parent != null)
		{
			go.transform.parent = null;
		}
		if (Waiting.Contains(go))
		{
			return;
		}
		List<GameObject> free;
		if (!Pools.TryGetValue(prefab, out free))
		{
			free = new List<GameObject>();
			Pools[prefab] = free;
		}
		free.Add(go);
		Waiting.Add(go);
	}

	/// <summary>
	/// Destroys the object, whether or not it came from a pool. The scripts that call this keep
	/// their state in fields set once (Start, constructors), so a reused copy would misbehave:
	/// SkyScript.SkyInstantiated, FartParticlesScript.Timer, BigPointsScript.Timer,
	/// HitEffectScript's shrunken scale. A destroyed instance simply leaves the pool.
	/// </summary>
	public static void GODestroy(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		Forget(go);
		UnityEngine.Object.Destroy(go);
	}

	/// <summary>
	/// Destroys the object after delay seconds. Its only caller is DestroyFX.Start, which runs once
	/// per instance, so a released and reused copy would never be removed again.
	/// </summary>
	public static void GODestroy(GameObject go, float delay)
	{
		if (go == null)
		{
			return;
		}
		Forget(go);
		UnityEngine.Object.Destroy(go, delay);
	}

	/// <summary>
	/// The object's name without Unity's "(Clone)" suffix, e.g. "Donut(Clone)" gives "Donut".
	/// </summary>
	public static string GameObjectBaseName(GameObject go)
	{
		if ((object)go == null)
		{
			return string.Empty;
		}
		string name = go.name ?? string.Empty;
		while (name.EndsWith("(Clone)", StringComparison.Ordinal))
		{
			name = name.Substring(0, name.Length - "(Clone)".Length).TrimEnd();
		}
		return name;
	}

	private static GameObject Spawn(GameObject prefab, Vector3 pos, Quaternion rot)
	{
		if (prefab == null)
		{
			return null;
		}
		GameObject go = TakeFree(prefab);
		if (go != null)
		{
			// Placed before activation, because pooled scripts read their position in OnEnable.
			go.transform.position = pos;
			go.transform.rotation = rot;
			go.transform.localScale = prefab.transform.localScale;
			go.SetActive(prefab.activeSelf);
			return go;
		}
		go = UnityEngine.Object.Instantiate(prefab, pos, rot) as GameObject;
		if (go != null)
		{
			PrefabOf[go] = prefab;
		}
		return go;
	}

	private static GameObject TakeFree(GameObject prefab)
	{
		List<GameObject> free;
		if (!Pools.TryGetValue(prefab, out free))
		{
			return null;
		}
		while (free.Count > 0)
		{
			GameObject go = free[free.Count - 1];
			free.RemoveAt(free.Count - 1);
			Waiting.Remove(go);
			if (go == null)
			{
				// Destroyed meanwhile (for example by a scene load).
				PrefabOf.Remove(go);
				continue;
			}
			if (go.activeSelf)
			{
				// Someone switched it back on by hand: it is in use, not free.
				continue;
			}
			return go;
		}
		return null;
	}

	private static void Forget(GameObject go)
	{
		GameObject prefab;
		if (PrefabOf.TryGetValue(go, out prefab))
		{
			PrefabOf.Remove(go);
			List<GameObject> free;
			if (Waiting.Remove(go) && Pools.TryGetValue(prefab, out free))
			{
				free.RemoveAll(x => ReferenceEquals(x, go));
			}
		}
	}
}
