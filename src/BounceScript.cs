/*
 * Runs a drop-the-puck prize board, where a puck falls through pegs into one of seven slots spread
 * along x from -0.6 to 0.6 and the slot it lands in pays a prize. Start shuffles the prize codes
 * into the six outer slots and labels them, and Fall releases the puck and spends one saved puck.
 * OnCollisionEnter steers each bounce and, on the floor, picks the slot and pays it. Update then
 * animates that slot's icon for two seconds before calling Reset, which either readies the puck
 * for another drop or, once no saved pucks remain, adds the session's gems, diamonds and boosts to
 * the saved totals and sets Done. The middle slot pays a diamond prize kept in PlayerPrefs that
 * grows by one with each landing in any other slot.
 */
using System;
using UnityEngine;

[Serializable]
public class BounceScript : MonoBehaviour
{
    /// <summary>
    /// Start takes this object's button script and calls GetPuck on it.
    /// </summary>
    public GameObject MinigameContinueButton;

    public MinigameContinueButtonScript TheMinigameContinueButtonScript;

    /// <summary>
    /// Reset moves this object back to x = 0 and restarts its script's countdown at 2.
    /// </summary>
    public GameObject Dragger;

    public DraggerScript TheDraggerScript;

    /// <summary>
    /// Start overwrites this with a scene object found by name, so any value set beforehand is
    /// replaced.
    /// </summary>
    public GameObject MinigameWindow;

    public MinigameWindowScript TheMinigameWindowScript;

    /// <summary>
    /// Its Activate flag is raised while a prize is revealed and when the session ends, and lowered
    /// when a reveal finishes.
    /// </summary>
    public GameObject Darkness;

    public DarknessScript TheDarknessScript;
    
    /// <summary>
    /// The three "won" objects hold labels that Reset fills with the session totals once the saved
    /// pucks run out.
    /// </summary>
    public GameObject GemsWonObject;

    public UILabel GemsWonLabel;

    public GameObject DiamondsWonObject;

    public UILabel DiamondsWonLabel;

    public GameObject SaversWonObject;

    public UILabel SaversWonLabel;

    public GemMultiplierScript TheGemMultiplierScript;

    /// <summary>
    /// Holds this session's gem count. GiveReward adds to it, and Reset adds it to the saved Gems
    /// total at the end.
    /// </summary>
    public GemCounterScript TheGemCounterScript;

    /// <summary>
    /// Target of the reveal animation for every slot but the middle one, and the spot where
    /// DiamondEffect is placed when a reveal ends.
    /// </summary>
    public GameObject RewardPosition;

    public GameObject DiamondEffect;

    /// <summary>
    /// Shown while the puck waits to be dropped, hidden by Fall.
    /// </summary>
    public GameObject Particles;

    public GameObject PuckIcon;

    public GameObject GemIcon;

    public GameObject Confetti;

    /// <summary>
    /// Disabled while the puck waits and enabled by Fall, so the puck only collides after it is
    /// dropped.
    /// </summary>
    public Collider MyCollider;

    public AudioClip RewardSound;

    public AudioClip Ding;

    /// <summary>
    /// The middle slot shows DiamondIcon and DiamondLabel instead of an entry in Icon and Label.
    /// </summary>
    public UISprite DiamondIcon;

    public UILabel DiamondLabel;

    /// <summary>
    /// Covers are dimmed to half alpha by DarkenText, and the cover of the slot the puck lands in
    /// is set to alpha 0.
    /// </summary>
    public GameObject Slot1Cover;

    public GameObject Slot2Cover;

    public GameObject Slot3Cover;

    public GameObject Slot4Cover;

    public GameObject Slot5Cover;

    public GameObject Slot6Cover;

    public GameObject Slot7Cover;

    /// <summary>
    /// Icons sit at local y -1.25 and z 0.049, with x = -0.6 + 0.2 × (slot - 1); for example,
    /// Slot5Icon sits at x 0.2. Each one is snapped back there when its reveal ends.
    /// </summary>
    public GameObject Slot1Icon;

    public GameObject Slot2Icon;

    public GameObject Slot3Icon;

    public GameObject Slot4Icon;

    public GameObject Slot5Icon;

    public GameObject Slot6Icon;

    public GameObject Slot7Icon;

    /// <summary>
    /// Six entries each: indices 0 to 2 belong to slots 1 to 3, and indices 3 to 5 to slots 5 to 7.
    /// </summary>
    public UISprite[] Icon;

    public UILabel[] Label;

    /// <summary>
    /// Divisor for the speed a peg gives the puck. A value of 2 halves the bounce, and 0.5 doubles
    /// it.
    /// </summary>
    public float Bouncibility = 1f;

    /// <summary>
    /// Seconds since the puck landed. Past 1 the landed slot's icon starts moving, past 2 the
    /// reveal ends, and Reset sets it back to 0.
    /// </summary>
    public float RewardTimer;

