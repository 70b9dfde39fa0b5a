/*
 * Finds the scene object named "Darkness" at start and caches its DarknessScript; a click then
 * clears Activate so the overlay fades back out.
 */
using System;

[Serializable]
public class ContinueScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Darkness;

	public DarknessScript DarknessScript;

	public virtual void Start()
	{
		this.Darkness = UnityEngine.GameObject.Find("Darkness");
		this.DarknessScript = ((DarknessScript)this.Darkness.GetComponent("DarknessScript"));
	}

	public virtual void OnClick()
	{
		this.DarknessScript.Activate = false;
	}

	public virtual void Main()
	{
	}
}
