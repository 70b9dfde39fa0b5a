/*
 * Animates a results scale from a ResultsFoodSpawnerScript. Start sets the starting tilt and sizes
 * the gas gauge from the saved ratio of food spat to food goal; each Update then eases LeftFlap,
 * the gauge and the tilt toward the spawner's Percent. When Percent reaches 1 and the gauge is
 * nearly full, it runs a timed lever pull and spawns the minigame once; otherwise, once Timer
 * passes 1, it plays a straining animation and shows the results buttons when no food remains.
 */
using System;
using UnityEngine;

[Serializable]
public class ScaleScript : MonoBehaviour
{
	public GameObject Domo;

	public GameObject Lever;

	public GameObject Minigame;

	public GameObject MinigameWindow;

	public GameObject TheMinigameWindow;

	public GameObject Sweat;

	public GameObject GreenLight;

	public GameObject RedLight;

	public GameObject TextGroup;

	public HUDScript TextGroupScript;

	public GameObject ButtonGroup;

	public HUDScript ButtonGroupScript;

	public ResultsFoodSpawnerScript FoodSpawner;

	public GameObject Darkness;

	public DarknessScript TheDarknessScript;

	public GameObject Panel;

	public float LeverRotation;

	public float AnimTimer;

	public float Rotation;

	public float Gravity;

	public float Timer;

	public bool Spawned;

	public bool Debugging;

	public bool ButtonsRaised;

	private bool AudioPlayed;

	private bool LeverPulled;

	private bool CleanedUp;

	public AudioClip ScaleMoveSound;

	public AudioClip LeverPullSound;

	public Transform PivotPoint;

	public GameObject DomoPlatform;

	public GameObject LeftFlap;

	public GameObject GasPivot;

	/// <summary>
	/// Update eases Rotation toward 20 - Percent * 40, so the tilt goes from 20 at Percent 0,
	/// through 0 at 0.5, to -20 at 1.
	/// </summary>
	public ScaleScript()
	{
		LeverRotation = 15f;
		Rotation = 20f;
	}

	public virtual void Start()
	{
		audio.volume = PlayerPrefs.GetInt("SFXVolume");
		TheDarknessScript = (DarknessScript)Darkness.GetComponent(typeof(DarknessScript));
		float rotation = Rotation;
		Vector3 vector = transform.eulerAngles;
		vector.z = rotation;
		transform.eulerAngles = vector;
		GreenLight.SetActive(false);
		Sweat.SetActive(false);
		// Multiplying by 1f first makes this a float division: 30 spat against a goal of 60 gives
		// a gauge height of 0.5.
		float num2 = 1f * PlayerPrefs.GetInt("PreviousFoodSpat") / PlayerPrefs.GetInt("FoodGoal");
		Vector3 vector2 = GasPivot.transform.localScale;
		vector2.y = num2;
		GasPivot.transform.localScale = vector2;
	}