    /// <summary>
    /// Adds up seconds while gravity is on; after the first second, a puck whose velocity is
    /// exactly zero gets a sideways nudge.
    /// </summary>
    public float Timer;

    /// <summary>
    /// Sum of the diamond prizes won this session, added to the saved Diamonds total when the
    /// session ends.
    /// </summary>
    public int DiamondsWon;

    /// <summary>
    /// Boosts won this session from prize codes 5 and 6, added to the saved FartSaverBoosts total
    /// when the session ends.
    /// </summary>
    public int SaversWon;

    /// <summary>
    /// 0 while idle; 1 to 7 names the slot, left to right, whose reveal Update is running.
    /// </summary>
    public int Reward;

    /// <summary>
    /// True from Fall until the next Reset that readies another drop.
    /// </summary>
    public bool Dropped;

    /// <summary>
    /// Set when the saved pucks run out; once true, Update does nothing.
    /// </summary>
    public bool Done;

    /// <summary>
    /// Counts drops made while a debug flag is on; the puck refill in Update stops after 100 of
    /// them.
    /// </summary>
    public int DropCount;

    /// <summary>
    /// Debug flags make Reset re-drop at once from the left edge, the right edge or a random x.
    /// Reset checks them in that order, so if several are set the leftmost one in that list wins.
    /// </summary>
    public bool DEBUGLEFT;

    public bool DEBUGRIGHT;

    public bool DEBUGRANDOM;

    /// <summary>
    /// Prize codes as GiveReward reads them: 1 to 4 are gem amounts, 5 and 6 are boosts. Start
    /// shuffles the whole array and shows the first six, so it needs at least six entries.
    /// </summary>
    public int[] Rewards;

    /// <summary>
    /// Used by Start as its loop index from its stored value (0 by default) up to 6.
    /// </summary>
    public int ID;


    public BounceScript()
    {
        Bouncibility = 1f;
    }

