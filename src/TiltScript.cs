using System;
using UnityEngine;

/// <summary>
/// Script for the "tilt" hint graphic that rocks back and forth and fades in and out while the Domo is in the air.
/// Attach this script to a prefab with a TiltGraphic sprite child
/// </summary>
[Serializable]
public class TiltScript : MonoBehaviour
{
	private GameObject Domo;
	public DomoScript TheDomoScript;
	
	public UISprite TiltGraphic;
	public GameObject Tilt;
	private float Timer = 12;
	public float Rotation;
	public bool Grow = true;
	
	private int cLevelAmount = 4;
	private int CurrentLevel;
	
	// Use this for initialization
	public virtual void Start ()
	{
		// The last Level_NN object found decides CurrentLevel; if none is found it stays 0 and the
		// key read is "LV0_LastHeight".
		for (int i = 1; i <= cLevelAmount; i++)
		{
			GameObject level;
			
			if (i < 10)
				level = GameObject.Find("Level_0" + i);
			else
				level = GameObject.Find("Level_" + i);
			
			if (level != null)
				CurrentLevel = i;
		}
		
		// A player who has already passed height 100 on this level gets no hint.
		if ((PlayerPrefs.GetInt ("LV" + CurrentLevel + "_LastHeight")) > 100) {
			ObjectRecycler.GODestroy (gameObject);
		} else {
			
			Color color = TiltGraphic.color;
			color.a = 0;
			TiltGraphic.color = color;
		}
		
		// This still runs after GODestroy, so Domo must be set here too.
		TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// The hint only animates while the Domo is above y = 10.
		if (! (Domo.transform.position.y <= 10)) {
			Timer -= Time.deltaTime;
			if (! (Timer >= 110)) {
				if (Grow) {
					Rotation += Time.deltaTime;					
					if (!(Rotation <= 0.5)) {
						Grow = false;
					}
				} else {
					Rotation -= Time.deltaTime;					
					if (!(Rotation >= -0.5)) {
						Grow = true;
					}
				}				
				// This is the second decrement this frame, so the timer runs at twice real time
				// while airborne.
				Timer -= Time.deltaTime;
				if (! (Timer >= 1)) {
					Color fadeColor = TiltGraphic.color;
					// The alpha follows the timer from 1 down to 0; the object is removed once the
					// timer goes negative.
					fadeColor.a = Timer;
					TiltGraphic.color = fadeColor;
					if (!(Timer >= 0)) {
						ObjectRecycler.GODestroy (gameObject);
					}
				} else {
					Color fadeColor = TiltGraphic.color;
					fadeColor.a = TiltGraphic.color.a + Time.deltaTime;
					TiltGraphic.color = fadeColor;
				}				
				Vector3 angles = transform.localEulerAngles;
				// Rotation swings between about -0.5 and 0.5, giving up to 50 degrees per second
				// of rock.
				angles.z = transform.localEulerAngles.z + Rotation * 100 * Time.deltaTime;
				transform.localEulerAngles = angles;
			}
		}
		if (TheDomoScript.GameOver) {
			ObjectRecycler.GODestroy(gameObject);
		}
	}
	
	
	public virtual void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
	
	
}
