/*
 * Declares a serializable Unity component with no fields or behaviour.
 */
using System;

[Serializable]
public class MinigameDebugScript : UnityEngine.MonoBehaviour
{
	public virtual void Main()
	{
	}

	public MinigameDebugScript()
	{
	}
}
