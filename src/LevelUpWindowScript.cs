/*
 * Shows the rewards unlocked at the player's current level inside a window that hides itself when
 * it starts. Start caches the TextDataScript found on the scene object "TextData". ShowRewards
 * then reads the stored "Level" from PlayerPrefs and takes up to two reward names from that
 * script's unlock tables. It lays out one or two reward slots and spawns a matching model under
 * each slot's anchor point. Food rewards use their own prefab at a large scale, while Domo rewards
 * use either their own prefab or a shared base prefab with a swapped texture, and they also set
 * the second label. ShowRewards needs Start to have run first and RewardsPlaced to be below 2 when
 * it is called.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelUpWindowScript : MonoBehaviour
{
    /// <summary>
    /// Scene object named "TextData", looked up once in Start. ShowRewards tests this field, not
    /// TextData, to decide whether it can read the reward tables at all.
    /// </summary>
    private GameObject TextDataObject;

    /// <summary>
    /// Component taken from TextDataObject. It supplies the Unlock1, Unlock2, FoodName, CostumeName
    /// and SkinName tables that ShowRewards indexes.
    /// </summary>
    private TextDataScript TextData;

    /// <summary>
    /// Name of the first reward for the current level, filled by ShowRewards from Unlock1 at index
    /// Level - 1. ShowRewards picks a branch by exact, case-sensitive string equality with this
    /// name, so the table text must match a branch literal character for character.
    /// </summary>
    private string Reward1;

    /// <summary>
    /// Name of the second reward, taken from Unlock2 at the same index. A null or empty value means
    /// the level has only one reward, and ShowRewards then switches to the one-slot layout.
    /// </summary>
    private string Reward2;

    /// <summary>
    /// Set by ShowRewards to the model spawned on the first pass of its loop. Reward2Object gets
    /// whatever O holds after the second pass.
    /// </summary>
    public GameObject Reward1Object;

    public GameObject Reward2Object;

    /// <summary>
    /// Anchors the spawned models are parented to. The first pass uses Reward1Point and the second
    /// uses Reward2Point, and the first anchor's local y is moved along with its slot's layout.
    /// </summary>
    public Transform Reward1Point;

    public Transform Reward2Point;

    /// <summary>
    /// Backgrounds of the two slots. Reward2BG is enabled or disabled by ShowRewards, depending on
    /// whether the level has a second reward.
    /// </summary>
    public UISprite Reward1BG;

    public UISprite Reward2BG;

    /// <summary>
    /// Reward1Label always gets the FoodName entry for the level. Reward2Label is written only
    /// inside the Domo branches of ShowRewards.
    /// </summary>
    public UILabel Reward1Label;

    public UILabel Reward2Label;

    /// <summary>
    /// Counts the passes of the reward loop in ShowRewards and decides whether Reward1Object or
    /// Reward2Object receives the spawned model. It is never reset in this class, so it must be
    /// below 2 on entry for anything to be placed. After one full call it holds 2.
    /// </summary>
    public int RewardsPlaced;

    /// <summary>
    /// Food prefabs. Each one is spawned by exactly one reward name in ShowRewards and scaled to
    /// 10000 on every axis after it is parented.
    /// </summary>
    public GameObject Boba;

    public GameObject Burger;

    public GameObject Cappacino;

    public GameObject ChickenLeg;

    public GameObject Chips;

    public GameObject Cookie;

    public GameObject CottonCandy;

    public GameObject Creampuff;

    public GameObject Cupcake;

    public GameObject Pretzel;

    public GameObject FriedTofu;

    public GameObject Fries;

    public GameObject GingerBreadMan;

    public GameObject HotDog;

    public GameObject Popsicle;

    public GameObject IceCream;

    public GameObject IceCreamSandwich;

    public GameObject Donut;

    public GameObject Pie;

    public GameObject Omelette;

    public GameObject OnionRings;

    public GameObject Pizza;

    public GameObject Popcorn;

    public GameObject PotatoMeatStew;

    public GameObject Ramen;

    public GameObject ShavedIce;

    public GameObject Sushi;

    public GameObject Taco;

    public GameObject Takoyaki;

    public GameObject BananaSplit;

    public GameObject CupcakeDozen;

    public GameObject DonutDozen;

    public GameObject CakeSlice;

    public GameObject BirthdayCake;

    /// <summary>
    /// Domo prefabs spawned unchanged by their own branch. Each is placed at local (0, -37.5, 0),
    /// scaled to 50 and turned to 180 degrees about local Y.
    /// </summary>
    public GameObject SpringDomo;

    public GameObject MagnetDomo;

    public GameObject GiantDomo;

    public GameObject ChefDomo;

    public GameObject AstronautDomo;

    /// <summary>
    /// Shared base prefab for the retextured Domo rewards. Each such branch spawns it and replaces
    /// the main texture on its direct child named "domo".
    /// </summary>
    public GameObject NormalDomo;

    public GameObject UncleDomo;

    public GameObject MummyDomo;

    public GameObject VampireDomo;

    public GameObject DevilDomo;

    /// <summary>
    /// Textures put on the NormalDomo instance's "domo" child by the branch with the matching
    /// reward name. Only those branches read these fields.
    /// </summary>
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

    public Texture GhostDomo;

    /// <summary>
    /// Public, but ShowRewards overwrites it with the UILabel found on the "Counter" object before
    /// disabling that label, so any inspector assignment is replaced.
    /// </summary>
    public UILabel ScaleLabel;

    public LevelUpWindowScript() { }
    /// <summary>
    /// Runs once, when the component is first enabled. It caches the text data and then deactivates
    /// this window's GameObject, so the window stays hidden until something reactivates it. Start
    /// does not run again on later reactivation, so the cached references are never refreshed.
    /// </summary>
    public virtual void Start()
    {
        // GameObject.Find returns null when no active object has this name. In that case both
        // cached fields stay null and every ShowRewards call takes its logging branch.
        TextDataObject = GameObject.Find("TextData");
        if (TextDataObject != null)
            this.TextData = ((TextDataScript)TextDataObject.GetComponent("TextDataScript"));
        // Deactivation comes after the lookups because GameObject.Find only sees active objects,
        // and this window's own references are already resolved by then.
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Fills the window for the level stored in PlayerPrefs. It needs an active object named
    /// "Counter" with a UILabel, and it needs Start to have found "TextData". Worked example: with
    /// Level 3, Reward1 = Unlock1[2], Reward2 = Unlock2[2] and Reward1Label shows FoodName[2]. If
    /// Unlock2[2] is empty, only slot 1 is laid out for a single reward.
    /// </summary>
    public virtual void ShowRewards()
    {
        // GameObject.Find returns null when no active "Counter" object exists, and the
        // GetComponent call on it would then fail. Nothing in this class re-enables the label
        // after it is disabled here.
        ScaleLabel = (UILabel)GameObject.Find("Counter").GetComponent(typeof(UILabel));
        ScaleLabel.enabled = false;
        // The else branch is taken both when Start has not run yet and when Start found no
        // "TextData" object. The counter label is disabled either way.
        if (TextDataObject != null) {
            // PlayerPrefs.GetInt returns 0 for a missing key, which would give index -1. The
            // stored Level must therefore be at least 1 and within the length of every table
            // indexed below. Level is read again for each of the three lookups.
            Reward1 = TextData.Unlock1[(PlayerPrefs.GetInt("Level")) - 1];
            Reward2 = TextData.Unlock2[(PlayerPrefs.GetInt("Level")) - 1];
            // Both null and empty count as "no second reward". With one reward, the first slot's
            // background, label and anchor move to local y -57.5 and the second background is
            // disabled. With two rewards, they move to y 10 and the second background is enabled.
            // Only y changes; x and z are rebuilt from the current values.
            if (Reward2 == null || Reward2 == String.Empty) {
                this.Reward1BG.transform.localPosition = new Vector3(this.Reward1BG.transform.localPosition.x, -57.5f, this.Reward1BG.transform.localPosition.z);
                this.Reward1Label.transform.localPosition = new Vector3(this.Reward1Label.transform.localPosition.x, -57.5f, this.Reward1Label.transform.localPosition.z);
                this.Reward1Point.transform.localPosition = new Vector3(this.Reward1Point.transform.localPosition.x, -57.5f, this.Reward1Point.transform.localPosition.z);
                // Only the second slot's background is switched here. Reward2Label and
                // Reward2Point keep their state from the inspector or from earlier calls.
                this.Reward2BG.enabled = false;
            } else {
                this.Reward1BG.transform.localPosition = new Vector3(this.Reward1BG.transform.localPosition.x, 10, this.Reward1BG.transform.localPosition.z);
                this.Reward1Label.transform.localPosition = new Vector3(this.Reward1Label.transform.localPosition.x, 10, this.Reward1Label.transform.localPosition.z);
                this.Reward1Point.transform.localPosition = new Vector3(this.Reward1Point.transform.localPosition.x, 10, this.Reward1Point.transform.localPosition.z);
                this.Reward2BG.enabled = true;
            }
            // The first caption comes from FoodName at the level's index, not from the Reward1
            // string. The text shown therefore depends on FoodName and Unlock1 having the same
            // order.
            this.Reward1Label.text = TextData.FoodName[(PlayerPrefs.GetInt("Level")) - 1];
            // These locals are declared outside the loop, so a pass whose name matches no branch
            // keeps O from the previous pass. With an empty Reward2, the second pass therefore
            // stores the first model in Reward2Object as well and sets its layer again. If the
            // first pass matches nothing, O is still null when its layer is set.
            Renderer RewardRenderer = null;
            // R and S start on slot 1 and are switched to slot 2 at the end of each pass.
            Transform R = Reward1Point;
            GameObject O = null;
            string S = Reward1;
            // Runs at most two passes, one per slot, counted by the RewardsPlaced field. Each pass
            // compares S with the names below from the top down and runs only the first branch
            // that matches.
            while (RewardsPlaced < 2) {
                // Reward names must match these literals exactly, including spacing and spelling.
                // For example, "Veggie Sushi" selects the Sushi prefab and nothing else.
                if (S == "Veggie Sushi") {
                    // Food pattern, repeated for every food name. The model is spawned through
                    // ObjectRecycler.GOInstantiate at the anchor's world position with no rotation
                    // and then parented to the anchor. Assigning transform.parent keeps world
                    // position and rotation, so the model ends up at the anchor's local origin.
                    O = ObjectRecycler.GOInstantiate(Sushi, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    // Scale is set after parenting, so 10000 is relative to the anchor's own
                    // scale, not to the world.
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Gingerbread Cookie") {
                    O = ObjectRecycler.GOInstantiate(GingerBreadMan, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Cotton Candy") {
                    O = ObjectRecycler.GOInstantiate(CottonCandy, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Slice of Blueberry Pie") {
                    O = ObjectRecycler.GOInstantiate(Pie, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Profiterole") {
                    O = ObjectRecycler.GOInstantiate(Creampuff, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Potato Chips") {
                    O = ObjectRecycler.GOInstantiate(Chips, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Pretzel") {
                    O = ObjectRecycler.GOInstantiate(Pretzel, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Vanilla Cupcake") {
                    O = ObjectRecycler.GOInstantiate(Cupcake, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Popsicle") {
                    O = ObjectRecycler.GOInstantiate(Popsicle, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Takoyaki") {
                    O = ObjectRecycler.GOInstantiate(Takoyaki, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Popcorn") {
                    O = ObjectRecycler.GOInstantiate(Popcorn, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Ice Cream Sandwich") {
                    O = ObjectRecycler.GOInstantiate(IceCreamSandwich, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "French Fries") {
                    O = ObjectRecycler.GOInstantiate(Fries, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Vanilla Ice Cream Cone") {
                    O = ObjectRecycler.GOInstantiate(IceCream, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Hard Shell Taco") {
                    O = ObjectRecycler.GOInstantiate(Taco, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Onion Ring Basket") {
                    O = ObjectRecycler.GOInstantiate(OnionRings, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Cheddar Omelette") {
                    O = ObjectRecycler.GOInstantiate(Omelette, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Supreme Pizza Slice") {
                    O = ObjectRecycler.GOInstantiate(Pizza, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Fried Chicken Leg") {
                    O = ObjectRecycler.GOInstantiate(ChickenLeg, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Fried Tofu") {
                    O = ObjectRecycler.GOInstantiate(FriedTofu, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Gourmet Cheeseburger") {
                    O = ObjectRecycler.GOInstantiate(Burger, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Decaf Cappucino") {
                    O = ObjectRecycler.GOInstantiate(Cappacino, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Banana Split") {
                    O = ObjectRecycler.GOInstantiate(BananaSplit, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Shaved Ice Dessert") {
                    O = ObjectRecycler.GOInstantiate(ShavedIce, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Potato Meat Stew") {
                    O = ObjectRecycler.GOInstantiate(PotatoMeatStew, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Tonkatsu Ramen") {
                    O = ObjectRecycler.GOInstantiate(Ramen, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Boba Milk Tea") {
                    O = ObjectRecycler.GOInstantiate(Boba, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Slice of Cake") {
                    O = ObjectRecycler.GOInstantiate(CakeSlice, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Dozen Donuts") {
                    O = ObjectRecycler.GOInstantiate(DonutDozen, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Cupcake Tower") {
                    O = ObjectRecycler.GOInstantiate(CupcakeDozen, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Birthday Cake") {
                    O = ObjectRecycler.GOInstantiate(BirthdayCake, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localScale = new Vector3(10000, 10000, 10000);
                } else if (S == "Spring Domo") {
                    O = ObjectRecycler.GOInstantiate(SpringDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    // This local offset replaces the anchor-origin position that parenting
                    // produced, so Domo models sit 37.5 units below their anchor in its local
                    // space.
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    // Each Domo prefab branch uses a fixed CostumeName index: Spring 1, Magnet 2,
                    // Chef 3, Astronaut 4, Giant 5. The branch order differs from the index order,
                    // because Giant comes before Chef.
                    Reward2Label.text = TextData.CostumeName[1];
                } else if (S == "Magnet Domo") {
                    O = ObjectRecycler.GOInstantiate(MagnetDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.CostumeName[2];
                } else if (S == "Giant Domo") {
                    O = ObjectRecycler.GOInstantiate(GiantDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.CostumeName[5];
                } else if (S == "Chef Domo") {
                    O = ObjectRecycler.GOInstantiate(ChefDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.CostumeName[3];
                } else if (S == "Astronaut Domo") {
                    O = ObjectRecycler.GOInstantiate(AstronautDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.CostumeName[4];
                } else if (S == "Skeleton Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    // FindChild looks only at direct children by exact name. The cast assumes the
                    // component found is a Renderer.
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = SkeletonDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    // Skin captions come from SkinName at fixed indices: Skeleton 2, Pink through
                    // Workout 3 to 20 in branch order, Uncle 21, Mummy 24, Vampire 25, Devil 26,
                    // Ghost 27.
                    Reward2Label.text = TextData.SkinName[2];
                } else if (S == "Mummy Domo") {
                    O = ObjectRecycler.GOInstantiate(MummyDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[24];
                } else if (S == "Vampire Domo") {
                    O = ObjectRecycler.GOInstantiate(VampireDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[25];
                } else if (S == "Devil Domo") {
                    O = ObjectRecycler.GOInstantiate(DevilDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[26];
                } else if (S == "Ghost Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = GhostDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[27];
                } else if (S == "Pink Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = PinkDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[3];
                } else if (S == "Green Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = GreenDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[4];
                } else if (S == "Blue Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = BlueDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[5];
                } else if (S == "Leopard Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = LeopardDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[6];
                } else if (S == "Argyle Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = ArgyleDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[7];
                } else if (S == "Eggplant Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = EggplantDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[8];
                } else if (S == "Flag Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = FlagDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[9];
                } else if (S == "Headphones Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = HeadphonesDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[10];
                } else if (S == "Lucha Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = LuchaDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[11];
                } else if (S == "Nerd Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = NerdDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[12];
                } else if (S == "Pirate Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = PirateDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[13];
                } else if (S == "Prom Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = PromDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[14];
                } else if (S == "Robo Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = RoboDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[15];
                } else if (S == "Strawberry Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = StrawberryDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[16];
                } else if (S == "Tux Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = TuxDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[17];
                } else if (S == "Union Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = UnionDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[18];
                } else if (S == "Watermelon Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = WatermelonDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[19];
                } else if (S == "Workout Domo") {
                    O = ObjectRecycler.GOInstantiate(NormalDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    RewardRenderer = (Renderer)(O.transform.FindChild("domo").GetComponent(typeof(Renderer)));
                    RewardRenderer.material.mainTexture = WorkoutDomo;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[20];
                } else if (S == "Uncle Domo") {
                    O = ObjectRecycler.GOInstantiate(UncleDomo, R.position, Quaternion.identity);
                    O.transform.parent = R;
                    O.transform.localPosition = new Vector3(0, -37.5f, 0);
                    O.transform.localScale = new Vector3(50, 50, 50);
                    O.transform.localEulerAngles = new Vector3(O.transform.localEulerAngles.x, 180, O.transform.localEulerAngles.z);
                    Reward2Label.text = TextData.SkinName[21];
                }
                // The first pass stores the model in Reward1Object and the second pass in
                // Reward2Object. This follows the counter, not the anchor R.
                if (RewardsPlaced == 0)
                    Reward1Object = O;

                else
                    Reward2Object = O;
                // The root is put on layer 8 here, because SetLayerRecursively changes only the
                // object's descendants.
                O.layer = 8;
                // Applies layer 8 to every descendant of the spawned model, so all of its child
                // meshes share the root's layer.
                this.SetLayerRecursively(O);
                // Switches to slot 2 for the next pass. After the second pass these assignments
                // have no further effect, because RewardsPlaced reaches 2 and the loop ends.
                R = Reward2Point;
                S = Reward2;
                // RewardsPlaced ends at 2 and is not reset in this class. A later ShowRewards call
                // still updates the layout and Reward1Label but skips the loop, so it spawns
                // nothing and leaves Reward2Label as it was.
                RewardsPlaced += 1;
            }
        }
        
        else
            Debug.Log("The level up window isn't going to show you anything relevant, because you didn't launch the game from FirstSceneToLoad.");
    }

    /// <summary>
    /// Puts every child of go, and through the recursive call every deeper descendant, on layer 8;
    /// go itself is left unchanged.
    /// </summary>
    public virtual void SetLayerRecursively(GameObject go)
    {
        // Iterating a Transform yields only its direct children, in sibling order. The recursion
        // then visits the whole subtree depth first.
        foreach (Transform child in go.transform) {
            child.gameObject.layer = 8;
            // Each child's layer is set before its own children are visited, so the order of
            // visits does not change the final result.
            this.SetLayerRecursively(child.gameObject);
        }
    }

    public virtual void Main() { }
}
