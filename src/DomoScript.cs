/*
 * Controls the player character over one run: the launch, bounces off clouds, steering by keys,
 * touch or tilt, timed costume power-ups, pickups and the dying and game-over sequence. Awake
 * initializes GameObjectCache, Main fetches scene objects from it, and Start then reads components
 * and saved PlayerPrefs values from those objects, so Main has to run between Awake and Start.
 * OnTriggerEnter reacts to tagged objects by setting timers and counters, and FixedUpdate counts
 * those timers down and drives animation, physics and the end of the run from them. FartMeter is
 * the shared fuel: food raises it, landings, hits, double jumps and time lower it, and dropping
 * below zero while not invincible sets Health to zero.
 */
using UnityEngine;
using System;
using System.Runtime;

[System.Serializable]
public class DomoScript : MonoBehaviour {
	/// <summary>
	/// Assigned in GenerateFoodList from the scene object named TextData; its FoodWeight array
	/// supplies FoodValue entries 1 to 34.
	/// </summary>
	public TextDataScript TextData;

	/// <summary>
	/// Set to 50 by a hazard hit. FixedUpdate subtracts Time.deltaTime and truncates to int, so
	/// with a step below one second it drops by one per step: 50 minus 0.02 gives 49.98, stored as
	/// 49. Injured clears once it reaches zero.
	/// </summary>
	public int InjuryTimer;
	/// <summary>
	/// FixedUpdate starts the dying sequence when this is 0 and NEVERDIE is false. Running out of
	/// fuel, falling below the camera with no saver boosts, and the d key each set it to 0.
	/// </summary>
	public int Health = 1;
	/// <summary>
	/// When true, FixedUpdate writes the raw tilt times 100 into the diamond label and enlarges
	/// that label.
	/// </summary>
	bool DebugTilt;
	/// <summary>
	/// Last accelerometer x reading under tilt control; only the DebugTilt display reads it.
	/// </summary>
	float TiltInput;

	#region GameObject References

	/// <summary>
	/// Child model whose Animation component plays the domo_* clips that FixedUpdate picks each
	/// step.
	/// </summary>
	public GameObject	DomoModel;
	/// <summary>
	/// Fetched in Main; Start reads its SmoothFollow, DeathScript and Camera components, and the
	/// camera aspect decides ScreenLimit.
	/// </summary>
	GameObject			MainCamera;
	DeathScript			TheDeathScript;
	SmoothFollow		TheSmoothFollowScript;
	/// <summary>
	/// Used once HeadStart ends, to place an empty cloud and move the spawner's LastCloudPosition
	/// past it.
	/// </summary>
	GameObject			CloudSpawnerObject;
	CloudSpawnerScript	CloudSpawner;
	/// <summary>
	/// Overlay whose material alpha fades in toward 0.5 while a power-up freezes the player and
	/// fades back out afterwards.
	/// </summary>
	GameObject			Black;

	GameObject	GemCounter;
	UILabel		GemLabel;

	GameObject	DiamondCounter;
	UILabel		DiamondLabel;

	GameObject	FoodName;
	UILabel		FoodNameLabel;

	/// <summary>
	/// Looked up by name in Main. When it is null at Start, a new FoodManager object is created
	/// instead.
	/// </summary>
	public GameObject		FoodGO;
	public FoodManager	FoodManagerScript;

	GameObject	WeightDisplay;
	UILabel		WeightDisplayLabel;

	GameObject			FoodDisplay;
	FoodDisplayScript	TheFoodDisplayScript;

	/// <summary>
	/// The FartMeterScript on this object gets Grow set to true whenever the meter is raised or
	/// spent here.
	/// </summary>
	GameObject			TheFartMeter;
	FartMeterScript		TheFartMeterScript;

	public GameObject	BoostGroup;
	public GameObject	JumpButton;

	GameObject			Value;
	ValueScript			TheValueScript;
	
	/// <summary>
	/// Shown with Display true when the player falls below the camera and saver boosts remain.
	/// </summary>
	GameObject			FartSaver;
	FartSaverScript		TheFartSaverScript;
	#endregion

	#region Particle Systems

	/// <summary>
	/// AteFood restarts this script's spawning by setting SpawnNoms and zeroing Spawned and Timer.
	/// </summary>
	public NomNomNomScript NomNomNom;
	/// <summary>
	/// Grows by 10 units per second up to 4 during a power-up freeze and shrinks back to 0
	/// afterwards.
	/// </summary>
	public UISprite CostumeChangeStarburst;
	public UISprite CostumeChangeRight;
	public UISprite CostumeChangeLeft;
	/// <summary>
	/// Title sprite for the active costume; its sprite, scale and height are set while PowerUpTimer
	/// is above zero and put back to defaults when it is zero.
	/// </summary>
	public UISprite CostumeName;

	public GameObject CostumeChangeEffect2;
	public GameObject CostumeChangeEffect;
	public GameObject LetterCollectEffect;
	public GameObject BigParticleEffect;
	public GameObject CostumeChangeGlow;

	/// <summary>
	/// Activated by a double jump and deactivated on the first step the player moves downward
	/// again.
	/// </summary>
	public GameObject DoubleJumpRainbow;
	public GameObject DoubleJumpFart;
	public GameObject PickUpSparkle;

	public GameObject MagnetEffect;
	/// <summary>
	/// Holds the sweat instance spawned in the nervous phase of dying; it is destroyed when the
	/// fall begins.
	/// </summary>
	public GameObject SweatObject;

	public GameObject DamageGems;
	public GameObject ScoreBurst;

	public GameObject DustCloud;
	public GameObject Explosion;
	public GameObject Fragments;
	public GameObject HitEffect;
	public GameObject CleanUp;
	public GameObject Sweat;
	public GameObject Fart;
	public GameObject FloatingNumber;
	#endregion

	#region Costume Items

	/// <summary>
	/// Suit pieces whose renderers are switched on and off by the matching costume timers in
	/// FixedUpdate and all switched off at game over.
	/// </summary>
	public GameObject MagnetSuitGlasses;
	public GameObject SpaceSuitGlasses;

	public GameObject MagnetSuit;
	public GameObject SpringSuit;
	public GameObject SpaceSuit;
	public GameObject ChefSuit;

	/// <summary>
	/// Start enables Hat for skin 21 and Superhero for skin 22.
	/// </summary>
	public Renderer Superhero;
	public Renderer Hat;
	public GameObject Frankenstein;
	public GameObject MummyAccessories;
	public GameObject VampireAccessories;
	public GameObject DevilAccessories;

	/// <summary>
	/// Spiral effects spawned at pickup and parented to this transform so they follow the player.
	/// </summary>
	public GameObject SpiralMagnetSuit;
	public GameObject SpiralSpringSuit;
	public GameObject SpiralSpaceSuit;
	public GameObject SpiralChefSuit;
	public GameObject SpiralMushroomSuit;
	#endregion

	/// <summary>
	/// Overwritten in Start with this object's collider and disabled during the nervous phase of
	/// dying.
	/// </summary>
	public Collider MyCollider;
	public ParticleSystem NomCrumbs;

	#region Sound Effects

	public AudioClip DoubleJumpFartSound;
	public AudioClip SpringBounceSound;
	public AudioClip GoalReachedSound;
	public AudioClip SpaceSuitSound;
	public AudioClip GameOverSound;
	public AudioClip MegaFartSound;
	public AudioClip DiamondSound;
	public AudioClip FallingSound;
	public AudioClip MagnetSound;
	public AudioClip SpringSound;
	public AudioClip ChefSound;
	public AudioClip FartSound;
	public AudioClip LandSound;
	public AudioClip PainSound;
	public AudioClip EatSound;

	public AudioClip CoinSound1;
	public AudioClip CoinSound2;
	public AudioClip CoinSound3;
	public AudioClip CoinSound4;
	public AudioClip CoinSound5;
	public AudioClip CoinSound6;
	public AudioClip CoinSound7;
	public AudioClip CoinSound8;
	public AudioClip CoinSound9;

	public AudioClip Voice_D;
	public AudioClip Voice_O;
	public AudioClip Voice_M;
    /// <summary>
    /// Loads a named asset from a Resources folder; a missing asset yields null.
    /// </summary>
    public virtual AudioClip setupAudioClip (string name) { return (AudioClip)Resources.Load(name); }

    /// <summary>
    /// Only CoinSound1 is loaded here; the other clip fields keep whatever they were given.
    /// </summary>
    public virtual void setupAudioClips () {
        CoinSound1 = setupAudioClip ("CoinSound1");
    }			
		

	#endregion

	#region Timing

	/// <summary>
	/// Steering by keys and tilt is ignored while this is above zero. The first launch sets it to
	/// 2, and Countdown lowers it by one each second, so steering unlocks about two seconds after
	/// launch.
	/// </summary>
	public float LaunchControlTimeout = 3;
	/// <summary>
	/// Counted down by 10 per second, so 10 is about one second and 200 about twenty. While above
	/// zero, the fuel drain, cloud landing cost and hazard damage are skipped.
	/// </summary>
	public float InvincibilityTimer;
	public float FartSaverTimer;
	public float SpaceSuitTimer;
	public float CostumeTimer;
	/// <summary>
	/// Length of the frozen pose after a costume pickup: 25 units at 10 per second is 2.5 seconds
	/// with gravity off and velocity zeroed.
	/// </summary>
	public float PowerUpTimer;
	/// <summary>
	/// Set to reboundTime on a cloud landing; FixedUpdate uses it to dip, rise and then launch the
	/// player.
	/// </summary>
	public float BounceTimer;
	/// <summary>
	/// Set to 3 on each food, so the eat animation holds for about 0.3 seconds.
	/// </summary>
	public float EatingTimer;
	public float LaunchTimer;
	public float MagnetTimer;
	/// <summary>
	/// Horizontal wrap edge: 3.75 for a 0.5625 aspect camera and 4.75 for any other aspect.
	/// </summary>
	public float ScreenLimit;
	public float SpringTimer;
	public float GiantTimer;
	public float ChefTimer;
	public float FallTimer;
	/// <summary>
	/// Fuel value. It drains by 1.25 per second when not invincible, above 320 it triggers a mega
	/// fart and resets to 160, and below zero it kills the run.
	/// </summary>
	public float FartMeter;
	public float FoodTimer;
	/// <summary>
	/// SizeLimit is BaseSize times 2.875 while the giant suit is active; BaseSize is the x scale
	/// read in Start.
	/// </summary>
	public float SizeLimit;
	public float BaseSize;

	#endregion

	#region Statistics

	public int CostumesCollected;
	public int DiamondsCollected;
	public int FormationsCleared;
	public int PucksCollected;

