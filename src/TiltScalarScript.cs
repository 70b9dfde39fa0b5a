using System;
using UnityEngine;

[Serializable]
public class TiltScalarScript : MonoBehaviour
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
		text_label.text = TheDomoScript.tilt_scalar.ToString();
	}
	
	/// <summary>
	/// Text that is not a number leaves the scalar and its saved value as they were.
	/// </summary>
	public virtual void OnSubmit ()
	{
		float scalar;
		if (float.TryParse(text_label.text, out scalar))
		{
			TheDomoScript.tilt_scalar = scalar;
			PlayerPrefs.SetFloat("Control_Tilt_Scalar", TheDomoScript.tilt_scalar);
		}
	}
	
	public virtual void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
