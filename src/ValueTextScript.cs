/*
 * At Start only, shows the ValueScript.Value of the referenced object as this TextMesh's text, so
 * later changes are not shown.
 */
using System;
using UnityEngine;

[Serializable]
public class ValueTextScript : MonoBehaviour
{
	public GameObject Value;
	
	public virtual void Start ()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = string.Empty + ((ValueScript)Value.GetComponent(typeof(ValueScript))).Value;
	}
	
	public virtual void Main()
	{
		Value = GameObjectCache.Get("Value");
	}
	
}
