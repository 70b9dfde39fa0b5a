/*
 * Declares a serializable Unity component with a click hook and no fields.
 */
using System;

[Serializable]
public class NextButtonScript : UnityEngine.MonoBehaviour
{
	public virtual void OnClick()
	{
	}

	public virtual void Main()
	{
	}
}
