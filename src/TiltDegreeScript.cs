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
	/// Text that is not a number leaves the tilt and its saved value as they were.
	/// </summary>
	public virtual void OnSubmit ()
	{
		float degrees;
		if (float.TryParse(text_label.text, out degrees))
		{
			TheDomoScript.tilt_degrees = degrees;
			PlayerPrefs.SetFloat("Control_Tilt_Degrees", TheDomoScript.tilt_degrees);
		}
	}
	
	public virtual void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
