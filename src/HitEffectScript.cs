/*
 * Tilts the effect -90 degrees on x, then shrinks its x and z scale by 0.01 each frame and removes
 * it once x drops below zero.
 */
using System;
[Serializable]
public class HitEffectScript : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		transform.eulerAngles = new UnityEngine.Vector3(-90, 0, 0);
	}

	public virtual void Update()
	{
		var Scale = transform.localScale;
		Scale.x -= 0.01f;
		Scale.z -= 0.01f;
		transform.localScale = Scale;
		if (transform.localScale.x < 0)
			ObjectRecycler.GODestroy(gameObject);
	}
}
