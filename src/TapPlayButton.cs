/*
 * Handles the play button on the level-select screen. A tap only counts while MenuDomo is more
 * than 4 units above the button. After that, MenuDomo is pushed down and the camera target is set
 * to height 40 for a few frames, and then the tap is released.
 */
using UnityEngine;

[System.Serializable]
public class TapPlayButton : MonoBehaviour {
	public GameObject MenuDomo;
	public GameObject LoadingScreen;
	public GameObject CameraTarget;
	public GameObject LevelSelect;
	public bool Tapped;
	public int SwipeWait;
	public AudioClip ClickSound;
	public void Start()
	{
		this.audio.volume = PlayerPrefs.GetInt("SFXVolume");
	}
	public void OnMouseDown()
	{
		// The 4-unit margin ignores taps while MenuDomo is close to or below the button.
		if(!(MenuDomo.transform.position.y <= transform.position.y+4))
		{
			Tapped = true;
			this.audio.PlayOneShot(ClickSound);
		}
	}
	public void Update()
	{
		// Each frame this block runs, velocity, camera height and JumpUp are applied again, and
		// SwipeWait counts the frames.
		if(!(MenuDomo.transform.position.y <= transform.position.y) && Tapped == true)
		{
			Vector3 velocity = MenuDomo.rigidbody.velocity;
			velocity.y = -10;
			MenuDomo.rigidbody.velocity = velocity;
			Vector3 targetPosition = CameraTarget.transform.position;
			targetPosition.y = 40;
			CameraTarget.transform.position = targetPosition;
			((MenuDomoScript)MenuDomo.GetComponent(typeof(MenuDomoScript))).JumpUp = true;
			SwipeWait += 1;
			// On the sixth frame, SwipeWait reaches 6. One of these two branches then clears
			// Tapped, depending on the swiping state of LevelSelect.
			if(SwipeWait > 5 && ((SwipeScript)LevelSelect.GetComponent("SwipeScript")).Swiping == false)
			{
				((MenuDomoScript)MenuDomo.GetComponent(typeof(MenuDomoScript))).JumpUp = true;
				Tapped = false;
				SwipeWait = 0;
			}
			if(SwipeWait > 5 && ((SwipeScript)LevelSelect.GetComponent("SwipeScript")).Swiping == true)
			{
				Tapped = false;
				SwipeWait = 0;
			}
		}
	}
}
