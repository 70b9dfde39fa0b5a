/*
 * Declares a component with no behavior of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class FoodDisplayScript : MonoBehaviour
{
	public FoodDisplayScript()
	{
	}
	public void Main()
	{
	}
}