	public int GemsCollected;
	public int LastFoodEaten;
	public int DomoSpelled;
	public int FoodEaten;
	/// <summary>
	/// FoodValue entry of the last food eaten; AteFood adds it to both FartMeter and EXP.
	/// </summary>
	public int LastValue;
	/// <summary>
	/// Highest y reached, truncated to int. Falling more than 6 units below it triggers the
	/// off-camera handling in FixedUpdate, and SaveHeight stores it.
	/// </summary>
	public int MaxHeight;
	public int Penalty;
	public int Weight;
	/// <summary>
	/// Extra upward impulse added to each cloud bounce. It is reset to 0 every step without a
	/// power-up freeze, and the active suit block later in the same step sets it again, so it only
	/// holds a value while a suit is on.
	/// </summary>
	public int Boost;
	/// <summary>
	/// Steps 1 to 9 through the coin sounds on gem pickups and wraps back to 1.
	/// </summary>
	public int Pitch = 1;
	public int EXP;

	public bool DoubleGems;
	public bool TripleGems;
	public bool DoubleDiamonds;

	/// <summary>
	/// Read from PlayerPrefs in Start; a missing key gives 0, which each suit block treats as its
	/// lowest tier.
	/// </summary>
	public int MagnetLevel;
	public int SpringLevel;
	public int GiantLevel;
	public int SpaceLevel;
	public int ChefLevel;
	
	/// <summary>
	/// Adds 2150 of upward force at launch and keeps platforms disabled until the player passes y
	/// 185.
	/// </summary>
	public bool HeadStart;
	public bool DisablePlatforms = true;

	#endregion

	#region State Booleans

	bool BottomCollision;
	public bool TapControls;
	public bool TapRight;
	public bool TapLeft;

	/// <summary>
	/// Cleared by a double jump and set again by a cloud bounce or, in the space suit, by any
	/// downward motion.
	/// </summary>
	bool CanDoubleJump = true;
	bool CleanedUp;
	bool Jumping;
	bool HitBird;
	bool Injured;

	/// <summary>
	/// Set to true once CostumeTimer runs out.
	/// </summary>
	public bool CostumeOver = true;
	public bool OffCamera;
	public bool StartGame;
	public bool GameOver;
	public bool Sweating;
	/// <summary>
	/// Set from outside this file; FixedUpdate applies the launch once and clears it in the same
	/// step.
	/// </summary>
	public bool Launch;
	public bool Dying;
	/// <summary>
	/// Cleared every step the player is not below the fall threshold, so it only matters while
	/// still falling.
	/// </summary>
	public bool Saved;
	/// <summary>
	/// Set after one second of the nervous phase; the next step drops the character and ends
	/// StartGame.
	/// </summary>
	public bool Fall;

	/// <summary>
	/// Makes every cloud bounce an impulse of 100 with no fart sound.
	/// </summary>
	public bool DEBUGMODE;
	public bool NEVERDIE;

	public float RunStartTime;
	public float RunDuration;

    /// <summary>
    /// -1 means no cause yet. FixedUpdate stores Cause.GAS when fuel runs out and Cause.FELL on a
    /// fall if nothing was stored.
    /// </summary>
    public int CauseOfDeath = -1;
    public int JumpAmount;
    /// <summary>
    /// Reset to -32767 at launch, so the first bounce's height always replaces it.
    /// </summary>
    public float BestJumpHeight;
    public float LastJumpAltitude;

	#endregion

	#region FoodList
	/// <summary>
	/// Entries 1 to 34 are filled by GenerateFoodList, so the array needs at least 35 slots; entry
	/// 0 is never written here.
	/// </summary>
	public int[] FoodValue;
	/// <summary>
	/// Ids of unlocked foods packed from index 0 by GenerateFoodList, with FoodListLength giving
	/// how many are in use.
	/// </summary>
	public int[] FoodList;
	public int FoodListLength;
	#endregion

	#region Skins
	/// <summary>
	/// Start picks one of these by the DomoSkin preference.
	/// </summary>
	public Texture NormalDomo;
	public Texture SkeletonDomo;
	public Texture PinkDomo;
	public Texture GreenDomo;
	public Texture BlueDomo;
	public Texture LeopardDomo;
	public Texture ArgyleDomo;
	public Texture EggplantDomo;
	public Texture FlagDomo;
	public Texture HeadphonesDomo;
	public Texture LuchaDomo;
	public Texture NerdDomo;
	public Texture PirateDomo;
	public Texture PromDomo;
	public Texture RoboDomo;
	public Texture StrawberryDomo;
	public Texture TuxDomo;
	public Texture UnionDomo;
	public Texture WatermelonDomo;
	public Texture WorkoutDomo;
	public Texture UncleDomo;
	public Texture GhostDomo;
	#endregion
	public Renderer MyRenderer;
	public float target = 0;

	/// <summary>
	/// Fetched in Main; Start hides the fart meter and score HUD until the first launch shows them
	/// again.
	/// </summary>
	public GameObject FartMeter_HUD;
	public GameObject Score_HUD;
	public GameObject Food_HUD;
	public GameObject Pause_HUD;
	public GameObject Food_Items_Display;

	/// <summary>
	/// Added to y at the end of every FixedUpdate, in or out of a run.
	/// </summary>
	public float DebugSpeed;

	/// <summary>
	/// Must run before Main, since Main reads every scene object through GameObjectCache.
	/// </summary>
	public virtual void Awake () {
		GameObjectCache.Initialize();
	}

