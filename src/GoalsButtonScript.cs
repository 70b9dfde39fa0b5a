/*
 * At start, finds the scene object named "Darkness" and caches its DarknessScript, giving the
 * button a handle to the dimming overlay alongside its three-goals window fields.
 */
using System;

[Serializable]
public class GoalsButtonScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject ThreeGoalsWindow;

	public ThreeGoalsWindowScript ThreeGoalsWindowScript;

	public UnityEngine.GameObject Darkness;

	public DarknessScript DarknessScript;

	public virtual void Start()
	{
		this.Darkness = UnityEngine.GameObject.Find("Darkness");
		this.DarknessScript = ((DarknessScript)this.Darkness.GetComponent("DarknessScript"));
	}

	public virtual void OnClick()
	{
	}

	public virtual void Main()
	{
	}
}
