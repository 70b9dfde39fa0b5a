using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class GameObjectCache : MonoBehaviour
{
	[NonSerialized]
	public static Dictionary<string, GameObject> objectCache = new Dictionary<string, GameObject>();
	
	public static void Initialize()
	{
		objectCache.Clear();
	}
	
	public static GameObject Get(string name)
	{
		// A destroyed GameObject compares equal to null under Unity's overload, so a stale entry
		// is caught here.
		if (objectCache.ContainsKey(name) && objectCache[name] != null) 
		{
			return objectCache[name];
		}
		else 
		{
			// A stale entry (its object was destroyed, e.g. by a scene load) is dropped and the
			// object is searched for again.
			objectCache.Remove(name);
			// Only successful lookups are cached; a missing object is searched for again on every
			// call.
			GameObject gameObject = GameObject.Find(name);
			if (gameObject != null) 
			{
				objectCache.Add(name, gameObject);
				return gameObject;
			}
			else 
			{
				return null;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
