/*
 * Slides the minigame window to x 0 while Enter is set, dimming the scene through the
 * MinigameDarkness overlay. While Leave is set, it slides the window out to x 700 and lifts the
 * dimming, then removes the window. The continue button's collider is disabled at start and
 * enabled only when the slide-in finishes, so the button takes clicks only after arrival.
 */
using System;

[Serializable]
public class MinigameWindowScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Darkness;

	public DarknessScript DarknessScript;

	public MinigameContinueButtonScript MinigameContinueButton;

	public bool Enter;

	public bool Leave;

	public virtual void Start()
	{
		this.Darkness = UnityEngine.GameObject.Find("MinigameDarkness");
		this.DarknessScript = ((DarknessScript)this.Darkness.GetComponent("DarknessScript"));
		this.MinigameContinueButton.MyCollider.enabled = false;
	}

	public virtual void Update()
	{
		UnityEngine.Vector3 vector;
		UnityEngine.Vector3 vector2;
		UnityEngine.Vector3 vector3;
		if (this.Enter)
		{
			this.DarknessScript.Activate = true;
			vector = this.transform.localPosition;
			// Lerp by deltaTime * 10 closes about 17% of the gap per frame at 60 fps but never
			// reaches 0.
			vector.x = UnityEngine.Mathf.Lerp(this.transform.localPosition.x, 0, UnityEngine.Time.deltaTime * 10);
			this.transform.localPosition = vector;
			// Once x passes -1, it snaps to 0 and Enter clears, so this branch stops running.
			if (this.transform.localPosition.x > -1)
			{
				this.MinigameContinueButton.MyCollider.enabled = true;
				vector2 = this.transform.localPosition;
				vector2.x = 0;
				this.transform.localPosition = vector2;
				this.Enter = false;
			}
		}
		if (this.Leave)
		{
			this.DarknessScript.Activate = false;
			vector3 = this.transform.localPosition;
			vector3.x = UnityEngine.Mathf.Lerp(this.transform.localPosition.x, 700, UnityEngine.Time.deltaTime * 10);
			this.transform.localPosition = vector3;
			// The lerp toward 700 never quite arrives, so 699 serves as the finish line.
			if (this.transform.localPosition.x > 699)
			{
				ObjectRecycler.GODestroy(this.gameObject);
				this.Leave = false;
			}
		}
	}

	public virtual void Main()
	{
	}

	public MinigameWindowScript()
	{
	}
}
