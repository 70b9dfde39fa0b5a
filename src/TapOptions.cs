/*
 * Animates a tapped options icon and fades an options menu in and out, with Timer counting frames
 * from the tap. For 39 frames the icon rocks between Rotate -5 and 5. From frame 30 the menu is
 * shown and its alpha climbs. After frame 40, pressing any key fades it back out. Once the alpha
 * drops below 0.1, every field is reset so that another tap can start over.
 */
using UnityEngine;

[System.Serializable]
public class TapOptions : MonoBehaviour {
	public GameObject OptionsMenu;
	public bool SpinRight;
	public bool FadeOut;
	public bool Tapped;
	public float FadeIn;
	public int Rotate;
	public int Timer;
	public TapOptions()
	{
		SpinRight = true;
	}
	public void OnMouseDown()
	{
		Tapped = true;
	}
	public void Update()
	{
		// Rotate is added to the fixed tilt of 353 degrees, so every frame the icon's pose follows
		// the current rocking offset.
		transform.eulerAngles = new Vector3(353+Rotate,90,270);
		if(Tapped == true)
		{
			Timer += 1;
			if(Timer < 40)
			{
				if(SpinRight == true)
				{
					Rotate += 1;
				}
				if(!SpinRight)
				{
					Rotate -= 1;
				}
				// Starting from 0, Rotate climbs to 5 and flips, then falls to -5 and flips back,
				// which gives a back-and-forth wobble.
				if(Rotate == 5)
				{
					SpinRight = false;
				}
				if(Rotate == -5)
				{
					SpinRight = true;
				}
			}
		}
		// The alpha rises by 0.1 per frame over frames 30 to 39, so after ten frames it reaches
		// about 1.
		if(Timer >= 30 && Timer < 40)
		{
			OptionsMenu.SetActive(true);
			FadeIn += 0.1f;
			Color menuColor = OptionsMenu.renderer.material.color;
			menuColor.a = FadeIn;
			OptionsMenu.renderer.material.color = menuColor;
		}
		// Tapped stays true, so Timer keeps counting past 40, and this check stays live until the
		// reset.
		if(Timer > 40 && Input.anyKey)
		{
			FadeOut = true;
		}
		if(FadeOut == true)
		{
			FadeIn -= 0.1f;
			Color menuColor = OptionsMenu.renderer.material.color;
			menuColor.a = FadeIn;
			OptionsMenu.renderer.material.color = menuColor;
			Rotate = 0;
		}
		// The reset only happens after frame 40, once fade-out has driven the alpha below 0.1.
		if(Timer > 40 && FadeIn < 0.1f)
		{
			OptionsMenu.SetActive(false);
			SpinRight = true;
			FadeOut = false;
			Tapped = false;
			FadeIn = 0;
			Timer = 0;
		}
	}
}
