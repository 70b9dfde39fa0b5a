/*
 * Declares a serializable Unity component with no fields or per-frame logic.
 */
using System;

[Serializable]
public class LevelUpNextButtonScript : UnityEngine.MonoBehaviour
{
	public virtual void Main()
	{
	}
}
