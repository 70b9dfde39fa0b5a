/*
 * At Start, hands its own GameObject to ObjectRecycler.GODestroy together with destroyTimer, which
 * is 1 unless changed.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyFX : MonoBehaviour
{
	public float destroyTimer;
	public DestroyFX()
	{
		this.destroyTimer = 1f;
	}

	public virtual void Start()
	{
        ObjectRecycler.GODestroy(this.gameObject, this.destroyTimer);
	}

	public virtual void Main()
	{
	}
}
