/*
 * Handles the button that starts play. A tap plays a click and greys the button. Once MenuDomo is
 * above the button, it is sent downward and the camera target is moved to height 20. Triggers from
 * other colliders make the button stretch and then relax.
 */
using UnityEngine;

[System.Serializable]
public class TapPlay : MonoBehaviour {
	public GameObject MenuDomo;
	public GameObject LevelSelectButton;
	public GameObject CameraTarget;
	public bool Stretch;
	public bool Tapped;
	public AudioClip ClickSound;
	public void Start()
	{
		// This is an integer preference, so the clip volume comes from a whole-number stored
		// value.
		this.audio.volume = PlayerPrefs.GetInt("SFXVolume");
	}
	public void OnMouseDown()
	{
		Tapped = true;
		this.audio.PlayOneShot(ClickSound);
		// A half-grey tint marks the button as pressed.
		renderer.material.color = new Color(0.5f,0.5f,0.5f,1);
	}
	public void Update()
	{
		// If MenuDomo is not yet above the button, Tapped stays set and the launch waits for a
		// later frame. The flag is cleared after the launch so it fires once per tap.
		if(!(MenuDomo.transform.position.y <= transform.position.y) && Tapped == true)
		{
			Vector3 velocity = MenuDomo.rigidbody.velocity;
			velocity.y = -10;
			MenuDomo.rigidbody.velocity = velocity;
			Vector3 targetPosition = CameraTarget.transform.position;
			targetPosition.y = 20;
			CameraTarget.transform.position = targetPosition;
			((MenuDomoScript)MenuDomo.GetComponent(typeof(MenuDomoScript))).JumpUp = true;
			Tapped = false;
		}
		if(Stretch == true)
		{
			// At 2 units per second, z grows and x shrinks. Going from z=5 to just past 5.4 takes
			// about 0.2 seconds.
			if(transform.localScale.z < 5.5f)
			{
				Vector3 scale = transform.localScale;
				scale.z = transform.localScale.z + Time.deltaTime*2;
				transform.localScale = scale;
				scale = transform.localScale;
				scale.x = transform.localScale.x - Time.deltaTime*2;
				transform.localScale = scale;
			}
			if(transform.localScale.z > 5.4f)
			{
				Stretch = false;
			}
		}
		if(!Stretch)
		{
			// Once the stretch flag clears, the change is reversed until z is back to 5.
			if(!(transform.localScale.z <= 5))
			{
				Vector3 scale = transform.localScale;
				scale.z = transform.localScale.z - Time.deltaTime*2;
				transform.localScale = scale;
				scale = transform.localScale;
				scale.x = transform.localScale.x + Time.deltaTime*2;
				transform.localScale = scale;
			}
		}
	}
	public void OnTriggerEnter(Collider other)
	{
		Stretch = true;
	}
}
