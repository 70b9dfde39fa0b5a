/*
 * Closes the level-up window. The button stays unclickable until the main camera is behind z -9
 * and the button sits within 0.1 of x 0. A click shows the store icon and counter, flags an EXP
 * update, slides the window away and destroys both reward objects.
 */
using System;
[Serializable]
public class LevelUpButtonScript : UnityEngine.MonoBehaviour
{
	public LevelUpWindowScript LevelUpWindow;
	public TextManagerScript TextManager;
	public SlideInScript Window;
	public UISprite NewInStoreIcon;
	public UnityEngine.GameObject TutorialWindow;
	public UnityEngine.Collider MyCollider;
	public UILabel ScaleLabel;

	public virtual void Start()
	{
		// The window is cached before being deactivated, because Find cannot locate it once it is
		// inactive.
		TutorialWindow = UnityEngine.GameObject.Find("TutorialWindow");
		if (TutorialWindow != null)
			TutorialWindow.SetActive(false);
		MyCollider.enabled = false;
	}

	public virtual void Update()
	{
		if (UnityEngine.Camera.main.transform.position.z < -9)
			if (transform.position.x < 0.1f)
				if (transform.position.x > -0.1f)
					MyCollider.enabled = true;
	}

	public virtual void OnClick()
	{
		NewInStoreIcon.enabled = true;
		TextManager.UpdateEXP = true;
		MyCollider.enabled = false;
		Window.SlideAway();
		ScaleLabel = (UILabel)UnityEngine.GameObject.Find("Counter").GetComponent(typeof(UILabel));
		ScaleLabel.enabled = true;
		ObjectRecycler.GODestroy(LevelUpWindow.Reward1Object);
		ObjectRecycler.GODestroy(LevelUpWindow.Reward2Object);
		LevelUpWindow.RewardsPlaced = 0;
		// Only on the sixth load is the cached tutorial window reopened.
		if (UnityEngine.PlayerPrefs.GetInt("LevelsLoaded") == 6 && TutorialWindow != null)
			TutorialWindow.SetActive(true);
	}
}
