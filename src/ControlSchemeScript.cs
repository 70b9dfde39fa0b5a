/*
 * On click, saves this button's Type as the ControlScheme player preference; it also caches the
 * Domo object and its DomoScript component.
 */
using System;
using UnityEngine;

[Serializable]
public class ControlSchemeScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Domo;
	public DomoScript TheDomoScript;
	public int Type;


public virtual void Start()
{
	// Domo must already be assigned before Start runs.
	this.TheDomoScript = ((DomoScript) this.Domo.GetComponent(typeof(DomoScript)));
}


public virtual void OnClick()
{
	UnityEngine.PlayerPrefs.SetInt("ControlScheme", this.Type);
}


public virtual void Main()
{
	this.Domo = GameObjectCache.Get("Domo");
}

}
