using System;
using UnityEngine;

[Serializable]
public class TiltDegreeScript : MonoBehaviour
{
	public GameObject Domo;
	public DomoScript TheDomoScript;
	
	public UILabel text_label;
	public int Type = 0;
	
	/// <summary>
	/// Domo must be assigned before Start runs, or the lookup throws.
	/// </summary>
	public virtual void Start()
	{
		TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
		text_label.text = TheDomoScript.tilt_degrees.ToString();
	}
	
	/// <summary>
	/// A failed parse makes TryParse write 0, and that 0 is still saved to PlayerPrefs.
	/// </summary>
	public virtual void OnSubmit ()
	{
		float.TryParse(text_label.text, out TheDomoScript.tilt_degrees);
		PlayerPrefs.SetFloat("Control_Tilt_Degrees", TheDomoScript.tilt_degrees);
	}
	
	public virtual void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
