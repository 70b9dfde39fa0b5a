/*
 * Empty component; its lone method Main has no body.
 */
using System;
using UnityEngine;
using Array = System.Array;

[Serializable]
public class DebugScript : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
