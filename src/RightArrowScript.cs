using System;


/// <summary>
/// Moves the level selector one step to the right, at most once per 0.5 seconds.
/// </summary>
[Serializable]
public class RightArrowScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject LevelSelect;

	public SwipeScript TheLevelSelectScript;

	public float LastTouch;

	public bool Ready = true;

	public UnityEngine.AudioClip ClickSound;

	public virtual void Start()
	{
		((UnityEngine.Component)this).audio.volume = UnityEngine.PlayerPrefs.GetInt("SFXVolume");
		TheLevelSelectScript = (SwipeScript)LevelSelect.GetComponent(typeof(SwipeScript));
	}

	public virtual void OnMouseDown()
	{
		if (Ready == true)
		{
			// No upper bound here; it depends on SwipeScript to clamp LevelSelected.
			TheLevelSelectScript.LevelSelected = TheLevelSelectScript.LevelSelected + 1;
			float num;
			LastTouch = (num = UnityEngine.Time.time);
			bool num2;
			Ready = (num2 = false);
			((UnityEngine.Component)this).renderer.material.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 1f);
			((UnityEngine.Component)this).audio.PlayOneShot(ClickSound);
		}
	}

	public virtual void Update()
	{
		// Time.time runs with timeScale, so the cooldown is measured in game time.
		if (UnityEngine.Time.time > LastTouch + 0.5f)
		{
			bool num2;
			Ready = (num2 = true);
			((UnityEngine.Component)this).renderer.material.color = new UnityEngine.Color(1f, 1f, 1f, 1f);
		}
	}

	public virtual void Main()
	{
	}
}
