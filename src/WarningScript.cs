/*
 * Draws the renderer fully opaque while Timer is above zero, counting it down each frame, and
 * fully transparent once it reaches zero.
 */
using UnityEngine;

[System.Serializable]
public class WarningScript : MonoBehaviour {

	public float Timer;

	public virtual void Update () {

		Color color = renderer.material.color;
		if (Timer <= 0) {
			color.a = 0;
			renderer.material.color = color;
		}
		else {
			color.a = 1;
			renderer.material.color = color;
			Timer -= Time.deltaTime;
		}
	}

	public virtual void Main () {

	}
}