	/// <summary>
	/// Depends on Main having filled the GameObject fields, since it reads components from
	/// DiamondCounter, GemCounter, CloudSpawnerObject, MainCamera, TheFartMeter, FartSaver and
	/// Value.
	/// </summary>
	public virtual void Start () {
		EXP = PlayerPrefs.GetInt("CurrentEXP");

		// The preference is an int, so a stored 0 mutes and 1 gives full volume.
		audio.volume = PlayerPrefs.GetInt("SFXVolume");
		MyCollider = (Collider)GetComponent(typeof(Collider));
		DiamondLabel = (UILabel)DiamondCounter.GetComponent(typeof(UILabel));
		GemLabel = (UILabel)GemCounter.GetComponent(typeof(UILabel));

		CostumeName.enabled = false;
		CostumeChangeLeft.enabled = false;
		CostumeChangeRight.enabled = false;

		CloudSpawner = (CloudSpawnerScript)CloudSpawnerObject.GetComponent(typeof(CloudSpawnerScript));

		TheSmoothFollowScript = (SmoothFollow)MainCamera.GetComponent(typeof(SmoothFollow));
		TheFartMeterScript = (FartMeterScript)TheFartMeter.GetComponent(typeof(FartMeterScript));
		TheFartSaverScript = (FartSaverScript)FartSaver.GetComponent(typeof(FartSaverScript));
		TheDeathScript = (DeathScript)MainCamera.GetComponent(typeof(DeathScript));
		TheValueScript = (ValueScript)Value.GetComponent(typeof(ValueScript));
		
		FartMeter_HUD.SetActive(false);
		Score_HUD.SetActive(false);

		// Without a FoodManager object, one is created and tagged Respawn; the existing one
		// otherwise has its eaten count reset to 0 for the new run.
		if (FoodGO == null) {
			var foodmanagergo = new GameObject ("FoodManager");
			foodmanagergo.tag = "Respawn";
			foodmanagergo.AddComponent (typeof (FoodManager));
			FoodManagerScript = (FoodManager)foodmanagergo.GetComponent (typeof(FoodManager));
			if (FoodManagerScript == null) print (" Shucks");
		}
		else {
			FoodManagerScript = (FoodManager)FoodGO.GetComponent (typeof(FoodManager));
			FoodManagerScript.SetFoodEaten (0);
		}    		

		// Suit levels and the eaten counts in GenerateFoodList come from PlayerPrefs; missing keys
		// read as 0.
		MagnetLevel = PlayerPrefs.GetInt("MagnetSuitLevel");
		SpringLevel = PlayerPrefs.GetInt("SpringSuitLevel");
		GiantLevel = PlayerPrefs.GetInt("GiantSuitLevel");
		SpaceLevel = PlayerPrefs.GetInt("AstronautSuitLevel");
		ChefLevel = PlayerPrefs.GetInt("ChefSuitLevel");
		BaseSize = transform.localScale.x;

		// Every accessory set is switched off first, so that only the skin chosen below shows its
		// extras.
		Frankenstein.SetActive(false);
		MummyAccessories.SetActive(false);
		VampireAccessories.SetActive(false);
		DevilAccessories.SetActive(false);
		MyRenderer.enabled = true;

        // Saved tilt settings replace the field defaults; with no saved value, the ramp step is
        // 0.25 and the scale 90.
        tilt_degrees = PlayerPrefs.GetFloat("Control_Tilt_Degrees", 0.25f);
        tilt_scalar = PlayerPrefs.GetFloat("Control_Tilt_Scalar", 90);

		// A skin value below 2, including a missing key, gives the normal texture. Skin 23 hides
		// the body renderer and shows Frankenstein instead, and values above 27 leave the
		// material's texture unchanged.
		if (PlayerPrefs.GetInt("DomoSkin") < 2)
			MyRenderer.material.mainTexture = NormalDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 2)
			MyRenderer.material.mainTexture = SkeletonDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 3)
			MyRenderer.material.mainTexture = PinkDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 4)
			MyRenderer.material.mainTexture = GreenDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 5)
			MyRenderer.material.mainTexture = BlueDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 6)
			MyRenderer.material.mainTexture = LeopardDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 7)
			MyRenderer.material.mainTexture = ArgyleDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 8)
			MyRenderer.material.mainTexture = EggplantDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 9)
			MyRenderer.material.mainTexture = FlagDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 10)
			MyRenderer.material.mainTexture = HeadphonesDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 11)
			MyRenderer.material.mainTexture = LuchaDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 12)
			MyRenderer.material.mainTexture = NerdDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 13)
			MyRenderer.material.mainTexture = PirateDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 14)
			MyRenderer.material.mainTexture = PromDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 15)
			MyRenderer.material.mainTexture = RoboDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 16)
			MyRenderer.material.mainTexture = StrawberryDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 17)
			MyRenderer.material.mainTexture = TuxDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 18)
			MyRenderer.material.mainTexture = UnionDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 19)
			MyRenderer.material.mainTexture = WatermelonDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 20)
			MyRenderer.material.mainTexture = WorkoutDomo;
		else if (PlayerPrefs.GetInt("DomoSkin") == 21) {
			MyRenderer.material.mainTexture = UncleDomo;
			Hat.enabled = true;
		}
		else if (PlayerPrefs.GetInt("DomoSkin") == 22) {
			MyRenderer.material.mainTexture = NormalDomo;
			Superhero.enabled = true;
		}
		else if (PlayerPrefs.GetInt("DomoSkin") == 23) {
			MyRenderer.enabled = false;
			Frankenstein.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("DomoSkin") == 24) {
			MyRenderer.material.mainTexture = NormalDomo;
			MummyAccessories.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("DomoSkin") == 25) {
			MyRenderer.material.mainTexture = NormalDomo;
			VampireAccessories.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("DomoSkin") == 26) {
			MyRenderer.material.mainTexture = NormalDomo;
			DevilAccessories.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("DomoSkin") == 27) {
			MyRenderer.material.mainTexture = GhostDomo;
		}

		// Run after the preferences above, since the food list is built from PlayerPrefs counts.
		GenerateFoodList ();

		// An exact match on 0.5625 (a 9:16 portrait screen such as 1080 by 1920) selects the
		// narrower wrap edge.
		if (MainCamera.GetComponent<Camera>().aspect == 0.5625f) {
			ScreenLimit = 3.75f;
		}
		else {
			ScreenLimit = 4.75f;
		}
	}

	/// <summary>
	/// Tilt steering used when ControlScheme is 1. The target force is tilt times tilt_scalar times
	/// the absolute tilt, so the response grows with the square of the tilt but keeps its sign, and
	/// current_force ramps toward that target by tilt_degrees per call instead of jumping.
	/// </summary>
	public virtual void TiltControls_B () {
		float tilt = Input.acceleration.x;
		float scale = tilt_scalar;
		float abs = Mathf.Abs(tilt);
		float force;

        // Steering is ignored during a bounce, a power-up freeze or the launch lock.
        if (BounceTimer == 0 && PowerUpTimer == 0 && LaunchControlTimeout <= 0) {
    		// Example: tilt 0.5 with scale 90 gives 0.5 × 90 × 0.5 = 22.5, well under the 240 cap.
    		force = (tilt * (scale * abs));
    		if (force > force_cap)
                force = force_cap;
            else if (force < -1 * force_cap)
                force = -1 * force_cap;

            // Tilting further in the same direction ramps up by tilt_degrees, while a target below
            // the current value snaps down to it at once. After a reversal, the ramp passes
            // through zero gradually, and a level device (target exactly 0) stops at once.
            if (force > 0) {
                current_force += tilt_degrees;
                if (current_force > force)
                    current_force = force;
            } else if (force < 0) {
                current_force -= tilt_degrees;
                if (current_force < force)
                    current_force = force;
            } else
                current_force = 0;
            
            // The ramped value replaces x velocity outright; FixedUpdate later clamps it to ±5.
            var vel = rigidbody.velocity;
            vel.x = current_force;
            rigidbody.velocity = vel;
        }
    }
	

	/// <summary>
	/// Moves the body directly by tilt × 40 × |tilt| units per second and also pushes it with tilt
	/// × 10 × |tilt|; tilt 0.5 gives 10 units per second and a force of 2.5.
	/// </summary>
	public virtual void TiltControls_Position () {
        float tilt = Input.acceleration.x;
        int scale = 40;
        float abs = Mathf.Abs(tilt);
        float force = (tilt * (10 * abs));

		if (BounceTimer == 0 && PowerUpTimer == 0 && LaunchControlTimeout <= 0) {
			Vector3 movement = new Vector3(tilt * (scale * abs), 0, 0);
			rigidbody.MovePosition(rigidbody.position + movement * Time.deltaTime);
			rigidbody.AddForce(force, 0, 0);
		}
	}

	public virtual void FixedUpdate () {
		// A pending launch is applied once. The first one of a run also starts the two-second
		// steering lock, the camera follow and the HUD; a later one only adds a stronger upward
		// push.
		if (Launch == true) {
			if (!StartGame) {
				rigidbody.AddForce(0, 1000, 0);
				LaunchControlTimeout = 2;
				// Countdown is first called after one second and then every second, lowering
				// LaunchControlTimeout from 2 to 0.
				InvokeRepeating ("Countdown", 1, 1);
                TheSmoothFollowScript.enabled = true;

                FartMeter_HUD.SetActive(true);
                Score_HUD.SetActive(true);
            }  else {
                rigidbody.AddForce(0, 1500, 0);
            }

			// HeadStart stacks its force on top of the normal launch force.
			if (HeadStart == true) {
                rigidbody.AddForce(0, 2150, 0);
				DisablePlatforms = true;
			}

			Launch = false;
			StartGame = true;
			// Gives about one second of invincibility and clears any cause of death from an
			// earlier run.
			InvincibilityTimer = 10;
            CauseOfDeath = -1;

			audio.PlayOneShot (MegaFartSound);
			ObjectRecycler.GOInstantiate(Fart, new Vector3(transform.position.x, transform.position.y - 0.5f, transform.position.z), Quaternion.identity);		

			RunStartTime = Time.time;
			RunDuration = 0;

            JumpAmount = 0;
            // Jump statistics restart here; FixedUpdate updates them on each cloud bounce.
            BestJumpHeight = -32767;
            LastJumpAltitude = transform.position.y;
		}

		// Once a head start carries the player past y 185, an empty cloud is placed at 198 and the
		// spawner resumes from 200, so normal platforms start above the player.
		if (HeadStart == true) {
			if (transform.position.y > 185) {
				ObjectRecycler.GOInstantiate(CloudSpawner.EmptyCloud, new Vector3(0, 198, 0), transform.rotation);
				CloudSpawner.LastCloudPosition = 200;
				DisablePlatforms = false;
				HeadStart = false;
			}
		}

		if (StartGame == true && GameOver == false) {
			// Animation priority: injury overrides everything; otherwise rising plays the jump
			// clip (or double jump clip after one), falling plays the fall clip or, once Fall is
			// set, the dead clip.
			if (Injured == true) 
				DomoModel.animation.CrossFade("domo_butthurt");
			else {
				if (BounceTimer == 0 && PowerUpTimer == 0) {
					if (LaunchTimer > 0 || rigidbody.velocity.y > 0) {
						if (CanDoubleJump == true)
							DomoModel.animation.CrossFade("domo_jump");
						else
							DomoModel.animation.CrossFade("domo_doublejump");
					}
					else {
                        if (!Fall)
                            DomoModel.animation.CrossFade("domo_fall");
                        else
                            DomoModel.animation.CrossFade("domo_dead");
					}
				}

				// The squat and pose clips replace the motion clips chosen above during a bounce
				// or a power-up freeze, and eating overrides both motion clips.
				if (BounceTimer > 0 && PowerUpTimer == 0) {
					DomoModel.animation.CrossFade ("domo_squat", 0.1f);
				}

				if (PowerUpTimer > 0) {
					DomoModel.animation.CrossFade ("domo_pose", 0.1f);
					rigidbody.useGravity = false;
				}

				if (Injured == false && EatingTimer > 0 && PowerUpTimer == 0) {
					DomoModel.animation.Play ("domo_eat");
				}
			}

			// Keyboard steering adds a force of 10 per step; the lean animation plays only when
			// not injured or eating.
			if (BounceTimer == 0 && PowerUpTimer == 0 && Input.GetKey ("right") && LaunchControlTimeout <= 0) {
				rigidbody.AddForce(10, 0, 0);
				if (Injured == false && EatingTimer == 0) {
					if (CanDoubleJump == true)
						DomoModel.animation.CrossFade("domo_right");
					else
					DomoModel.animation.CrossFade("domo_doublejump");
				}
			}

			if (BounceTimer == 0 && PowerUpTimer == 0 && Input.GetKey ("left") && LaunchControlTimeout <= 0) {
				rigidbody.AddForce(-10, 0, 0);
				if (Injured == false && EatingTimer == 0) {
					if (CanDoubleJump == true)
						DomoModel.animation.CrossFade("domo_left");
					else
					DomoModel.animation.CrossFade("domo_doublejump");
				}
			}

			// ControlScheme 1 selects tilt steering, and any other value selects touch steering.
			if (PlayerPrefs.GetInt("ControlScheme") == 1) 
			{
                TiltInput = Input.acceleration.x;
                TiltControls_B();

				// The lean animation needs a tilt past ±0.1, so small shakes keep the current
				// clip.
				if (Injured == false && BounceTimer == 0 && PowerUpTimer == 0 && EatingTimer == 0) {
					if ( Input.acceleration.x < -0.1f) {
						if (CanDoubleJump == true)
							DomoModel.animation.CrossFade("domo_left");
						else
						DomoModel.animation.CrossFade("domo_doublejump");
					}
				}

				if (Injured == false && BounceTimer == 0 && PowerUpTimer == 0 && EatingTimer == 0) {
					if (Input.acceleration.x > 0.1f) {
						if (CanDoubleJump == true)
							DomoModel.animation.CrossFade("domo_right");
					else
					DomoModel.animation.CrossFade("domo_doublejump");
					}
				}			
			}	else {
				// A touch held on the right half of the screen steers right, on the left half left.
				TapRight = Input.GetMouseButton(0) && Input.mousePosition.x > Screen.width / 2;
				// A touch exactly on the middle column sets neither side.
				TapLeft = Input.GetMouseButton(0) && Input.mousePosition.x < Screen.width / 2;
				
				if (BounceTimer == 0 && PowerUpTimer == 0 && TapRight == true) {
					rigidbody.AddForce(10, 0, 0);
					if (Injured == false && EatingTimer == 0) {
						if (CanDoubleJump == true)
							DomoModel.animation.CrossFade("domo_right");
						else
						DomoModel.animation.CrossFade("domo_doublejump");
					}
				}
				
				if (BounceTimer == 0 && PowerUpTimer == 0 && TapLeft == true) {
					rigidbody.AddForce(-10, 0, 0);
					if (Injured == false && EatingTimer == 0) {
						if (CanDoubleJump == true)
							DomoModel.animation.CrossFade("domo_left");
						else
						DomoModel.animation.CrossFade("domo_doublejump");
					}
				}	
				
			}
	
			if (DebugTilt) {
				int debug = (int)(TiltInput * 100);
				DiamondLabel.text = String.Empty + debug;
				DiamondLabel.transform.localScale = new Vector3(80, 80, 1);
			}

			// Leaving one side puts the player on the other: x 4.8 with a limit of 4.75 becomes
			// -4.75.
			if (transform.position.x > ScreenLimit) {
				var pos = transform.position;
				pos.x = -ScreenLimit;
				transform.position = pos;
			}
			else if (transform.position.x < -ScreenLimit) {
				var pos = transform.position;
				pos.x = ScreenLimit;
				transform.position = pos;
			}

			// Applied after all steering, so key, touch and tilt input can never push x velocity
			// past ±5.
			if (rigidbody.velocity.x > 5) {
				var vel = rigidbody.velocity;
				vel.x = 5;
				rigidbody.velocity = vel;
			}
			else if (rigidbody.velocity.x < -5) {
				var vel = rigidbody.velocity;
				vel.x = -5;
				rigidbody.velocity = vel;
			}

			// During a power-up freeze the body is held still with gravity off, while the overlay
			// and starburst grow.
			if (PowerUpTimer > 0) {
				rigidbody.useGravity = false;

				var vel = rigidbody.velocity;
				vel.x = 0;
				vel.y = 0;
				vel.z = 0;
				rigidbody.velocity = vel;

				// 10 units per second, so the 25 set at pickup lasts 2.5 seconds.
				PowerUpTimer -= Time.deltaTime * 10;
				Black.SetActive(true);

				if (Black.renderer.material.color.a < 0.5f) {
					var clr = Black.renderer.material.color;
					clr.a = Black.renderer.material.color.a + Time.deltaTime;
					Black.renderer.material.color = clr;
				}

				// The starburst grows 10 units per second and is snapped to 4 if one step
				// overshoots.
				if (CostumeChangeStarburst.transform.localScale.x < 4.0f) {
					var lscl = CostumeChangeStarburst.transform.localScale;
					lscl.x = CostumeChangeStarburst.transform.localScale.x + Time.deltaTime * 10;
					lscl.y = CostumeChangeStarburst.transform.localScale.y + Time.deltaTime * 10;
					CostumeChangeStarburst.transform.localScale = lscl;

					if (CostumeChangeStarburst.transform.localScale.x > 4.0f) {
						lscl = CostumeChangeStarburst.transform.localScale;
						lscl.x = 4;
						lscl.y = 4;
						CostumeChangeStarburst.transform.localScale = lscl;
					}
				}
			}

			// When the freeze ends, gravity returns with an upward impulse of 20. The timer is set
			// to exactly 0 so the cleanup branch below and the == 0 checks in each suit block run
			// this same step.
			if (PowerUpTimer < 0) {
				rigidbody.useGravity = true;
				rigidbody.AddForce (transform.up * 20, ForceMode.Impulse);
				PowerUpTimer = 0;
			}

			// Runs every step without a freeze: clears Boost, hides the costume title and puts
			// back the title height and width that the giant branch changes.
			if (PowerUpTimer == 0) {
				Boost = 0;
				CostumeName.enabled = false;
				CostumeChangeLeft.enabled = false;
				CostumeChangeRight.enabled = false;
				var cpos = CostumeName.transform.localPosition;
				cpos.y = 2.5f;
				CostumeName.transform.localPosition = cpos;
				var cscl = CostumeName.transform.localScale;
				cscl.x = 3.072f;
				CostumeName.transform.localScale = cscl;

				// The overlay fades out at one alpha unit per second and is deactivated once fully
				// clear.
				if (Black.renderer.material.color.a > 0) {
					var clr = Black.renderer.material.color;
					clr.a = Black.renderer.material.color.a - Time.deltaTime;
					Black.renderer.material.color = clr;
				}
				else
					Black.SetActive(false);

				// The starburst shrinks 10 units per second and is snapped to 0 if one step
				// overshoots.
				if (CostumeChangeStarburst.transform.localScale.x > 0) {
					var lscl = CostumeChangeStarburst.transform.localScale;
					lscl.x = CostumeChangeStarburst.transform.localScale.x - Time.deltaTime * 10;
					lscl.y = CostumeChangeStarburst.transform.localScale.y - Time.deltaTime * 10;
					CostumeChangeStarburst.transform.localScale = lscl;

					if (CostumeChangeStarburst.transform.localScale.x < 0) {
						lscl = CostumeChangeStarburst.transform.localScale;
						lscl.x = 0;
						lscl.y = 0;
						CostumeChangeStarburst.transform.localScale = lscl;
					}
				}
			}

			// Magnet level 2 gives a boost of 5 and level 3 gives 10; other levels keep the 0 set
			// above.
			if (MagnetTimer > 0) {
				if (MagnetLevel == 2)
					Boost = 5;
				else if (MagnetLevel == 3)
					Boost = 10;

				SpringSuit.renderer.enabled = true;

				if  (PowerUpTimer == 0)
					SpringTimer -= Time.deltaTime * 10;
				else {
					CostumeChangeLeft.enabled = true;
					CostumeChangeRight.enabled = true;

					CostumeChangeLeft.spriteName = "MagnetBolt";
					CostumeChangeRight.spriteName = "MagnetBolt";

					CostumeChangeRight.transform.localScale = new Vector3(1, 1, 1);
					CostumeChangeLeft.transform.localScale = new Vector3(-1, 1, 1);

					CostumeName.enabled = true;
					CostumeName.spriteName = "MagnetDomoTitle";
					var cscl = CostumeName.transform.localScale;
					cscl.y = 1.266f;
					CostumeName.transform.localScale = cscl;

					CostumeChangeStarburst.spriteName = "MagnetFX"; 
				}

				MagnetSuitGlasses.renderer.enabled = true;
				MagnetSuit.renderer.enabled = true;
				MagnetEffect.SetActive(true);
				
				// The suit timer is only drained once the freeze ends; during the freeze this
				// branch sets up the costume title and side sprites instead.
				if (PowerUpTimer == 0)
					MagnetTimer -= Time.deltaTime * 10;
				else {
					CostumeChangeLeft.enabled = true;
					CostumeChangeRight.enabled = true;

					CostumeChangeLeft.spriteName = "MagnetBolt";
					CostumeChangeRight.spriteName = "MagnetBolt";

					CostumeChangeRight.transform.localScale = new Vector3(1, 1, 1);
					CostumeChangeLeft.transform.localScale = new Vector3(-1, 1, 1);
					
					CostumeName.enabled = true;
					CostumeName.spriteName = "MagnetDomoTitle";
					var cscl = CostumeName.transform.localScale;
					cscl.y = 1.266f;
					CostumeName.transform.localScale = cscl;

					CostumeChangeStarburst.spriteName = "MagnetFX"; 
				}
			}

			// Each suit timer is clamped to 0 after draining, so the exact == 0 test that hides
			// the suit is reached.
			if (MagnetTimer < 0){
				MagnetTimer = 0;
			}
			
			if (MagnetTimer == 0){
				MagnetSuitGlasses.renderer.enabled = false;
				MagnetSuit.renderer.enabled = false;
				MagnetEffect.SetActive(false);
			}

			// Spring level 1 gives a boost of 5, level 2 gives 10, and any other level, 0
			// included, gives 15.
			if (SpringTimer > 0) {
				if (SpringLevel == 1)
					Boost = 5;
				else if (SpringLevel == 2)
					Boost = 10;
				else
					Boost = 15;

				SpringSuit.renderer.enabled = true;
				
				if  (PowerUpTimer == 0)
					SpringTimer -= Time.deltaTime * 10;
				else {
					CostumeChangeLeft.enabled = true;
					CostumeChangeRight.enabled = true;
					
					CostumeChangeLeft.spriteName = "DaredevilStar1";
					CostumeChangeRight.spriteName = "DaredevilStar2";
					
					CostumeChangeRight.transform.localScale = new Vector3(1, 1, 1);
					CostumeChangeLeft.transform.localScale = new Vector3(1, 1, 1);
					
					CostumeName.enabled = true;
					CostumeName.spriteName = "DaredevilDomoTitle";
					var cscl = CostumeName.transform.localScale;
					cscl.y = 1.392f;
					CostumeName.transform.localScale = cscl;
					
					CostumeChangeStarburst.spriteName = "DareDevilFX"; 
				}	
			}

			if (SpringTimer < 0){
				SpringTimer = 0;
			}

			if (SpringTimer == 0){
				SpringSuit.renderer.enabled = false;
			}

			// Space level 1 lowers gravity to -7.3575, three quarters of normal; other levels keep
			// the current gravity.
			if (SpaceSuitTimer > 0) {
				if (SpaceLevel == 1) {
					var grav = Physics.gravity;
					grav.y = -7.3575f;
					Physics.gravity = grav;
				}

				SpaceSuitGlasses.renderer.enabled = true;
				SpaceSuit.renderer.enabled = true;

				// Any downward motion restores the double jump, so one can be used on every fall
				// while the suit lasts.
				if (rigidbody.velocity.y < 0)
					CanDoubleJump = true;

				if  (PowerUpTimer == 0)
					SpaceSuitTimer -= Time.deltaTime * 10;
				else {
					CostumeChangeLeft.enabled = true;
					CostumeChangeRight.enabled = true;
					
					CostumeChangeLeft.spriteName = "AstronautRock";
					CostumeChangeRight.spriteName = "AstronautStar";
					
					CostumeChangeRight.transform.localScale = new Vector3(1, 1, 1);
					CostumeChangeLeft.transform.localScale = new Vector3(1, 1, 1);
					
					CostumeName.enabled = true;
					CostumeName.spriteName = "AstronautDomoTitle";
					var cscl = CostumeName.transform.localScale;
					cscl.y = 1.716f;
					CostumeName.transform.localScale = cscl;
					
					CostumeChangeStarburst.spriteName = "AstronautFX"; 
				}	
			}
			
			if (SpaceSuitTimer < 0){
				SpaceSuitTimer = 0;
			}
		
			// Normal gravity is restored every step no space suit is active.
			if (SpaceSuitTimer == 0){
				var grav = Physics.gravity;
				grav.y = -9.81f;
				Physics.gravity = grav;
				SpaceSuitGlasses.renderer.enabled = false;
				SpaceSuit.renderer.enabled = false;
				SpaceSuitTimer = 0;
			}

			// Chef level 2 gives a boost of 5 and level 3 gives 10; the eat clip plays at double
			// speed until the suit ends.
			if (ChefTimer > 0) {
				if (ChefLevel == 2)
					Boost = 5;
				else if (ChefLevel == 3)
					Boost = 10;

				ChefSuit.renderer.enabled = true;
				DomoModel.animation["domo_eat"].speed = 2;

				if  (PowerUpTimer == 0)
					ChefTimer -= Time.deltaTime * 10; 
				else {
					CostumeChangeLeft.enabled = true;
					CostumeChangeRight.enabled = true;
					
					CostumeChangeLeft.spriteName = "ChefSpoon";
					CostumeChangeRight.spriteName = "ChefFork";
					
					CostumeChangeRight.transform.localScale = new Vector3(0.5f, 1, 1);
					CostumeChangeLeft.transform.localScale = new Vector3(0.5f, 1, 1);
					
					CostumeName.enabled = true;
					CostumeName.spriteName = "ChefDomoTitle";
					var cscl = CostumeName.transform.localScale;
					cscl.y = 1.344f;
					CostumeName.transform.localScale = cscl;
					
					CostumeChangeStarburst.spriteName = "ChefFX"; 
				}
			}
			
			if (ChefTimer < 0){
				ChefTimer = 0;
			}

			if (ChefTimer == 0){
				DomoModel.animation["domo_eat"].speed = 1;
				ChefSuit.renderer.enabled = false;
			}

			// The boost depends on the giant level (3, 6 or 10), but every level uses the same
			// size limit of 2.875 times the base size.
			if (GiantTimer > 0) {

				if (GiantLevel == 1 || GiantLevel == 0) {
					Boost = 3;
					SizeLimit = BaseSize * 2.875f;
				}
				else if (GiantLevel == 2) {
					Boost = 6;
					SizeLimit = BaseSize * 2.875f;
				}
				else {
					Boost = 10;
					SizeLimit = BaseSize * 2.875f;
				}

				// Growth is 1 scale unit per second on each axis and is snapped to the limit on
				// overshoot; a base of 0.75 reaches 2.15625 in about 1.4 seconds.
				if (transform.localScale.x < SizeLimit) {
					var scl = transform.localScale;
					scl.x += Time.deltaTime;
					scl.y += Time.deltaTime;
					scl.z += Time.deltaTime;
					transform.localScale = scl;
				}

				if (transform.localScale.x > SizeLimit) {
					transform.localScale = new Vector3(SizeLimit, SizeLimit, SizeLimit);
				}

				if (PowerUpTimer == 0)
					GiantTimer -= Time.deltaTime * 10;
				else {
					CostumeName.enabled = true;
					CostumeName.spriteName = "GiantDomoTitle";
					var cscl = CostumeName.transform.localScale;
					cscl.x = 1.024f;
					cscl.y = 0.51f;
					CostumeName.transform.localScale = cscl;
					var cpos = CostumeName.transform.localPosition;
					cpos.y = 1.65f;
					CostumeName.transform.localPosition = cpos;
					
					CostumeChangeStarburst.spriteName = "GiantFX"; 
				}	
			}
			
			if (GiantTimer < 0){
				GiantTimer = 0;
			}

			// Without the giant suit, the body shrinks at 1 unit per second and is snapped back to
			// BaseSize.
			if (GiantTimer == 0){
				if (transform.localScale.x > BaseSize) {
					var scl = transform.localScale;
					scl.x -= Time.deltaTime;
					scl.y -= Time.deltaTime;
					scl.z -= Time.deltaTime;
					transform.localScale = scl;
				}
				
				if (transform.localScale.x < BaseSize) {
					transform.localScale = new Vector3(BaseSize, BaseSize, BaseSize);
				}
			}

			if (transform.position.y > MaxHeight)
				MaxHeight = (int)transform.position.y;

			// Escape reloads the level named by TSGame.
			if (Input.GetKeyDown(KeyCode.Escape)) {
				Application.LoadLevel (TSGame.GetInstance().level_name);
			}

			// See InjuryTimer: the int cast makes this a one-per-step countdown while injured.
			if (Injured == true)
				InjuryTimer = (int)(InjuryTimer - Time.deltaTime);

			if (InjuryTimer <= 0)
				Injured = false;

			// Drains invincibility at 10 units per second and clamps it at 0.
			if (InvincibilityTimer > 0)
				InvincibilityTimer -= Time.deltaTime * 10;
			
			if (InvincibilityTimer < 0)
				InvincibilityTimer = 0;

			// A bounce runs in two halves. With reboundTime 0.6 and a 0.02 second step, the timer
			// falls 0.2 per step: 0.4 dips the body 0.05, 0.2 lifts it 0.05, and 0.0 launches it.
			float rb_half = reboundTime / 2;

			float up = 0.05f;
			if (BounceTimer > 0) {
				BounceTimer -= Time.deltaTime * 10;

				if (BounceTimer > rb_half) {
					var pos = transform.position;
					pos.y -= up;
					transform.position = pos;
					var vel = rigidbody.velocity;
					vel.y = 0;
					vel.x = 0;
					rigidbody.velocity = vel;
				}
				else if (BounceTimer > 0 && BounceTimer <= rb_half) {
					var pos = transform.position;
					pos.y += up;
					transform.position = pos;
					var vel = rigidbody.velocity;
					vel.y = 0;
					vel.x = 0;
					rigidbody.velocity = vel;
				}

				// At the end of the bounce gravity returns and the upward impulse is 10 plus the
				// suit boost; spring level 2 gives 20.
				if (BounceTimer <= 0) {
					rigidbody.useGravity = true;
					if (DEBUGMODE)
						rigidbody.AddForce (transform.up * 100, ForceMode.Impulse);
					else {
						rigidbody.AddForce (transform.up * (10 + Boost), ForceMode.Impulse);
						audio.PlayOneShot(FartSound);
					}
					
					BounceTimer = 0;

                    // Each bounce counts as a jump. Its height is measured from the previous
                    // bounce's altitude, and the best one is kept.
                    JumpAmount++;
                    var altitude = transform.position.y;
                    var jump_height = altitude - LastJumpAltitude;
                    if (jump_height > BestJumpHeight)
                        BestJumpHeight = jump_height;
                    LastJumpAltitude = altitude;
				}
			}

			if (EatingTimer > 0)
				EatingTimer -= Time.deltaTime * 10;

			if (EatingTimer < 0)
				EatingTimer = 0;
			
			// Costume time only runs outside the freeze, and CostumeOver is set on the step the
			// timer passes below zero.
			if (PowerUpTimer == 0) {
				if (CostumeTimer > 0)
					CostumeTimer -= Time.deltaTime * 10;
				if (CostumeTimer < 0){
					CostumeOver = true;
					CostumeTimer = 0;
				}
			}
		}
		
		// Falling more than 6 below the best height pins the player 7 below it. Example: with
		// MaxHeight 100, y 93.9 is moved to 93. The check runs outside the run block too, and
		// NEVERDIE or game over skips it.
		if (!GameOver && !NEVERDIE && transform.position.y < MaxHeight - 6) {
			var fpos = transform.position;
			fpos.y = MaxHeight - 7;
			transform.position = fpos;
			// With no saver boosts left the run ends here; otherwise the saver is shown and the
			// body is frozen in place.
			if (!Saved) {
				OffCamera = true;

				// A negative stored count is written back as 0 before the run ends.
				if (PlayerPrefs.GetInt("FartSaverBoosts") <= 0) {
					PlayerPrefs.SetInt("FartSaverBoosts", 0);
					Health = 0;
					GameOver = true;
					StartGame = false;
					// A run that ran out of gas falls here too; it keeps GAS as its cause.
					if (CauseOfDeath == -1)
						CauseOfDeath = (int)Cause.FELL;

					audio.PlayOneShot(GameOverSound);

					// RunDuration is stored only while still 0, so the first end time recorded is
					// the one that stays.
					if (RunDuration == 0)
						RunDuration = Time.time - RunStartTime;
					TheDeathScript.GameOver();
				}
				else if (!Saved && !GameOver) {
					// While Saved stays false this branch repeats every step, keeping the saver on
					// screen and the body frozen.
					TheFartSaverScript.gameObject.SetActive(true);
					TheFartSaverScript.Display = true;
					rigidbody.useGravity = false;
					rigidbody.constraints = (RigidbodyConstraints.FreezePosition);
				}
			}
		}
		else {
			// Whenever the player is not below the threshold, or the check is skipped, the saver
			// is kept active but hidden and Saved is cleared.
			if (TheFartSaverScript != null) {
				TheFartSaverScript.gameObject.SetActive(true);
				TheFartSaverScript.Display = false;
			}
			Saved = false;
		}

		// Dying runs in two phases: first a nervous pause with the body frozen and the collider
		// off, then, once Fall is set, a drop under gravity.
		if (!NEVERDIE && Health == 0) {
			if (Fall) {
				// Dying guards this, so the sweat is destroyed and the run stopped only on the
				// first step of the drop.
				if (!Dying) {				
					ObjectRecycler.GODestroy(SweatObject);
					Sweating = false;
					rigidbody.useGravity = true;			
					Dying = true;
					StartGame = false;
				}
			}
			else {
				MyCollider.enabled = false;
				rigidbody.useGravity = false;
				rigidbody.velocity = new Vector3(0, 0, 0);
				DomoModel.animation.CrossFade("domo_nervous");
				
				// Sweating guards the spawn and falling sound so they happen once; FallTimer sets
				// Fall after one second.
				if (!Sweating) {
					SweatObject = ObjectRecycler.GOInstantiate(Sweat, transform.position, Quaternion.identity);
					audio.PlayOneShot(FallingSound);
					Sweating = true;
				}

				FallTimer += Time.deltaTime;

				if (FallTimer > 1) {
					FallTimer = 0;
					Fall = true;
				}
			}
		}

		// Game over is applied every step: the body is parked at (0, -10, 0) facing 135 degrees,
		// gravity and every timer are reset, and suits are hidden.
		if (GameOver == true) {
			rigidbody.constraints = (RigidbodyConstraints.FreezePosition);
			
			transform.position = new Vector3(0, -10, 0);
			DomoModel.animation.CrossFade("domo_dead");
			var rot = transform.eulerAngles;
			rot.y = 135;
			transform.eulerAngles = rot;
			
			rigidbody.useGravity = false;
			var grav = Physics.gravity;
			grav.y = -9.81f;
			Physics.gravity = grav;
			OffCamera = false;
			
			MagnetSuitGlasses.renderer.enabled = false;
			SpaceSuitGlasses.renderer.enabled = false;
			
			MagnetSuit.renderer.enabled = false;
			SpringSuit.renderer.enabled = false;
			SpaceSuit.renderer.enabled = false;
			ChefSuit.renderer.enabled = false;
			
			InvincibilityTimer = 0;
			SpaceSuitTimer = 0;
			CostumeTimer = 0;
			PowerUpTimer = 0;
			LaunchTimer = 0;
			MagnetTimer = 0;
			SpringTimer = 0;
			GiantTimer = 0;
			ChefTimer = 0;
			
			if (RunDuration == 0)
				RunDuration = Time.time - RunStartTime;
			
			// The scale is set to 0.75 here whatever BaseSize was.
			transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
			
			// CleanedUp limits this to the first game-over step: it spawns the cleanup object at y
			// 510, saves the height and hides the score and pause HUD.
			if (!CleanedUp) {
				ObjectRecycler.GOInstantiate (CleanUp, new Vector3(0, 510, 0), Quaternion.identity);
				CleanedUp = true;
				SaveHeight ();
				Score_HUD.SetActive(false);
				Pause_HUD.SetActive(false);
            }
		}

		// Debug keys: c and f add ten cookies, d kills, l adds 10000 EXP and g sets saved gems to
		// 10000. They are checked in every state.
		if (Input.GetKeyDown("c")) {
			print ("Fed Domo 10 cookies!");
			FoodManagerScript.SetFoodEaten(10);
			for(int i = 0; i < 10; i++)
				FoodManagerScript.IncFood(FoodType.Cookie);
		}
		if (Input.GetKeyDown("f")) {
			print ("Fed Domo a bunch of food!");
			FoodManagerScript.SetFoodEaten(10);
			FoodManagerScript.IncFood(FoodType.Cookie);
			FoodManagerScript.IncFood(FoodType.Cookie);
			FoodManagerScript.IncFood(FoodType.Cookie);
			FoodManagerScript.IncFood(FoodType.Cookie);
			FoodManagerScript.IncFood(FoodType.Cookie);
			FoodManagerScript.IncFood(FoodType.Cookie);
			FoodManagerScript.IncFood(FoodType.Cookie);
			FoodManagerScript.IncFood(FoodType.Cookie);
			FoodManagerScript.IncFood(FoodType.Cookie);
			FoodManagerScript.IncFood(FoodType.Cookie);
			PlayerPrefs.SetInt("FoodGoal", 50);
		}

		if  (Input.GetKeyDown("d")) {
			print ("Killing Domo because the player hit the ''d'' key.");
			Health = 0;
		}

		if (Input.GetKeyDown("l")) {
			EXP += 10000;
		}

		if (Input.GetKeyDown("g")) {
			PlayerPrefs.SetInt("Gems", 10000);
		}

		// Because && binds tighter than ||, this reads as a click below the top tenth of the
		// screen, or the space key.
		if (Input.GetMouseButtonDown(0) && Input.mousePosition.y < (Screen.height * 0.9f) || Input.GetKeyDown("space")) {	
			// A double jump needs a run in progress, an unused double jump, more than 5 fuel and a
			// height above 20.
			if (CanDoubleJump == true && StartGame == true && FartMeter > 5) {
				if (transform.position.y > 20)
				{
					DoubleJumpRainbow.SetActive(true);			
					// Vertical velocity is zeroed first, so the impulse of 10 gives the same lift
					// whether rising or falling.
					var vel = rigidbody.velocity;
					vel.y = 0;
					rigidbody.velocity = vel;
					rigidbody.AddForce(transform.up * 10, ForceMode.Impulse);
                    ObjectRecycler.GOInstantiate(DoubleJumpFart, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.AngleAxis(270, new Vector3(0, 1, 0)));
                    audio.PlayOneShot(DoubleJumpFartSound);
					
					CanDoubleJump = false;
					TheFartMeterScript.Grow = true;

					// The 5 fuel cost is waived while a costume is active.
					if (CostumeTimer == 0)
						FartMeter -= 5;

					JumpAmount++;
				}
			}
		}

		if (StartGame == true) {

			// Fuel drains 1.25 per second when not invincible, so 10 fuel lasts 8 seconds without
			// food.
			if (InvincibilityTimer == 0) {
				if (FartMeter > 0)
					FartMeter -= Time.deltaTime * 1.25f;
				
				if (FartMeter < 0) {
					FartMeter = 0; 
					Health = 0;
                    CauseOfDeath = (int)Cause.GAS;
				}
			}

			// Overfilling past 320 triggers a mega fart: one second of invincibility, vertical
			// velocity reset, an upward force of 900, and the meter set to 160.
			if (FartMeter > 320) {
				InvincibilityTimer = 10;
				audio.PlayOneShot(MegaFartSound);
				ObjectRecycler.GOInstantiate(Fart, new Vector3(transform.position.x, transform.position.y - 0.5f, transform.position.z), Quaternion.identity);
            
				var vel = rigidbody.velocity;
				vel.y = 0;
				rigidbody.velocity = vel;
				rigidbody.AddForce(0, 900, 0);
	
				FartMeter = 160;
			}

			
			// The rainbow stays on only while the double jump is still rising.
			if (DoubleJumpRainbow.activeInHierarchy == true) {
				if (rigidbody.velocity.y < 0)  {
					DoubleJumpRainbow.SetActive(false);
				}
			}
		}

		// Applied after all other movement in the step.
		var lpos = transform.position;
		lpos.y = transform.position.y + DebugSpeed;
		transform.position = lpos;
	}

	/// <summary>
	/// Reacts to pickups and obstacles only during a run that is not over; the else-if chain means
	/// each contact is handled by the first tag that matches.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other) {
		if (StartGame == true && GameOver == false) {
			// Clouds only count when falling onto them, so rising through a cloud does nothing.
			if (rigidbody.velocity.y < 0 && other.gameObject.CompareTag("Cloud")) {

				// Each landing costs 1 fuel unless invincible.
				if (InvincibilityTimer == 0) {
					TheFartMeterScript.Grow = true;
					FartMeter -= 1;
				}
				// The bounce only starts if fuel remains after the landing cost, so with none left
				// the player falls through. Gravity stays off until FixedUpdate finishes the
				// bounce.
				if (FartMeter > 0) {
					DoubleJumpRainbow.SetActive(false);
					CanDoubleJump = true;
					rigidbody.useGravity = false;
					ObjectRecycler.Fetch(DustCloud, new Vector3(transform.position.x, transform.position.y - 0.25f, transform.position.z), Quaternion.AngleAxis(270, new Vector3(0, 1, 0)));
					ObjectRecycler.Fetch(DustCloud, new Vector3(transform.position.x, transform.position.y - 0.25f, transform.position.z), Quaternion.AngleAxis(90, new Vector3(0, 1, 0)));
					BounceTimer = reboundTime;

					// The landing sound changes to the spring sound while the spring suit is
					// active.
					if (SpringTimer == 0)
						audio.PlayOneShot(LandSound);
					else
						audio.PlayOneShot(SpringBounceSound);
				}
			}
			else if (other.gameObject.CompareTag("Gem")) {
				// Triple gems take precedence over double gems.
				if (TripleGems == true)
					GemsCollected += 3;
				else if (DoubleGems == true)
					GemsCollected += 2;
				else
					GemsCollected += 1;
				
				GemLabel.text = String.Empty + GemsCollected;

				ObjectRecycler.Fetch(PickUpSparkle, new Vector3(other.gameObject.transform.position.x, other.gameObject.transform.position.y, other.gameObject.transform.position.z), Quaternion.identity);
				
				// Sounds 1 to 8 play and advance Pitch; sound 9 plays and wraps it to 1, so ten
				// gems play 1 to 9 and then 1 again. A Pitch outside 1 to 9 plays nothing and
				// stays unchanged.
				int pitch = Pitch;
		
				if (pitch == 1) {
					audio.PlayOneShot(CoinSound1);
					Pitch += 1;
				}
				else if (pitch == 2) {
					audio.PlayOneShot(CoinSound2);
					Pitch += 1;
				}
				else if (pitch == 3) {
					audio.PlayOneShot(CoinSound3);
					Pitch += 1;
				}
				else if (pitch == 4) {
					audio.PlayOneShot(CoinSound4);
					Pitch += 1;
				}
				else if (pitch == 5) {
					audio.PlayOneShot(CoinSound5);
					Pitch += 1;
				}
				else if (pitch == 6) {
					audio.PlayOneShot(CoinSound6);
					Pitch += 1;
				}
				else if (pitch == 7) {
					audio.PlayOneShot(CoinSound7);
					Pitch += 1;
				}
				else if (pitch == 8) {
					audio.PlayOneShot(CoinSound8);
					Pitch += 1;
				}
				else if (pitch == 9) {
					audio.PlayOneShot(CoinSound9);
					Pitch = 1;
				}
				else {
					//Play nothing
				}
			}
			else if (other.gameObject.CompareTag("Diamond")) {
				// The diamond object is not released here; its own script's SpawnChildren runs
				// after the effect and sound.
				if (DoubleDiamonds == true)
					DiamondsCollected += 2;
				else
					DiamondsCollected += 1;
				
				
				DiamondLabel.text = String.Empty + DiamondsCollected;
				
				ObjectRecycler.Fetch(BigParticleEffect, new Vector3(other.gameObject.transform.position.x, other.gameObject.transform.position.y, other.gameObject.transform.position.z), Quaternion.identity);
				audio.PlayOneShot(DiamondSound);
				((DiamondScript)other.gameObject.GetComponent(typeof(DiamondScript))).SpawnChildren();
			}
			else if (other.gameObject.CompareTag("Puck")) {
				// The saved puck count only rises while below the PuckLimit preference, but the
				// puck object is destroyed either way.
				if (PlayerPrefs.GetInt("Pucks") < PlayerPrefs.GetInt("PuckLimit")) {
					PlayerPrefs.SetInt("Pucks", PlayerPrefs.GetInt ("Pucks") + 1);
					PucksCollected += 1;
				}
				ObjectRecycler.GODestroy(other.gameObject);
			}
			else if (other.gameObject.CompareTag("Food")) {
				// The recycled object's base name decides which food it was.
				var foodName = ObjectRecycler.GameObjectBaseName(other.gameObject);

				// The eaten count, crumbs, sound and eating timer apply to every Food tag; a name
				// that matches none of the branches below adds no fuel and leaves the object in
				// place.
				FoodManagerScript.AdjFoodEaten(1);

				NomCrumbs.Play();
				audio.PlayOneShot(EatSound);
				EatingTimer = 3;

				if (FoodTimer < 20) {
					FoodTimer += Time.deltaTime;
				}

				// Each food sets LastValue, shows a floating number, releases the food object,
				// records its id in LastFoodEaten, counts it in FoodManager, adds weight and then
				// calls AteFood. The FoodValue index is LastFoodEaten minus 3 for ids 4 to 34,
				// while ids 1 to 3 use entries 32 to 34.
				if (foodName == "Donut") {
					LastValue = FoodValue[32];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 1;
					FoodManagerScript.IncFood(FoodType.Donut);
					Weight += 10;
					AteFood();
				}
				else if (foodName == "Cookie") {
					LastValue = FoodValue[33];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 2;
					FoodManagerScript.IncFood(FoodType.Cookie);
					Weight += 15;
					AteFood();
				}
				else if (foodName == "HotDog") {
					LastValue = FoodValue[34];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 3;
					FoodManagerScript.IncFood(FoodType.HotDog);
					Weight += 20;
					AteFood();
				}
				else if (foodName == "Sushi") {
					LastValue = FoodValue[1];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 4;
					FoodManagerScript.IncFood(FoodType.Sushi);
					Weight += 25;
					AteFood();
				}
				else if (foodName == "GingerBreadMan") {
					LastValue = FoodValue[2];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 5;
					FoodManagerScript.IncFood(FoodType.GingerBreadMan);
					Weight += 30;
					AteFood();
				}
				else if (foodName == "CottonCandy") {
					LastValue = FoodValue[3];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 6;
					FoodManagerScript.IncFood(FoodType.CottonCandy);
					Weight += 45;
					AteFood();
				}
				else if (foodName == "Pie") {
					LastValue = FoodValue[4];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 7;
					FoodManagerScript.IncFood(FoodType.Pie);
					Weight += 50;
					AteFood();
				}
				else if (foodName == "Creampuff") {
					LastValue = FoodValue[5];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 8;
					FoodManagerScript.IncFood(FoodType.Creampuff);
					Weight += 55;
					AteFood();
				}
				else if (foodName == "Chips") {
					LastValue = FoodValue[6];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 9;
					FoodManagerScript.IncFood(FoodType.Chips);
					Weight += 60;
					AteFood();
				}
				else if (foodName == "Pretzel") {
					LastValue = FoodValue[7];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 10;
					FoodManagerScript.IncFood(FoodType.Pretzel);
					Weight += 70;
					AteFood();
				}
				else if (foodName == "Cupcake") {
					LastValue = FoodValue[8];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 11;
					FoodManagerScript.IncFood(FoodType.Cupcake);
					Weight += 85;
					AteFood();
				}
				else if (foodName == "Popsicle") {
					LastValue = FoodValue[9];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 12;
					FoodManagerScript.IncFood(FoodType.Popsicle);
					Weight += 100;
					AteFood();
				}
				else if (foodName == "Takoyaki") {
					LastValue = FoodValue[10];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 13;
					FoodManagerScript.IncFood(FoodType.Takoyaki);
					Weight += 105;
					AteFood();
				}
				else if (foodName == "Popcorn") {
					LastValue = FoodValue[11];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 14;
					FoodManagerScript.IncFood(FoodType.Popcorn);
					Weight += 110;
					AteFood();
				}
				else if (foodName == "IceCreamSandwich") {
					LastValue = FoodValue[12];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 15;
					FoodManagerScript.IncFood(FoodType.IceCreamSandwich);
					Weight += 115;
					AteFood();
				}
				else if (foodName == "Fries") {
					LastValue = FoodValue[13];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 16;
					FoodManagerScript.IncFood(FoodType.Fries);
					Weight += 120;
					AteFood();
				}
				else if (foodName == "IceCream") {
					LastValue = FoodValue[14];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 17;
					FoodManagerScript.IncFood(FoodType.IceCream);
					Weight += 125;
					AteFood();
				}
				else if (foodName == "Taco") {
					LastValue = FoodValue[15];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 18;
					FoodManagerScript.IncFood(FoodType.Taco);
					Weight += 130;
					AteFood();
				}
				else if (foodName == "OnionRings") {
					LastValue = FoodValue[16];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 19;
					FoodManagerScript.IncFood(FoodType.OnionRings);
					Weight += 135;
					AteFood();
				}
				else if (foodName == "Omelette") {
					LastValue = FoodValue[17];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 20;
					FoodManagerScript.IncFood(FoodType.Omelette);
					Weight += 140;
					AteFood();
				}
				else if (foodName == "Pizza") {
					LastValue = FoodValue[18];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 21;
					FoodManagerScript.IncFood(FoodType.Pizza);
					Weight += 150;
					AteFood();
				}
				else if (foodName == "ChickenLeg") {
					LastValue = FoodValue[19];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 22;
					FoodManagerScript.IncFood(FoodType.ChickenLeg);
					Weight += 160;
					AteFood();
				}
				else if (foodName == "FriedTofu") {
					LastValue = FoodValue[20];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 23;
					FoodManagerScript.IncFood(FoodType.FriedTofu);
					Weight += 175;
					AteFood();
				}
				else if (foodName == "Burger") {
					LastValue = FoodValue[21];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 24;
					FoodManagerScript.IncFood(FoodType.Burger);
					Weight += 190;
					AteFood();
				}
				else if (foodName == "Cappacino") {
					LastValue = FoodValue[22];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 25;
					FoodManagerScript.IncFood(FoodType.Cappacino);
					Weight += 200;
					AteFood();
				}
				else if (foodName == "BananaSplit") {
					LastValue = FoodValue[23];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 26;
					FoodManagerScript.IncFood(FoodType.BananaSplit);
					Weight += 215;
					AteFood();
				}
				else if (foodName == "ShavedIce") {
					LastValue = FoodValue[24];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 27;
					FoodManagerScript.IncFood(FoodType.ShavedIce);
					Weight += 225;
					AteFood();
				}
				else if (foodName == "PotatoMeatStew") {
					LastValue = FoodValue[25];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 28;
					FoodManagerScript.IncFood(FoodType.PotatoMeatStew);
					Weight += 250;
					AteFood();
				}
				else if (foodName == "Ramen") {
					LastValue = FoodValue[26];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 29;
					FoodManagerScript.IncFood(FoodType.Ramen);
					Weight += 280;
					AteFood();
				}
				else if (foodName == "Boba") {
					LastValue = FoodValue[27];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 30;
					FoodManagerScript.IncFood(FoodType.Boba);
					Weight += 340;
					AteFood();
				}
				else if (foodName == "CakeSlice") {
					LastValue = FoodValue[28];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 31;
					FoodManagerScript.IncFood(FoodType.CakeSlice);
					Weight += 400;
					AteFood();
				}
				else if (foodName == "DonutDozen") {
					LastValue = FoodValue[29];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 32;
					FoodManagerScript.IncFood(FoodType.DonutDozen);
					Weight += 900;
					AteFood();
				}
				else if (foodName == "CupcakeDozen") {
					LastValue = FoodValue[30];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 33;
					FoodManagerScript.IncFood(FoodType.CupcakeDozen);
					Weight += 1000;
					AteFood();
				}
				else if (foodName == "BirthdayCake") {
					LastValue = FoodValue[31];
					ObjectRecycler.Fetch(FloatingNumber, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z - 1), Quaternion.identity);
					ObjectRecycler.Release(other.gameObject);
					LastFoodEaten = 34;
					FoodManagerScript.IncFood(FoodType.BirthdayCake);
					Weight += 1200;
					AteFood();
				}
			}
			else if (other.gameObject.CompareTag("Magnet")) {
				ObjectRecycler.GOInstantiate(CostumeChangeEffect, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);
				ObjectRecycler.GOInstantiate(CostumeChangeEffect2, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);
				GameObject spiral = ObjectRecycler.GOInstantiate (SpiralMagnetSuit, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);	
				spiral.transform.parent = transform;

				// Every costume pickup sets its own timer to 200 and zeroes the other four, so
				// only one suit is active at a time; the 25 freeze, 200 costume time and 200
				// invincibility are the same for each.
				PowerUpTimer = 25;
				SpringTimer = 0;
				MagnetTimer = 200;
				SpaceSuitTimer = 0;
				ChefTimer = 0;
				GiantTimer = 0;
				
				CostumeTimer = 200;
				InvincibilityTimer = 200;
				
				ObjectRecycler.GODestroy(other.gameObject);
				audio.PlayOneShot(MagnetSound);
				CostumesCollected += 1;
			}
			else if (other.gameObject.CompareTag("Spring")) {
				ObjectRecycler.GOInstantiate(CostumeChangeEffect, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);
				ObjectRecycler.GOInstantiate(CostumeChangeEffect2, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);		
				GameObject spiral = ObjectRecycler.GOInstantiate (SpiralSpringSuit, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);			
				spiral.transform.parent = transform;

				PowerUpTimer = 25;
				MagnetTimer = 0;
				SpringTimer = 200;
				SpaceSuitTimer = 0;
				ChefTimer = 0;
				GiantTimer = 0;
				
				CostumeTimer = 200;
				InvincibilityTimer = 200;
				
				ObjectRecycler.GODestroy(other.gameObject);
				audio.PlayOneShot(SpringSound);
				CostumesCollected += 1;
			}
			else if (other.gameObject.CompareTag("SpaceSuit")) {
				ObjectRecycler.GOInstantiate(CostumeChangeEffect, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);
				ObjectRecycler.GOInstantiate(CostumeChangeEffect2, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);		
				GameObject spiral = ObjectRecycler.GOInstantiate (SpiralSpaceSuit, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);			
				spiral.transform.parent = transform;

				PowerUpTimer = 25;
				MagnetTimer = 0;
				SpringTimer = 0;
				SpaceSuitTimer = 200;
				ChefTimer = 0;
				GiantTimer = 0;
				
				CostumeTimer = 200;
				InvincibilityTimer = 200;
				
				ObjectRecycler.GODestroy(other.gameObject);
				audio.PlayOneShot(SpaceSuitSound);
				CostumesCollected += 1;
			}
			else if (other.gameObject.CompareTag("ChefSuit")) {
				ObjectRecycler.GOInstantiate(CostumeChangeEffect, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);
				ObjectRecycler.GOInstantiate(CostumeChangeEffect2, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);		
				GameObject spiral = ObjectRecycler.GOInstantiate (SpiralChefSuit, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);			
				spiral.transform.parent = transform;

				PowerUpTimer = 25;
				MagnetTimer = 0;
				SpringTimer = 0;
				SpaceSuitTimer = 0;
				ChefTimer = 200;
				GiantTimer = 0;
				
				CostumeTimer = 200;
				InvincibilityTimer = 200;

				ObjectRecycler.GODestroy(other.gameObject);
				audio.PlayOneShot(ChefSound);
				CostumesCollected += 1;
			}
			else if (other.gameObject.CompareTag("Mushroom")) {
				// The mushroom pickup drives the giant suit timer and plays no sound.
				ObjectRecycler.GOInstantiate(CostumeChangeEffect, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);
				ObjectRecycler.GOInstantiate(CostumeChangeEffect2, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);		
				GameObject spiral = ObjectRecycler.GOInstantiate (SpiralMushroomSuit, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);			
				spiral.transform.parent = transform;

				PowerUpTimer = 25;
				MagnetTimer = 0;
				SpringTimer = 0;
				SpaceSuitTimer = 0;
				ChefTimer = 0;
				GiantTimer = 200;
				
				CostumeTimer = 200;
				InvincibilityTimer = 200;

				ObjectRecycler.GODestroy(other.gameObject);
				CostumesCollected += 1;
			}
			else if (other.gameObject.CompareTag("Letter")) {
				ObjectRecycler.GOInstantiate(LetterCollectEffect, new Vector3(other.gameObject.transform.position.x, other.gameObject.transform.position.y, other.gameObject.transform.position.z), Quaternion.identity);
				// Letters are told apart by their clone names. Only the second O is destroyed
				// here, and it counts one spelling and adds 1000 EXP.
				if (other.gameObject.name == "Floating_D(Clone)")
					audio.PlayOneShot(Voice_D);
				else if (other.gameObject.name == "Floating_O1(Clone)")
					audio.PlayOneShot(Voice_O);			
				else if (other.gameObject.name == "Floating_M(Clone)")
					audio.PlayOneShot(Voice_M);
				else if (other.gameObject.name == "Floating_O2(Clone)") {
					audio.PlayOneShot(Voice_O);
					ObjectRecycler.GODestroy(other.gameObject);
					DomoSpelled += 1;
					EXP += 1000;
				}
			}
			else if (InvincibilityTimer == 0 && other.gameObject.CompareTag ("Hazard")) {

				// Hazards only hurt when not invincible; a hit costs 5 gems and 32 fuel, injures
				// the player for 50 steps and gives one second of invincibility.
				TheFartMeterScript.Grow = true;
				GemsCollected -= 5;
				
				// The label is written after the clamp, so it never shows a negative count.
				if (GemsCollected < 0)
					GemsCollected = 0;
				GemLabel.text = String.Empty + GemsCollected;
				
				FartMeter -= 32;
				Injured = true;
				InjuryTimer = 50;
				InvincibilityTimer = 10;
				audio.PlayOneShot(PainSound);
				ObjectRecycler.GOInstantiate(DamageGems, new Vector3(transform.position.x, transform.position.y + 1, transform.position.z), Quaternion.identity);

				// On Level_03 the hazard explodes and is destroyed; elsewhere only a hit effect is
				// spawned and the hazard stays.
				if (TSGame.GetInstance().level_name != "Level_03")
					ObjectRecycler.GOInstantiate(HitEffect, new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z), Quaternion.identity);
				else{
					ObjectRecycler.GOInstantiate(Explosion, other.transform.position, Quaternion.identity);
					ObjectRecycler.GODestroy(other.gameObject);
				}
				
				// The knockback zeroes velocity before an upward impulse of 10, so every hit lifts
				// the player the same amount.
				var vel = rigidbody.velocity;
				vel.y = 0;
				vel.x = 0;
				rigidbody.velocity = vel;
				rigidbody.AddForce(transform.up * 10, ForceMode.Impulse);
			}
		}
	}

	public virtual void AteFood() {
		// Shared tail of every matched food branch, which must set LastValue first.
		FoodEaten += 1;
		NomNomNom.SpawnNoms = true;
		NomNomNom.Spawned = 0;
		NomNomNom.Timer = 0;
		// The same value raises fuel and EXP; a value pushing the meter past 320 triggers the mega
		// fart on the next FixedUpdate.
		FartMeter += LastValue;
		TheFartMeterScript.Grow = true;
		EXP += LastValue;
	}

	public virtual void Countdown () {
		// Called each second by the InvokeRepeating started at launch.
		LaunchControlTimeout -= 1;

		// Starting from the whole number 2, each step subtracts exactly 1, so the exact test for 0
		// is reached and the repeat stops.
		if (LaunchControlTimeout == 0)
			CancelInvoke("Countdown");
	}

	/// <summary>
	/// Each of Level_01 to Level_04 has its saved height key. On any other level, nothing is stored.
	/// </summary>
	public virtual void SaveHeight () {
		// FixedUpdate only calls this on the first game-over step, since CleanedUp guards the
		// call.
		if (TSGame.GetInstance().level_name == "Level_01")
			PlayerPrefs.SetInt("LV1_LastHeight", MaxHeight);
		if (TSGame.GetInstance().level_name == "Level_02")
			PlayerPrefs.SetInt("LV2_LastHeight", MaxHeight);
		if (TSGame.GetInstance().level_name == "Level_03") {
			PlayerPrefs.SetInt("LV3_LastHeight", MaxHeight);
		}
		if (TSGame.GetInstance().level_name == "Level_04")
			PlayerPrefs.SetInt("LV4_LastHeight", MaxHeight);
	}

	public virtual void GenerateFoodList () {
		// FoodValue is filled first, then FoodList lists the unlocked foods.
		int i = 1;

		// With a TextData object, entries 1 to 34 copy its FoodWeight values, which therefore
		// needs at least 35 entries; without one, each entry gets 5.
		GameObject textDataObject = GameObject.Find("TextData");

		if (textDataObject != null) {
			TextData = (TextDataScript)GameObject.Find("TextData").GetComponent (typeof(TextDataScript));

			i = 1;
			for (; i < 35; i++)
				FoodValue [i] = TextData.FoodWeight [i];
		}
		else {
			i = 1;
			int defaultWeight = 5;
			for (; i < 35; i++)
				FoodValue[i] = defaultWeight;
		}

		// i now counts unlocked foods and indexes the next free FoodList slot.
		i = 0;

		// Each food with a saved count above 0 appends its id. These ids use their own numbering,
		// unlike LastFoodEaten: with only Cookie and Pizza unlocked, FoodList starts [6, 22] and
		// FoodListLength is 2.
		if (PlayerPrefs.GetInt ("Boba") > 0) {
			FoodList[i] = 1;
			i++;
		}
		if (PlayerPrefs.GetInt("Burger") > 0) {
			FoodList[i] = 2;
			i++;
		}
		if (PlayerPrefs.GetInt("Cappacino") > 0) {
			FoodList[i] = 3;
			i++;
		}
		if (PlayerPrefs.GetInt("ChickenLeg") > 0) {
			FoodList[i] = 4;
			i++;
		}
		if (PlayerPrefs.GetInt("Chips") > 0) {
			FoodList[i] = 5;
			i++;
		}
		if (PlayerPrefs.GetInt("Cookie") > 0) {
			FoodList[i] = 6;
			i++;
		}
		if (PlayerPrefs.GetInt("CottonCandy") > 0) {
			FoodList[i] = 7;
			i++;
		}
		if (PlayerPrefs.GetInt("Creampuff") > 0) {
			FoodList[i] = 8;
			i++;
		}
		if (PlayerPrefs.GetInt("Cupcake") > 0) {
			FoodList[i] = 9;
			i++;
		}
		if (PlayerPrefs.GetInt("Pretzel") > 0) {
			FoodList[i] = 10;
			i++;
		}
		if (PlayerPrefs.GetInt("FriedTofu") > 0) {
			FoodList[i] = 11;
			i++;
		}
		if (PlayerPrefs.GetInt("Fries") > 0) {
			FoodList[i] = 12;
			i++;
		}
		if (PlayerPrefs.GetInt("GingerBreadMan") > 0) {
			FoodList[i] = 13;
			i++;
		}
		if (PlayerPrefs.GetInt("HotDog") > 0) {
			FoodList[i] = 14;
			i++;
		}
		if (PlayerPrefs.GetInt("Popsicle") > 0) {
			FoodList[i] = 15;
			i++;
		}
		if (PlayerPrefs.GetInt("IceCream") > 0) {
			FoodList[i] = 16;
			i++;
		}
		if (PlayerPrefs.GetInt("IceCreamSandwich") > 0) {
			FoodList[i] = 17;
			i++;
		}
		if (PlayerPrefs.GetInt("Donut") > 0) {
			FoodList[i] = 18;
			i++;
		}
		if (PlayerPrefs.GetInt("Pie") > 0) {
			FoodList[i] = 19;
			i++;
		}
		if (PlayerPrefs.GetInt("Omelette") > 0) {
			FoodList[i] = 20;
			i++;
		}
		if (PlayerPrefs.GetInt("OnionRings") > 0) {
			FoodList[i] = 21;
			i++;
		}
		if (PlayerPrefs.GetInt("Pizza") > 0) {
			FoodList[i] = 22;
			i++;
		}
		if (PlayerPrefs.GetInt("Popcorn") > 0) {
			FoodList[i] = 23;
			i++;
		}
		if (PlayerPrefs.GetInt("PotatoMeatStew") > 0) {
			FoodList[i] = 24;
			i++;
		}
		if (PlayerPrefs.GetInt("Ramen") > 0) {
			FoodList[i] = 25;
			i++;
		}
		if (PlayerPrefs.GetInt("ShavedIce") > 0) {
			FoodList[i] = 26;
			i++;
		}
		if (PlayerPrefs.GetInt("Sushi") > 0) {
			FoodList[i] = 27;
			i++;
		}
		if (PlayerPrefs.GetInt("Taco") > 0) {
			FoodList[i] = 28;
			i++;
		}
		if (PlayerPrefs.GetInt("Takoyaki") > 0) {
			FoodList[i] = 29;
			i++;
		}
		if (PlayerPrefs.GetInt("BananaSplit") > 0) {
			FoodList[i] = 30;
			i++;
		}

		if (PlayerPrefs.GetInt("CupcakeDozen") > 0) {
			FoodList[i] = 31;
			i++;
		}
		if (PlayerPrefs.GetInt("DonutDozen") > 0) {
			FoodList[i] = 32;
			i++;
		}
		// CakeSlice counts as unlocked if either of its two keys holds a count above 0.
		if (PlayerPrefs.GetInt("CakeSlice") > 0 || PlayerPrefs.GetInt("CakeSlice ") > 0) {
			FoodList[i] = 33;
			i++;
		}
		if (PlayerPrefs.GetInt("BirthdayCake") > 0) {
			FoodList[i] = 34;
			i++;
		}

		// Slots at and past this length keep whatever they held before.
		FoodListLength = i;
	}

	public virtual void OnLevelUp (int NewLevel) {
		// The level-up is only forwarded when an Analytics instance exists.
		Analytics analytics = Analytics.GetInstance();

		if (analytics != null)
			analytics.SendOnLevelUp(NewLevel);
	}

	public virtual void Main () {
		// Every scene lookup goes through GameObjectCache, which Awake initializes, and Start
		// depends on these fields being filled.
		MainCamera = GameObjectCache.Get("Main Camera");
		CloudSpawnerObject = GameObjectCache.Get("CloudSpawner");
		Black = GameObjectCache.Get("Black");
		GemCounter = GameObjectCache.Get("GemCounter");
		DiamondCounter = GameObjectCache.Get("DiamondCounter");
		FoodName = GameObjectCache.Get("FoodName");
		FoodGO = GameObjectCache.Get("FoodManager");
		WeightDisplay = GameObjectCache.Get("WeightDisplay");
		FoodDisplay = GameObjectCache.Get("FoodDisplay");
		TheFartMeter = GameObjectCache.Get("FartMeter");
		BoostGroup = GameObjectCache.Get("BoostGroup");
		JumpButton = GameObjectCache.Get("JumpButton");
		Value = GameObjectCache.Get("Value");
		FartSaver = GameObjectCache.Get("FartSaver");

		// These physics settings are global, so they apply to every body in the scene, not just
		// this one.
		Physics.bounceThreshold = 2;
		Physics.sleepVelocity = 0.15f;
		Physics.sleepAngularVelocity = 0.14f;
		Physics.minPenetrationForPenalty = 0.01f;

		// The pose clip used during the power-up freeze plays at half speed.
		DomoModel.animation["domo_pose"].speed = 0.5f;

		FartMeter_HUD = GameObjectCache.Get("FartMeter_HUD");
		Score_HUD = GameObjectCache.Get("Score_HUD");
		Food_HUD = GameObjectCache.Get("Food_HUD");
		Pause_HUD = GameObjectCache.Get("Pause_HUD");
		// Same cached object as FoodDisplay.
		Food_Items_Display = GameObjectCache.Get("FoodDisplay");
	}

    Vector3 accel = new Vector3();

    public float filter = 5.0f;
    /// <summary>
    /// Ramp step per call for TiltControls_B, replaced in Start by the saved setting.
    /// </summary>
    public float tilt_degrees = 0.25f;
    /// <summary>
    /// Replaced in Start by the saved setting, whose default there is 90.
    /// </summary>
    public float tilt_scalar = 160f;

    private float tilt_drift;
    /// <summary>
    /// Limit on the tilt target force; FixedUpdate's ±5 velocity clamp still applies afterwards.
    /// </summary>
    private float force_cap = 240f;
    /// <summary>
    /// Keeps the ramped tilt force between calls, so steering eases toward the target.
    /// </summary>
    float current_force;
    /// <summary>
    /// Starting value of BounceTimer at each landing; at 10 units per second it lasts about 0.06
    /// seconds, three steps at 0.02.
    /// </summary>
    private float reboundTime = 0.6f;
}