	public virtual void Update()
	{
		if (!Debugging)
		{
			DomoPlatform.transform.position = PivotPoint.transform.position;
			// The target width is 1 + 2.18 * Percent, so 1 at Percent 0 and 3.18 at Percent 1,
			// approached at a rate scaled by frame time.
			float num = Mathf.Lerp(LeftFlap.transform.localScale.z, 1 + 2.18f * FoodSpawner.Percent, Time.deltaTime * 1);
			Vector3 vector = LeftFlap.transform.localScale;
			vector.z = num;
			LeftFlap.transform.localScale = vector;
			if (FoodSpawner.Proceed && TheDarknessScript.Activate == false)
			{
				if (FoodSpawner.FoodSpat > 0)
				{
					float num3 = Mathf.Lerp(GasPivot.transform.localScale.y, FoodSpawner.Percent, Time.deltaTime * 10);
					Vector3 vector15 = GasPivot.transform.localScale;
					vector15.y = num3;
					GasPivot.transform.localScale = vector15;
				}
				// The tilt waits until nothing was eaten or Percent reaches 1, and then for a
				// further 1.5 seconds, because Timer only advances inside this branch.
				if (FoodSpawner.FoodEaten == 0 || !(FoodSpawner.Percent < 1))
				{
					Timer += Time.deltaTime;
					if (Timer > 1.5f)
					{
						Rotation = Mathf.Lerp(Rotation, 20 - FoodSpawner.Percent * 40, Time.deltaTime);
						float num4 = Rotation;
						Vector3 vector29 = transform.eulerAngles;
						vector29.z = num4;
						transform.eulerAngles = vector29;
						if (FoodSpawner.FoodSpat > 0 && AudioPlayed == false)
						{
							AudioPlayed = true;
							audio.PlayOneShot(ScaleMoveSound);
						}
					}
				}
			}
			// The gauge itself must also be above 0.99, so success waits for the gauge lerp above
			// to catch up with Percent.
			if (!(FoodSpawner.Percent < 1) && GasPivot.transform.localScale.y > 0.99f)
			{
				if (GreenLight.activeInHierarchy == false)
				{
					GreenLight.SetActive(true);
					RedLight.SetActive(false);
				}
				if (AnimTimer >= 1.8f)
				{
					Domo.animation.Play("domo_hang");
				}
				else
				{
					Domo.animation.Play("domo_pull");
					Sweat.SetActive(false);
				}
				// Timeline on AnimTimer: the pull animation plays until 1.8 s and then the hang
				// animation; between 1 and 1.5 s the lever sinks 0.25 units per second, about
				// 0.125 in all, with its sound played once; after 2 s the puck, window and
				// minigame spawn once.
				AnimTimer += Time.deltaTime;
				if (AnimTimer > 1 && AnimTimer < 1.5f)
				{
					if (LeverPulled == false)
					{
						LeverPulled = true;
						audio.PlayOneShot(LeverPullSound);
					}
					float y = Lever.transform.localPosition.y - Time.deltaTime * 0.25f;
					Vector3 vector49 = Lever.transform.localPosition;
					vector49.y = y;
					Lever.transform.localPosition = vector49;
				}
				if (AnimTimer > 2 && Spawned == false)
				{
					PlayerPrefs.SetInt("Pucks", PlayerPrefs.GetInt("Pucks") + 1);
					TheMinigameWindow = ObjectRecycler.GOInstantiate(MinigameWindow, transform.position, Quaternion.identity);
					TheMinigameWindow.transform.parent = Panel.transform;
					TheMinigameWindow.transform.localPosition = new Vector3(-700, 0, 0);
					TheMinigameWindow.transform.localScale = new Vector3(0.75f, 0.75f, 1);
					FoodSpawner.CounterLabel.enabled = false;
					ObjectRecycler.GOInstantiate(Minigame, new Vector3(0, -0.315f, -0.5f), Quaternion.identity);
					Spawned = true;
				}
			}
			else
			{
				// Timer only grows while FoodEaten is 0 or Percent is at least 1, so with food
				// eaten and Percent below 1 this branch stays idle.
				if (Timer > 1)
				{
					Domo.animation.Play("domo_try");
					Sweat.SetActive(true);
					if (FoodSpawner.FoodRemaining == 0 && FoodSpawner.Percent < 1 && ButtonsRaised == false)
					{
						ButtonsRaised = true;
						DeathScript deathScript = (DeathScript)Camera.main.GetComponent(typeof(DeathScript));
						deathScript.TheResultsButtonsGroup.SetActive(true);
					}
				}
			}
		}
		else
		{
			// Debugging skips everything above and pins the tilt at -20; the D key sets it, and
			// nothing here clears it.
			int num6 = -20;
			Vector3 vector72 = transform.eulerAngles;
			vector72.z = num6;
			transform.eulerAngles = vector72;
		}
		if (Input.GetKeyDown("d"))
		{
			Debugging = true;
		}
	}

	public virtual void GameOver()
	{
	}

	public virtual void Main()
	{
		// Start dereferences Darkness and the spawn step parents the window to Panel, so both must
		// be filled before those run.
		Darkness = GameObjectCache.Get("Darkness");
		Panel = GameObjectCache.Get("Panel");
	}
}
