/*
 * Each frame shows the saved Pucks preference in the label, showing 0 while the key is unset.
 */
using System;

[Serializable]
public class PuckCounterScript : UnityEngine.MonoBehaviour
{
	public UILabel Label;

	public virtual void Update()
	{
		this.Label.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("Pucks");
	}

	public virtual void Main()
	{
	}

	public PuckCounterScript()
	{
	}
}
