/*
 * Leaves the label blank from Start, then shows "x" plus Multiplier once Multiplier is positive.
 */
using System;

[Serializable]
public class GemMultiplierScript : UnityEngine.MonoBehaviour
{
	public int Multiplier;

	public UILabel Label;

	public virtual void Start()
	{
		this.Label.text = string.Empty;
	}

	public virtual void Update()
	{
		if (this.Multiplier > 0)
		{
			this.Label.text = "x" + this.Multiplier;
		}
	}

	public virtual void Main()
	{
	}
}