    public virtual void Start()
    {
        // The setting is stored as an int, so the level is a whole number: 0 mutes the sound and 1
        // plays it at full volume.
        audio.volume = (float)PlayerPrefs.GetInt("SFXVolume");
        // Shuffles in place from the last element down. Unity's integer Range excludes its upper
        // bound, so j runs from 0 to i - 1 and each pass swaps position i with an earlier one.
        // With four entries, i takes 3, 2 and 1, and the i = 1 pass always swaps entries 0 and 1.
        for (int i = Rewards.Length - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i);
            int num = Rewards[i];
            Rewards[i] = Rewards[j];
            Rewards[j] = num;

        }
        // Fills the six outer slots from the first six shuffled codes. For example, if Rewards[2]
        // is 3, slot 3 shows "25" with the gem sprite, matching the 25 gems GiveReward pays for
        // code 3.
        while (ID < 6)
        {
            if (Rewards[ID] == 1)
            {
                Label[ID].text = "1";
                Icon[ID].spriteName = "RewardGems";
            }
            else if (Rewards[ID] == 2)
            {
                Label[ID].text = "5";
                Icon[ID].spriteName = "RewardGems";
            }
            else if (Rewards[ID] == 3)
            {
                Label[ID].text = "25";
                Icon[ID].spriteName = "RewardGems";
            }
            else if (Rewards[ID] == 4)
            {
                Label[ID].text = "50";
                Icon[ID].spriteName = "RewardGems";
            }
            else if (Rewards[ID] == 5)
            {
                // Codes 5 and 6 both show the boost sprite with no number.
                Label[ID].text = string.Empty;
                Icon[ID].spriteName = "RewardFartSaver";
            }
            else if (Rewards[ID] == 6)
            {
                Label[ID].text = string.Empty;
                Icon[ID].spriteName = "RewardFartSaver";
            }
            ID++;
        }
        // Each of these objects must be assigned before Start runs, whether by Main or otherwise,
        // because GetComponent is called on them here.
        TheDarknessScript = (DarknessScript)Darkness.GetComponent(typeof(DarknessScript));
        GemsWonLabel = (UILabel)GemsWonObject.GetComponent(typeof(UILabel));
        DiamondsWonLabel = (UILabel)DiamondsWonObject.GetComponent(typeof(UILabel));
        SaversWonLabel = (UILabel)SaversWonObject.GetComponent(typeof(UILabel));
        // A window with this exact name must already be in the scene when Start runs, or the
        // GetComponent call on the next line has nothing to work on.
        MinigameWindow = GameObject.Find("MinigameWindow(Clone)");
        TheMinigameWindowScript = (MinigameWindowScript)MinigameWindow.GetComponent(typeof(MinigameWindowScript));
        TheMinigameContinueButtonScript = (MinigameContinueButtonScript)MinigameContinueButton.GetComponent(typeof(MinigameContinueButtonScript));
        TheMinigameContinueButtonScript.GetPuck();
        // Every slot starts half-dimmed; only the slot the puck lands in is brought to full.
        DarkenText();
    }

    public virtual void Fall()
    {
        Dropped = true;
        Particles.SetActive(false);
        // The collider, gravity and constraints change together. Clearing the constraints and then
        // freezing only Z lets the puck fall and rotate in the x-y plane, replacing the Y lock
        // that Reset sets while it waits.
        MyCollider.enabled = true;
        rigidbody.useGravity = true;
        rigidbody.constraints = RigidbodyConstraints.None;
        rigidbody.constraints = (RigidbodyConstraints.FreezePositionZ);
        // Spends one saved puck per drop. Reset later compares this count with 0 to choose between
        // another drop and ending the session.
        PlayerPrefs.SetInt("Pucks", PlayerPrefs.GetInt("Pucks") - 1);
    }


    public virtual void Update()
    {
        if (!Done)
        {
            // In debug runs the saved pucks are refilled every frame, so Reset keeps re-dropping
            // until 100 debug drops have been counted.
            if ((DEBUGLEFT || DEBUGRIGHT || DEBUGRANDOM) && DropCount < 100)
            {
                PlayerPrefs.SetInt("Pucks", 100);
            }
            if (rigidbody.useGravity)
            {
                Timer = Timer + Time.deltaTime;
                // Nudges a puck that has come to rest exactly, for example on top of a peg, by
                // giving it an x speed of 0.2 once it has been falling for over a second.
                if (Timer > 1 && rigidbody.velocity == new Vector3(0, 0, 0))
                {
                    Vector3 v = rigidbody.velocity;
                    v.x = 0.2f;
                    rigidbody.velocity = v;
                }
            }
            // Keeps the puck between x -0.6 and 0.6, the same range as the slot icons and the
            // DEBUGRANDOM start positions.
            if (transform.position.x > 0.6f)
            {
                Vector3 v2 = transform.position;
                v2.x = 0.6f;
                transform.position = v2;
            }
            if (transform.position.x < -0.6f)
            {
                Vector3 v3 = transform.position;
                v3.x = -0.6f;
                transform.position = v3;
            }
            // Zeroes local z every frame, on top of the Z constraint set by Fall.
            if (transform.localPosition.z != 0)
            {
                Vector3 v4 = transform.localPosition;
                v4.z = 0;
                transform.localPosition = v4;
            }
            // All seven reveal branches follow one timeline. During the second after landing
            // nothing moves. From 1 s to 2 s the icon tilts -15° on x and slides toward the reward
            // spot, and past 2 s Reset runs, the icon is restored and an effect and sound play.
            if (Reward == 1)
            {
                RewardTimer = RewardTimer + Time.deltaTime;
                if (RewardTimer > 1)
                {
                    Vector3 v5 = Slot1Icon.transform.eulerAngles;
                    v5.x = -15;
                    Slot1Icon.transform.eulerAngles = v5;
                    Vector3 v6 = Slot1Icon.transform.localPosition;
                    // Lerp with t = deltaTime × 10 closes a fixed fraction of the remaining gap
                    // each frame. At 60 fps that is about 0.17, so the icon slows as it nears the
                    // target; at 10 fps or less t reaches 1 and it jumps straight there.
                    v6.x = Mathf.Lerp(Slot1Icon.transform.localPosition.x, RewardPosition.transform.localPosition.x, Time.deltaTime * 10);
                    Slot1Icon.transform.localPosition = v6;
                    Vector3 v7 = Slot1Icon.transform.localPosition;
                    v7.y = Mathf.Lerp(Slot1Icon.transform.localPosition.y, RewardPosition.transform.localPosition.y, Time.deltaTime * 10);
                    Slot1Icon.transform.localPosition = v7;
                    Vector3 v8 = Slot1Icon.transform.localPosition;
                    v8.z = Mathf.Lerp(Slot1Icon.transform.localPosition.z, RewardPosition.transform.localPosition.z, Time.deltaTime * 10);
                    Slot1Icon.transform.localPosition = v8;
                }
                if (RewardTimer > 2)
                {
                    // When pucks remain, Reset sets Reward and RewardTimer back to 0, so this
                    // branch stops on the next frame. Otherwise it sets Done, which stops Update
                    // altogether.
                    Reset();
                    TheDarknessScript.Activate = false;
                    Vector3 v9 = Slot1Icon.transform.eulerAngles;
                    v9.x = 0;
                    Slot1Icon.transform.eulerAngles = v9;
                    ObjectRecycler.Fetch(DiamondEffect, RewardPosition.transform.position, Quaternion.identity);
                    // Returns the icon to slot 1's home position so it is ready for the next
                    // landing.
                    Slot1Icon.transform.localPosition = new Vector3(-0.6f, -1.25f, 0.049f);
                    audio.PlayOneShot(RewardSound);
                }
            }
            // Same timeline as slot 1, for slot 2, with a home x of -0.4.
            if (Reward == 2)
            {
                RewardTimer = RewardTimer + Time.deltaTime;
                if (RewardTimer > 1)
                {
                    Vector3 v10 = Slot2Icon.transform.eulerAngles;
                    v10.x = -15;
                    Slot2Icon.transform.eulerAngles = v10;
                    Vector3 v11 = Slot2Icon.transform.localPosition;
                    v11.x = Mathf.Lerp(Slot2Icon.transform.localPosition.x, RewardPosition.transform.localPosition.x, Time.deltaTime * 10);
                    Slot2Icon.transform.localPosition = v11;
                    Vector3 v12 = Slot2Icon.transform.localPosition;
                    v12.y = Mathf.Lerp(Slot2Icon.transform.localPosition.y, RewardPosition.transform.localPosition.y, Time.deltaTime * 10);
                    Slot2Icon.transform.localPosition = v12;
                    Vector3 v13 = Slot2Icon.transform.localPosition;
                    v13.z = Mathf.Lerp(Slot2Icon.transform.localPosition.z, RewardPosition.transform.localPosition.z, Time.deltaTime * 10);
                    Slot2Icon.transform.localPosition = v13;
                }
                if (RewardTimer > 2)
                {
                    Reset();
                    TheDarknessScript.Activate = false;
                    Vector3 v14 = Slot2Icon.transform.eulerAngles;
                    v14.x = 0;
                    Slot2Icon.transform.eulerAngles = v14;
                    ObjectRecycler.Fetch(DiamondEffect, RewardPosition.transform.position, Quaternion.identity);
                    Slot2Icon.transform.localPosition = new Vector3(-0.4f, -1.25f, 0.049f);
                    audio.PlayOneShot(RewardSound);
                }
            }
            // Same timeline for slot 3, with a home x of -0.2.
            if (Reward == 3)
            {
                RewardTimer = RewardTimer + Time.deltaTime;
                if (RewardTimer > 1)
                {
                    Vector3 v15 = Slot3Icon.transform.eulerAngles;
                    v15.x = -15;
                    Slot3Icon.transform.eulerAngles = v15;
                    Vector3 v16 = Slot3Icon.transform.localPosition;
                    v16.x = Mathf.Lerp(Slot3Icon.transform.localPosition.x, RewardPosition.transform.localPosition.x, Time.deltaTime * 10);
                    Slot3Icon.transform.localPosition = v16;
                    Vector3 v17 = Slot3Icon.transform.localPosition;
                    v17.y = Mathf.Lerp(Slot3Icon.transform.localPosition.y, RewardPosition.transform.localPosition.y, Time.deltaTime * 10);
                    Slot3Icon.transform.localPosition = v17;
                    Vector3 v18 = Slot3Icon.transform.localPosition;
                    v18.z = Mathf.Lerp(Slot3Icon.transform.localPosition.z, RewardPosition.transform.localPosition.z, Time.deltaTime * 10);
                    Slot3Icon.transform.localPosition = v18;
                }
                if (RewardTimer > 2)
                {
                    Reset();
                    TheDarknessScript.Activate = false;
                    Vector3 v19 = Slot3Icon.transform.eulerAngles;
                    v19.x = 0;
                    Slot3Icon.transform.eulerAngles = v19;
                    ObjectRecycler.Fetch(DiamondEffect, RewardPosition.transform.position, Quaternion.identity);
                    Slot3Icon.transform.localPosition = new Vector3(-0.2f, -1.25f, 0.049f);
                    audio.PlayOneShot(RewardSound);
                }
            }
            // The middle slot follows the same timeline, but its icon moves to the fixed local
            // point (0, 1.15, -2.9) instead of RewardPosition.
            if (Reward == 4)
            {
                RewardTimer = RewardTimer + Time.deltaTime;
                if (RewardTimer > 1)
                {
                    Vector3 v20 = Slot4Icon.transform.eulerAngles;
                    v20.x = -15;
                    Slot4Icon.transform.eulerAngles = v20;
                    Vector3 v21 = Slot4Icon.transform.localPosition;
                    v21.x = Mathf.Lerp(Slot4Icon.transform.localPosition.x, 0, Time.deltaTime * 10);
                    Slot4Icon.transform.localPosition = v21;
                    Vector3 v22 = Slot4Icon.transform.localPosition;
                    v22.y = Mathf.Lerp(Slot4Icon.transform.localPosition.y, 1.15f, Time.deltaTime * 10);
                    Slot4Icon.transform.localPosition = v22;
                    Vector3 v23 = Slot4Icon.transform.localPosition;
                    v23.z = Mathf.Lerp(Slot4Icon.transform.localPosition.z, -2.9f, Time.deltaTime * 10);
                    Slot4Icon.transform.localPosition = v23;
                }
                if (RewardTimer > 2)
                {
                    Reset();
                    TheDarknessScript.Activate = false;
                    Vector3 v24 = Slot4Icon.transform.eulerAngles;
                    v24.x = 0;
                    Slot4Icon.transform.eulerAngles = v24;
                    ObjectRecycler.Fetch(DiamondEffect, RewardPosition.transform.position, Quaternion.identity);
                    Slot4Icon.transform.localPosition = new Vector3(0, -1.25f, 0.049f);
                    audio.PlayOneShot(RewardSound);
                    PlayerPrefs.SetInt("DiamondReward", 1);
                    // Shows the restarted diamond prize of 1 on the middle slot.
                    DiamondLabel.text = "1";
                }
            }
            // Same timeline for slots 5 to 7, with home x values of 0.2, 0.4 and 0.6.
            if (Reward == 5)
            {
                RewardTimer = RewardTimer + Time.deltaTime;
                if (RewardTimer > 1)
                {
                    Vector3 v25 = Slot5Icon.transform.eulerAngles;
                    v25.x = -15;
                    Slot5Icon.transform.eulerAngles = v25;
                    Vector3 v26 = Slot5Icon.transform.localPosition;
                    v26.x = Mathf.Lerp(Slot5Icon.transform.localPosition.x, RewardPosition.transform.localPosition.x, Time.deltaTime * 10);
                    Slot5Icon.transform.localPosition = v26;
                    Vector3 v27 = Slot5Icon.transform.localPosition;
                    v27.y = Mathf.Lerp(Slot5Icon.transform.localPosition.y, RewardPosition.transform.localPosition.y, Time.deltaTime * 10);
                    Slot5Icon.transform.localPosition = v27;
                    Vector3 v28 = Slot5Icon.transform.localPosition;
                    v28.z = Mathf.Lerp(Slot5Icon.transform.localPosition.z, RewardPosition.transform.localPosition.z, Time.deltaTime * 10);
                    Slot5Icon.transform.localPosition = v28;
                }
                if (RewardTimer > 2)
                {
                    Reset();
                    TheDarknessScript.Activate = false;
                    Vector3 v29 = Slot5Icon.transform.eulerAngles;
                    v29.x = 0;
                    Slot5Icon.transform.eulerAngles = v29;
                    ObjectRecycler.Fetch(DiamondEffect, RewardPosition.transform.position, Quaternion.identity);
                    Slot5Icon.transform.localPosition = new Vector3(0.2f, -1.25f, 0.049f);
                    audio.PlayOneShot(RewardSound);
                }
            }
            if (Reward == 6)
            {
                RewardTimer = RewardTimer + Time.deltaTime;
                if (RewardTimer > 1)
                {
                    Vector3 v30 = Slot6Icon.transform.eulerAngles;
                    v30.x = -15;
                    Slot6Icon.transform.eulerAngles = v30;
                    Vector3 v31 = Slot6Icon.transform.localPosition;
                    v31.x = Mathf.Lerp(Slot6Icon.transform.localPosition.x, RewardPosition.transform.localPosition.x, Time.deltaTime * 10);
                    Slot6Icon.transform.localPosition = v31;
                    Vector3 v32 = Slot6Icon.transform.localPosition;
                    v32.y = Mathf.Lerp(Slot6Icon.transform.localPosition.y, RewardPosition.transform.localPosition.y, Time.deltaTime * 10);
                    Slot6Icon.transform.localPosition = v32;
                    Vector3 v33 = Slot6Icon.transform.localPosition;
                    v33.z = Mathf.Lerp(Slot6Icon.transform.localPosition.z, RewardPosition.transform.localPosition.z, Time.deltaTime * 10);
                    Slot6Icon.transform.localPosition = v33;
                }
                if (RewardTimer > 2)
                {
                    Reset();
                    TheDarknessScript.Activate = false;
                    Vector3 v34 = Slot6Icon.transform.eulerAngles;
                    v34.x = 0;
                    Slot6Icon.transform.eulerAngles = v34;
                    ObjectRecycler.Fetch(DiamondEffect, RewardPosition.transform.position, Quaternion.identity);
                    Slot6Icon.transform.localPosition = new Vector3(0.4f, -1.25f, 0.049f);
                    audio.PlayOneShot(RewardSound);
                }
            }
            if (Reward == 7)
            {
                RewardTimer = RewardTimer + Time.deltaTime;
                if (RewardTimer > 1)
                {
                    Vector3 v35 = Slot7Icon.transform.eulerAngles;
                    v35.x = -15;
                    Slot7Icon.transform.eulerAngles = v35;
                    Vector3 v36 = Slot7Icon.transform.localPosition;
                    v36.x = Mathf.Lerp(Slot7Icon.transform.localPosition.x, RewardPosition.transform.localPosition.x, Time.deltaTime * 10);
                    Slot7Icon.transform.localPosition = v36;
                    Vector3 v37 = Slot7Icon.transform.localPosition;
                    v37.y = Mathf.Lerp(Slot7Icon.transform.localPosition.y, RewardPosition.transform.localPosition.y, Time.deltaTime * 10);
                    Slot7Icon.transform.localPosition = v37;
                    Vector3 v38 = Slot7Icon.transform.localPosition;
                    v38.z = Mathf.Lerp(Slot7Icon.transform.localPosition.z, RewardPosition.transform.localPosition.z, Time.deltaTime * 10);
                    Slot7Icon.transform.localPosition = v38;
                }
                if (RewardTimer > 2)
                {
                    Reset();
                    TheDarknessScript.Activate = false;
                    Vector3 v39 = Slot7Icon.transform.eulerAngles;
                    v39.x = 0;
                    Slot7Icon.transform.eulerAngles = v39;
                    ObjectRecycler.Fetch(DiamondEffect, RewardPosition.transform.position, Quaternion.identity);
                    Slot7Icon.transform.localPosition = new Vector3(0.6f, -1.25f, 0.049f);
                    audio.PlayOneShot(RewardSound);
                }
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // A puck with almost no sideways speed is given some, so it cannot drop straight down. Its
        // y speed is copied into x, so (0, -1.5) becomes (-1.5, -1.5); if y is also exactly zero,
        // x becomes 1.
        if (rigidbody.velocity.x > -0.0001f && rigidbody.velocity.x < 0.0001f)
        {
            Vector3 v = rigidbody.velocity;
            v.x = rigidbody.velocity.y;
            rigidbody.velocity = v;
            if (rigidbody.velocity.y == 0)
            {
                Vector3 v2 = rigidbody.velocity;
                v2.x = 1;
                rigidbody.velocity = v2;
            }
        }
        // After this block, x velocity points away from the wall's centre. Example with the puck
        // at 0.5 and the wall at 0.65: velocity 0.3 flips to -0.3 and stays there, while -0.3
        // flips to 0.3 and the second check flips it back to -0.3.
        if (collision.gameObject.name == ("Wall"))
        {
            Vector3 v3 = rigidbody.velocity;
            v3.x = rigidbody.velocity.x * -1;
            rigidbody.velocity = v3;
            if (transform.position.x > collision.transform.position.x && rigidbody.velocity.x < 0)
            {
                Vector3 v4 = rigidbody.velocity;
                v4.x = rigidbody.velocity.x * -1;
                rigidbody.velocity = v4;
            }
            if (transform.position.x < collision.transform.position.x && rigidbody.velocity.x > 0)
            {
                Vector3 v5 = rigidbody.velocity;
                v5.x = rigidbody.velocity.x * -1;
                rigidbody.velocity = v5;
            }
        }
        // The slot is chosen by x at landing, using bands 0.2 wide: below -0.5 is slot 1, below
        // -0.3 slot 2, below -0.1 slot 3, below 0.1 the middle slot 4, below 0.3 slot 5, below 0.5
        // slot 6, and anything else slot 7. For example, x = 0.25 gives slot 5, which uses Icon[3]
        // and Rewards[3].
        if (collision.gameObject.name == ("Floor"))
        {
            if (transform.position.x < -0.5f)
            {
                Reward = 1;
                Color color = Slot1Cover.renderer.material.color;
                color.a = 0;
                Slot1Cover.renderer.material.color = color;
                TheDarknessScript.Activate = true;
                Color color3 = Icon[0].color;
                color3.a = 1;
                Icon[0].color = color3;
                GiveReward(Rewards[0]);
                // Every landing in an outer slot raises the saved diamond prize by one. After
                // three outer landings since the prize was last set to 1, a middle landing pays 4.
                PlayerPrefs.SetInt("DiamondReward", PlayerPrefs.GetInt("DiamondReward") + 1);
            }
            else if (transform.position.x < -0.3f)
            {
                Reward = 2;
                Color color5 = Slot2Cover.renderer.material.color;
                color5.a = 0;
                Slot2Cover.renderer.material.color = color5;
                TheDarknessScript.Activate = true;
                Color color7 = Icon[1].color;
                color7.a = 1;
                Icon[1].color = color7;
                GiveReward(Rewards[1]);
                PlayerPrefs.SetInt("DiamondReward", PlayerPrefs.GetInt("DiamondReward") + 1);
            }
            else if (transform.position.x < -0.1f)
            {
                Reward = 3;
                Color color9 = Slot3Cover.renderer.material.color;
                color9.a = 0;
                Slot3Cover.renderer.material.color = color9;
                TheDarknessScript.Activate = true;
                Color color11 = Icon[2].color;
                color11.a = 1;
                Icon[2].color = color11;
                GiveReward(Rewards[2]);
                PlayerPrefs.SetInt("DiamondReward", PlayerPrefs.GetInt("DiamondReward") + 1);
            }
            else if (transform.position.x < 0.1f)
            {
                Reward = 4;
                Color color13 = Slot4Cover.renderer.material.color;
                color13.a = 0;
                Slot4Cover.renderer.material.color = color13;
                TheDarknessScript.Activate = true;
                Color color15 = DiamondIcon.color;
                color15.a = 1;
                DiamondIcon.color = color15;
                // The middle slot wins the whole accumulated diamond prize, paid with the totals in
                // Reset. The prize is set back to 1 only after the reveal finishes in Update.
                DiamondsWon += PlayerPrefs.GetInt("DiamondReward");
            }
            else if (transform.position.x < 0.3f)
            {
                Reward = 5;
                Color color17 = Slot5Cover.renderer.material.color;
                color17.a = 0;
                Slot5Cover.renderer.material.color = color17;
                TheDarknessScript.Activate = true;
                Color color19 = Icon[3].color;
                color19.a = 1;
                Icon[3].color = color19;
                GiveReward(Rewards[3]);
                PlayerPrefs.SetInt("DiamondReward", PlayerPrefs.GetInt("DiamondReward") + 1);
            }
            else if (transform.position.x < 0.5f)
            {
                Reward = 6;
                Color color21 = Slot6Cover.renderer.material.color;
                color21.a = 0;
                Slot6Cover.renderer.material.color = color21;
                TheDarknessScript.Activate = true;
                Color color23 = Icon[4].color;
                color23.a = 1;
                Icon[4].color = color23;
                GiveReward(Rewards[4]);
                PlayerPrefs.SetInt("DiamondReward", PlayerPrefs.GetInt("DiamondReward") + 1);
            }
            else
            {
                Reward = 7;
                Color color25 = Slot7Cover.renderer.material.color;
                color25.a = 0;
                Slot7Cover.renderer.material.color = color25;
                TheDarknessScript.Activate = true;
                Color color27 = Icon[5].color;
                color27.a = 1;
                Icon[5].color = color27;
                GiveReward(Rewards[5]);
                PlayerPrefs.SetInt("DiamondReward", PlayerPrefs.GetInt("DiamondReward") + 1);
            }
            // In debug runs there is no reveal wait: the puck is readied again on the same contact
            // and the drop is counted.
            if (DEBUGLEFT || DEBUGRIGHT || DEBUGRANDOM)
            {
                Reset();
                DropCount++;
            }
        }
        if (collision.gameObject.name == "Peg")
        {
            // On a peg, x speed is set from the contact's relative y velocity divided by
            // Bouncibility, with its sign flipped when the puck is left of or level with the peg.
            // The y speed gets the same magnitude, forced upward. With Bouncibility 1 and relative
            // y 2, a puck right of the peg leaves at (2, 2) and one left of it at (-2, 2).
            audio.PlayOneShot(Ding, 1);
            if (transform.position.x > collision.transform.position.x)
            {
                Vector3 v6 = rigidbody.velocity;
                v6.x = collision.relativeVelocity.y / Bouncibility;
                rigidbody.velocity = v6;
            }
            else
            {
                Vector3 v7 = rigidbody.velocity;
                v7.x = -1 * (collision.relativeVelocity.y / Bouncibility);
                rigidbody.velocity = v7;
            }
            Vector3 v8 = rigidbody.velocity;
            v8.y = collision.relativeVelocity.y / Bouncibility;
            rigidbody.velocity = v8;
            if (rigidbody.velocity.y < 0)
            {
                Vector3 v9 = rigidbody.velocity;
                v9.y = -1 * rigidbody.velocity.y;
                rigidbody.velocity = v9;
            }
        }
    }

    public virtual void Reset()
    {
        // Reads the count left after Fall's decrement: any pucks left means another drop, none
        // means the session ends.
        if (PlayerPrefs.GetInt("Pucks") > 0)
        {
            // In debug modes, gravity and the constraints set by Fall stay in place, so after the
            // position and velocity reset below the puck falls again at once.
            if (DEBUGLEFT)
            {
                Vector3 v = transform.position;
                v.x = -0.6f;
                transform.position = v;
            }
            else if (DEBUGRIGHT)
            {
                Vector3 v2 = transform.position;
                v2.x = 0.6f;
                transform.position = v2;
            }
            else if (DEBUGRANDOM)
            {
                Vector3 v3 = transform.position;
                v3.x = UnityEngine.Random.Range(-60, 61) * 0.01f;
                transform.position = v3;
            }
            else
            {
                // A normal reset centres the puck and holds it still, with gravity off and Y and Z
                // frozen, until the next Fall.
                Vector3 v4 = transform.position;
                v4.x = 0;
                transform.position = v4;
                rigidbody.useGravity = false;
                rigidbody.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;
            }
            // Clears the reveal state so Update's reward branches stop, dims all slots again and
            // turns the collider off until the next Fall.
            Reward = 0;
            DarkenText();
            Dropped = false;
            RewardTimer = 0;
            Particles.SetActive(true);
            MyCollider.enabled = false;
            Vector3 v5 = transform.localPosition;
            v5.y = 0;
            transform.localPosition = v5;
            Vector3 v6 = Dragger.transform.position;
            v6.x = 0;
            Dragger.transform.position = v6;
            rigidbody.velocity = new Vector3(0, 0, 0);
            transform.eulerAngles = new Vector3(0, 0, 0);
            // Restarts the dragger with a countdown of 2 and shows its timer and tilt texts.
            TheDraggerScript.Countdown = 2;
            TheDraggerScript.Timer.enabled = true;
            TheDraggerScript.TiltText.enabled = true;
        }
        else
        {
            // Ends the session: each win total is shown on its label and added to its saved total.
            // Gems come from the counter, and diamonds and boosts from this script's own fields.
            GemsWonLabel.text = string.Empty + TheGemCounterScript.Gems;
            PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + TheGemCounterScript.Gems);
            DiamondsWonLabel.text = string.Empty + DiamondsWon;
            PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + DiamondsWon);
            SaversWonLabel.text = string.Empty + SaversWon;
            // A negative saved boost count is raised to 0 before the session's boosts are added,
            // so 3 won on top of a stored -2 gives 3, not 1.
            if (PlayerPrefs.GetInt("FartSaverBoosts") < 0)
            {
                PlayerPrefs.SetInt("FartSaverBoosts", 0);
            }
            PlayerPrefs.SetInt("FartSaverBoosts", PlayerPrefs.GetInt("FartSaverBoosts") + SaversWon);
            // Opens the results window and sets Done, so Update stops processing from the next
            // frame.
            TheMinigameWindowScript.Enter = true;
            TheDarknessScript.Activate = true;
            Done = true;
        }
    }

    public virtual void DarkenText()
    {
        // Sets every cover and every slot icon, including the middle diamond icon, to half alpha.
        // The floor handler then clears the landed slot's cover and brings its icon to full alpha.
        Color color = Slot1Cover.renderer.material.color;
        color.a = 0.5f;
        Slot1Cover.renderer.material.color = color;
        Color color3 = Slot2Cover.renderer.material.color;
        color3.a = 0.5f;
        Slot2Cover.renderer.material.color = color3;
        Color color5 = Slot3Cover.renderer.material.color;
        color5.a = 0.5f;
        Slot3Cover.renderer.material.color = color5;
        Color color7 = Slot4Cover.renderer.material.color;
        color7.a = 0.5f;
        Slot4Cover.renderer.material.color = color7;
        Color color9 = Slot5Cover.renderer.material.color;
        color9.a = 0.5f;
        Slot5Cover.renderer.material.color = color9;
        Color color11 = Slot6Cover.renderer.material.color;
        color11.a = 0.5f;
        Slot6Cover.renderer.material.color = color11;
        Color color13 = Slot7Cover.renderer.material.color;
        color13.a = 0.5f;
        Slot7Cover.renderer.material.color = color13;
        Color color15 = Icon[0].color;
        color15.a = 0.5f;
        Icon[0].color = color15;
        Color color17 = Icon[1].color;
        color17.a = 0.5f;
        Icon[1].color = color17;
        Color color19 = Icon[2].color;
        color19.a = 0.5f;
        Icon[2].color = color19;
        Color color21 = DiamondIcon.color;
        color21.a = 0.5f;
        DiamondIcon.color = color21;
        Color color23 = Icon[3].color;
        color23.a = 0.5f;
        Icon[3].color = color23;
        Color color25 = Icon[4].color;
        color25.a = 0.5f;
        Icon[4].color = color25;
        Color color27 = Icon[5].color;
        color27.a = 0.5f;
        Icon[5].color = color27;
    }

    /// <summary>
    /// Pays a prize code. This ID parameter hides the field of the same name. Codes 1 to 4 add 1,
    /// 5, 25 or 50 gems to the counter. Codes 5 and 6 each add one boost to SaversWon, saved with
    /// the totals in Reset. Any other code pays nothing.
    /// </summary>
    public virtual void GiveReward(int ID)
    {
        if (ID == 1)
        {
            TheGemCounterScript.Gems = TheGemCounterScript.Gems + 1;

        }
        else if (ID == 2)
        {
            TheGemCounterScript.Gems = TheGemCounterScript.Gems + 5;

        }
        else if (ID == 3)
        {
            TheGemCounterScript.Gems = TheGemCounterScript.Gems + 25;

        }
        else if (ID == 4)
        {
            TheGemCounterScript.Gems = TheGemCounterScript.Gems + 50;

        }
        else if (ID == 5)
        {
            SaversWon++;
        }
        else if (ID == 6)
        {
            SaversWon++;
        }
    }

    public virtual void Main()
    {
        // Looks the linked objects up by name in the cache. Start calls GetComponent on each of
        // them, so they must be set before Start runs.
        MinigameContinueButton = GameObjectCache.Get("MinigameContinueButton");
        Darkness = GameObjectCache.Get("MinigameDarkness");
        GemsWonObject = GameObjectCache.Get("GemsWon");
        DiamondsWonObject = GameObjectCache.Get("DiamondsWon");
        SaversWonObject = GameObjectCache.Get("SaversWon");
    }
}
