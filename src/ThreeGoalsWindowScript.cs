/*
 * A component with no state and only an empty Main method.
 */
using System;
using UnityEngine;

[Serializable]
public class ThreeGoalsWindowScript : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
