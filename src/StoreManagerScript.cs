/*
 * Runs a store screen. On start it places a display object for each food beside a row of frames,
 * highlights the tab for the current category and marks the items the player owns, all read from
 * PlayerPrefs. Category holds the selected page. ChangeCategory recolours the six tabs, sets the
 * page title and raises Move; Update then slides CategoryGroup toward that page's x offset each
 * frame until it snaps into place and clears Move. UpdateButtons and UpdateText only read saved
 * keys and write to labels and sprites, so either can be run again to refresh the view. Update
 * also reads a few keys that rewrite or seed saved progress directly.
 */
using System;
using UnityEngine;

[Serializable]
public class StoreManagerScript : MonoBehaviour
{
	private LORNETIANetwork.WWWInfo wwwVerifyPurchase;
	
	public string[] productIdentifiers;
	
	/// <summary>
	/// Selected page. ChangeCategory and Update act on values 1 to 6, one page per value, spaced
	/// 768 units apart along x. With 7, Update jumps straight to x = 0 with no slide. With any
	/// other value nothing changes on screen, and Update keeps Move raised on every frame until
	/// Category is changed.
	/// </summary>
	public int Category;
	
	/// <summary>
	/// UpdateText fills this and DiamondCounter with the raw saved counts, with no grouping or
	/// other formatting.
	/// </summary>
	public UILabel GemCounter;
	
	public UILabel DiamondCounter;
	
	public UILabel CategoryName;
	
	/// <summary>
	/// UpdateText fills these five labels with the localized owned prefix followed directly by the
	/// stored boost count.
	/// </summary>
	public UILabel DoubleGemsOwned;
	
	public UILabel TripleGemsOwned;
	
	public UILabel DoubleDiamondsOwned;
	
	public UILabel FartSaversOwned;
	
	public UILabel HeadStartsOwned;
	
	/// <summary>
	/// Tab background sprites, in page order 1 to 6. ChangeCategory tints the selected one pure
	/// white and the other five at half brightness.
	/// </summary>
	public UISprite Tab1Sprite;
	
	public UISprite Tab2Sprite;
	
	public UISprite Tab3Sprite;
	
	public UISprite Tab4Sprite;
	
	public UISprite Tab5Sprite;
	
	public UISprite Tab6Sprite;
	
	/// <summary>
	/// Tab icons, paired one to one with the tab sprites above and tinted the same way, so a tab
	/// and its icon always share one brightness.
	/// </summary>
	public UISprite Tab1Icon;
	
	public UISprite Tab2Icon;
	
	public UISprite Tab3Icon;
	
	public UISprite Tab4Icon;
	
	public UISprite Tab5Icon;
	
	public UISprite Tab6Icon;
	
	public UILabel SpringDomoLabel;
	
	public UILabel MagnetDomoLabel;
	
	public UILabel GiantDomoLabel;
	
	public UILabel ChefDomoLabel;
	
	public UILabel AstronautDomoLabel;
	
	public UILabel SpringDomoPrice;
	
	public UILabel MagnetDomoPrice;
	
	public UILabel GiantDomoPrice;
	
	public UILabel ChefDomoPrice;
	
	public UILabel AstronautDomoPrice;
	
	/// <summary>
	/// Parent of every page. Update changes only its local x to move between pages; y and z keep
	/// whatever the scene gave them.
	/// </summary>
	public GameObject CategoryGroup;
	
	/// <summary>
	/// Food templates, used in Start in declaration order. Sushi goes to FoodFrame1 and each later
	/// field to the next frame, ending with BirthdayCake in FoodFrame31.
	/// </summary>
	public GameObject Sushi;
	
	public GameObject GingerBreadMan;
	
	public GameObject CottonCandy;
	
	public GameObject Pie;
	
	public GameObject Creampuff;
	
	public GameObject Chips;
	
	public GameObject Pretzel;
	
	public GameObject Cupcake;
	
	public GameObject Popsicle;
	
	public GameObject Takoyaki;
	
	public GameObject Popcorn;
	
	public GameObject IceCreamSandwich;
	
	public GameObject Fries;
	
	public GameObject IceCream;
	
	public GameObject Taco;
	
	public GameObject OnionRings;
	
	public GameObject Omelette;
	
	public GameObject Pizza;
	
	public GameObject ChickenLeg;
	
	public GameObject FriedTofu;
	
	public GameObject Burger;
	
	public GameObject Cappacino;
	
	public GameObject BananaSplit;
	
	public GameObject ShavedIce;
	
	public GameObject PotatoMeatStew;
	
	public GameObject Ramen;
	
	public GameObject Boba;
	
	public GameObject CakeSlice;
	
	public GameObject DonutDozen;
	
	public GameObject CupcakeDozen;
	
	public GameObject BirthdayCake;
	
	/// <summary>
	/// Anchors for the food displays. Start places each item at its frame's origin, offset on the
	/// frame's local z, and then moves the item under the frame's own parent. A frame without a
	/// parent leaves its item at the scene root.
	/// </summary>
	public Transform FoodFrame1;
	
	public Transform FoodFrame2;
	
	public Transform FoodFrame3;
	
	public Transform FoodFrame4;
	
	public Transform FoodFrame5;
	
	public Transform FoodFrame6;
	
	public Transform FoodFrame7;
	
	public Transform FoodFrame8;
	
	public Transform FoodFrame9;
	
	public Transform FoodFrame10;
	
	public Transform FoodFrame11;
	
	public Transform FoodFrame12;
	
	public Transform FoodFrame13;
	
	public Transform FoodFrame14;
	
	public Transform FoodFrame15;
	
	public Transform FoodFrame16;
	
	public Transform FoodFrame17;
	
	public Transform FoodFrame18;
	
	public Transform FoodFrame19;
	
	public Transform FoodFrame20;
	
	public Transform FoodFrame21;
	
	public Transform FoodFrame22;
	
	public Transform FoodFrame23;
	
	public Transform FoodFrame24;
	
	public Transform FoodFrame25;
	
	public Transform FoodFrame26;
	
	public Transform FoodFrame27;
	
	public Transform FoodFrame28;
	
	public Transform FoodFrame29;
	
	public Transform FoodFrame30;
	
	public Transform FoodFrame31;
	
	/// <summary>
	/// Sprite and label pairs for the store buttons. The 1xx buttons map to the suit level keys,
	/// and 301 to 331 follow the same food order as the frames (301 Sushi to 331 BirthdayCake). The
	/// 4xx buttons map to skin numbers 1 to 27. UpdateButtons decides what each one shows.
	/// </summary>
	public UISprite Button101_Sprite;
	
	public UILabel Button101_Label;
	
	public UISprite Button102_Sprite;
	
	public UILabel Button102_Label;
	
	public UISprite Button103_Sprite;
	
	public UILabel Button103_Label;
	
	public UISprite Button104_Sprite;
	
	public UILabel Button104_Label;
	
	public UISprite Button105_Sprite;
	
	public UILabel Button105_Label;
	
	public UISprite Button301_Sprite;
	
	public UILabel Button301_Label;
	
	public UISprite Button302_Sprite;
	
	public UILabel Button302_Label;
	
	public UISprite Button303_Sprite;
	
	public UILabel Button303_Label;
	
	public UISprite Button304_Sprite;
	
	public UILabel Button304_Label;
	
	public UISprite Button305_Sprite;
	
	public UILabel Button305_Label;
	
	public UISprite Button306_Sprite;
	
	public UILabel Button306_Label;
	
	public UISprite Button307_Sprite;
	
	public UILabel Button307_Label;
	
	public UISprite Button308_Sprite;
	
	public UILabel Button308_Label;
	
	public UISprite Button309_Sprite;
	
	public UILabel Button309_Label;
	
	public UISprite Button310_Sprite;
	
	public UILabel Button310_Label;
	
	public UISprite Button311_Sprite;
	
	public UILabel Button311_Label;
	
	public UISprite Button312_Sprite;
	
	public UILabel Button312_Label;
	
	public UISprite Button313_Sprite;
	
	public UILabel Button313_Label;
	
	public UISprite Button314_Sprite;
	
	public UILabel Button314_Label;
	
	public UISprite Button315_Sprite;
	
	public UILabel Button315_Label;
	
	public UISprite Button316_Sprite;
	
	public UILabel Button316_Label;
	
	public UISprite Button317_Sprite;
	
	public UILabel Button317_Label;
	
	public UISprite Button318_Sprite;
	
	public UILabel Button318_Label;
	
	public UISprite Button319_Sprite;
	
	public UILabel Button319_Label;
	
	public UISprite Button320_Sprite;
	
	public UILabel Button320_Label;
	
	public UISprite Button321_Sprite;
	
	public UILabel Button321_Label;
	
	public UISprite Button322_Sprite;
	
	public UILabel Button322_Label;
	
	public UISprite Button323_Sprite;
	
	public UILabel Button323_Label;
	
	public UISprite Button324_Sprite;
	
	public UILabel Button324_Label;
	
	public UISprite Button325_Sprite;
	
	public UILabel Button325_Label;
	
	public UISprite Button326_Sprite;
	
	public UILabel Button326_Label;
	
	public UISprite Button327_Sprite;
	
	public UILabel Button327_Label;
	
	public UISprite Button328_Sprite;
	
	public UILabel Button328_Label;
	
	public UISprite Button329_Sprite;
	
	public UILabel Button329_Label;
	
	public UISprite Button330_Sprite;
	
	public UILabel Button330_Label;
	
	public UISprite Button331_Sprite;
	
	public UILabel Button331_Label;
	
	public UISprite Button401_Sprite;
	
	public UILabel Button401_Label;
	
	public UISprite Button402_Sprite;
	
	public UILabel Button402_Label;
	
	public UISprite Button403_Sprite;
	
	public UILabel Button403_Label;
	
	public UISprite Button404_Sprite;
	
	public UILabel Button404_Label;
	
	public UISprite Button405_Sprite;
	
	public UILabel Button405_Label;
	
	public UISprite Button406_Sprite;
	
	public UILabel Button406_Label;
	
	public UISprite Button407_Sprite;
	
	public UILabel Button407_Label;
	
	public UISprite Button408_Sprite;
	
	public UILabel Button408_Label;
	
	public UISprite Button409_Sprite;
	
	public UILabel Button409_Label;
	
	public UISprite Button410_Sprite;
	
	public UILabel Button410_Label;
	
	public UISprite Button411_Sprite;
	
	public UILabel Button411_Label;
	
	public UISprite Button412_Sprite;
	
	public UILabel Button412_Label;
	
	public UISprite Button413_Sprite;
	
	public UILabel Button413_Label;
	
	public UISprite Button414_Sprite;
	
	public UILabel Button414_Label;
	
	public UISprite Button415_Sprite;
	
	public UILabel Button415_Label;
	
	public UISprite Button416_Sprite;
	
	public UILabel Button416_Label;
	
	public UISprite Button417_Sprite;
	
	public UILabel Button417_Label;
	
	public UISprite Button418_Sprite;
	
	public UILabel Button418_Label;
	
	public UISprite Button419_Sprite;
	
	public UILabel Button419_Label;
	
	public UISprite Button420_Sprite;
	
	public UILabel Button420_Label;
	
	public UISprite Button421_Sprite;
	
	public UILabel Button421_Label;
	
	public UISprite Button422_Sprite;
	
	public UILabel Button422_Label;
	
	/// <summary>
	/// Skin buttons 423 to 427 have only a label. For every skin button, UpdateButtons writes label
	/// text and no sprite.
	/// </summary>
	public UILabel Button423_Label;
	
	public UILabel Button424_Label;
	
	public UILabel Button425_Label;
	
	public UILabel Button426_Label;
	
	public UILabel Button427_Label;
	
	/// <summary>
	/// Set in Start from the object named TextData. Whether that object exists decides if the rest
	/// of Start runs at all.
	/// </summary>
	public TextDataScript TextData;
	
	/// <summary>
	/// Raised by ChangeCategory and cleared by Update once CategoryGroup has reached the x that
	/// belongs to Category.
	/// </summary>
	public bool Move;
	
	/// <summary>
	/// Looked up by name in Start and null when no such object exists. While it is null, the l and
	/// up keys in Update do nothing.
	/// </summary>
	public GameObject FeltStore;
	
	public StoreManagerScript()
	{
	}
	
	/// <summary>
	/// Runs once through Unity's Start message. Everything after the FeltStore lookup depends on an
	/// object named TextData; without it no food is placed, no tab is tinted and every label keeps
	/// its scene text. ChangeCategory runs first, so the title and tabs match the Category set in
	/// the scene and Move is raised before the first Update.
	/// </summary>
	public void Start()
	{
		// Searched before the TextData check, so the l and up keys still depend on this result
		// when the rest of the setup is skipped.
		this.FeltStore = GameObject.Find("FeltStore");
		// GameObject.Find returns null when no active object has this name. In that case the whole
		// block below is skipped.
		GameObject textDataObject = GameObject.Find("TextData");
		if (textDataObject != null)
		{
			// GetComponent by type returns a Component, hence the cast. If the object has no
			// TextDataScript, TextData stays null and the setup still goes on.
			this.TextData = (TextDataScript) textDataObject.GetComponent(typeof(TextDataScript));
			this.ChangeCategory();
			// Each food goes through the same four steps. It is created from its template at this
			// object's position, given its frame as parent, set to local position (0, 0, -65), and
			// moved under the frame's parent. Setting transform.parent keeps the world position,
			// so the item stays where the frame placed it.
			GameObject gameObject2 = ObjectRecycler.GOInstantiate(this.Sushi, this.transform.position, Quaternion.identity);
			gameObject2.transform.parent = this.FoodFrame1;
			gameObject2.transform.localPosition = new Vector3(0f, 0f, -65f);
			// From here on the item is a sibling of the frame. Moving, scaling or hiding the frame
			// later does not carry the item with it.
			gameObject2.transform.parent = this.FoodFrame1.transform.parent;
			GameObject gameObject3 = ObjectRecycler.GOInstantiate(this.GingerBreadMan, this.transform.position, Quaternion.identity);
			gameObject3.transform.parent = this.FoodFrame2;
			gameObject3.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject3.transform.parent = this.FoodFrame2.transform.parent;
			GameObject gameObject4 = ObjectRecycler.GOInstantiate(this.CottonCandy, this.transform.position, Quaternion.identity);
			gameObject4.transform.parent = this.FoodFrame3;
			gameObject4.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject4.transform.parent = this.FoodFrame3.transform.parent;
			GameObject gameObject5 = ObjectRecycler.GOInstantiate(this.Pie, this.transform.position, Quaternion.identity);
			gameObject5.transform.parent = this.FoodFrame4;
			gameObject5.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject5.transform.parent = this.FoodFrame4.transform.parent;
			// The -65 local z is measured in the frame's space, so a frame's scale and rotation
			// change where the item lands in the world.
			GameObject gameObject6 = ObjectRecycler.GOInstantiate(this.Creampuff, this.transform.position, Quaternion.identity);
			gameObject6.transform.parent = this.FoodFrame5;
			gameObject6.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject6.transform.parent = this.FoodFrame5.transform.parent;
			GameObject gameObject7 = ObjectRecycler.GOInstantiate(this.Chips, this.transform.position, Quaternion.identity);
			gameObject7.transform.parent = this.FoodFrame6;
			gameObject7.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject7.transform.parent = this.FoodFrame6.transform.parent;
			GameObject gameObject8 = ObjectRecycler.GOInstantiate(this.Pretzel, this.transform.position, Quaternion.identity);
			gameObject8.transform.parent = this.FoodFrame7;
			gameObject8.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject8.transform.parent = this.FoodFrame7.transform.parent;
			GameObject gameObject9 = ObjectRecycler.GOInstantiate(this.Cupcake, this.transform.position, Quaternion.identity);
			gameObject9.transform.parent = this.FoodFrame8;
			gameObject9.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject9.transform.parent = this.FoodFrame8.transform.parent;
			GameObject gameObject10 = ObjectRecycler.GOInstantiate(this.Popsicle, this.transform.position, Quaternion.identity);
			gameObject10.transform.parent = this.FoodFrame9;
			gameObject10.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject10.transform.parent = this.FoodFrame9.transform.parent;
			GameObject gameObject11 = ObjectRecycler.GOInstantiate(this.Takoyaki, this.transform.position, Quaternion.identity);
			gameObject11.transform.parent = this.FoodFrame10;
			gameObject11.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject11.transform.parent = this.FoodFrame10.transform.parent;
			GameObject gameObject12 = ObjectRecycler.GOInstantiate(this.Popcorn, this.transform.position, Quaternion.identity);
			gameObject12.transform.parent = this.FoodFrame11;
			gameObject12.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject12.transform.parent = this.FoodFrame11.transform.parent;
			GameObject gameObject13 = ObjectRecycler.GOInstantiate(this.IceCreamSandwich, this.transform.position, Quaternion.identity);
			gameObject13.transform.parent = this.FoodFrame12;
			gameObject13.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject13.transform.parent = this.FoodFrame12.transform.parent;
			GameObject gameObject14 = ObjectRecycler.GOInstantiate(this.Fries, this.transform.position, Quaternion.identity);
			gameObject14.transform.parent = this.FoodFrame13;
			gameObject14.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject14.transform.parent = this.FoodFrame13.transform.parent;
			// Food 14, IceCream, matches button 314 in UpdateButtons. The frame number and the
			// button's last two digits agree for every food.
			GameObject gameObject15 = ObjectRecycler.GOInstantiate(this.IceCream, this.transform.position, Quaternion.identity);
			gameObject15.transform.parent = this.FoodFrame14;
			gameObject15.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject15.transform.parent = this.FoodFrame14.transform.parent;
			GameObject gameObject16 = ObjectRecycler.GOInstantiate(this.Taco, this.transform.position, Quaternion.identity);
			gameObject16.transform.parent = this.FoodFrame15;
			gameObject16.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject16.transform.parent = this.FoodFrame15.transform.parent;
			GameObject gameObject17 = ObjectRecycler.GOInstantiate(this.OnionRings, this.transform.position, Quaternion.identity);
			gameObject17.transform.parent = this.FoodFrame16;
			gameObject17.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject17.transform.parent = this.FoodFrame16.transform.parent;
			GameObject gameObject18 = ObjectRecycler.GOInstantiate(this.Omelette, this.transform.position, Quaternion.identity);
			gameObject18.transform.parent = this.FoodFrame17;
			gameObject18.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject18.transform.parent = this.FoodFrame17.transform.parent;
			GameObject gameObject19 = ObjectRecycler.GOInstantiate(this.Pizza, this.transform.position, Quaternion.identity);
			gameObject19.transform.parent = this.FoodFrame18;
			gameObject19.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject19.transform.parent = this.FoodFrame18.transform.parent;
			GameObject gameObject20 = ObjectRecycler.GOInstantiate(this.ChickenLeg, this.transform.position, Quaternion.identity);
			gameObject20.transform.parent = this.FoodFrame19;
			gameObject20.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject20.transform.parent = this.FoodFrame19.transform.parent;
			GameObject gameObject21 = ObjectRecycler.GOInstantiate(this.FriedTofu, this.transform.position, Quaternion.identity);
			gameObject21.transform.parent = this.FoodFrame20;
			gameObject21.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject21.transform.parent = this.FoodFrame20.transform.parent;
			GameObject gameObject22 = ObjectRecycler.GOInstantiate(this.Burger, this.transform.position, Quaternion.identity);
			gameObject22.transform.parent = this.FoodFrame21;
			gameObject22.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject22.transform.parent = this.FoodFrame21.transform.parent;
			GameObject gameObject23 = ObjectRecycler.GOInstantiate(this.Cappacino, this.transform.position, Quaternion.identity);
			gameObject23.transform.parent = this.FoodFrame22;
			gameObject23.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject23.transform.parent = this.FoodFrame22.transform.parent;
			GameObject gameObject24 = ObjectRecycler.GOInstantiate(this.BananaSplit, this.transform.position, Quaternion.identity);
			gameObject24.transform.parent = this.FoodFrame23;
			gameObject24.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject24.transform.parent = this.FoodFrame23.transform.parent;
			GameObject gameObject25 = ObjectRecycler.GOInstantiate(this.ShavedIce, this.transform.position, Quaternion.identity);
			gameObject25.transform.parent = this.FoodFrame24;
			gameObject25.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject25.transform.parent = this.FoodFrame24.transform.parent;
			GameObject gameObject26 = ObjectRecycler.GOInstantiate(this.PotatoMeatStew, this.transform.position, Quaternion.identity);
			gameObject26.transform.parent = this.FoodFrame25;
			gameObject26.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject26.transform.parent = this.FoodFrame25.transform.parent;
			GameObject gameObject27 = ObjectRecycler.GOInstantiate(this.Ramen, this.transform.position, Quaternion.identity);
			gameObject27.transform.parent = this.FoodFrame26;
			// Only Ramen gets a y offset, -0.15 along its frame's local y. Every other food uses y
			// = 0.
			gameObject27.transform.localPosition = new Vector3(0f, -0.15f, -65f);
			gameObject27.transform.parent = this.FoodFrame26.transform.parent;
			GameObject gameObject28 = ObjectRecycler.GOInstantiate(this.Boba, this.transform.position, Quaternion.identity);
			gameObject28.transform.parent = this.FoodFrame27;
			gameObject28.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject28.transform.parent = this.FoodFrame27.transform.parent;
			GameObject gameObject29 = ObjectRecycler.GOInstantiate(this.CakeSlice, this.transform.position, Quaternion.identity);
			gameObject29.transform.parent = this.FoodFrame28;
			gameObject29.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject29.transform.parent = this.FoodFrame28.transform.parent;
			GameObject gameObject30 = ObjectRecycler.GOInstantiate(this.DonutDozen, this.transform.position, Quaternion.identity);
			gameObject30.transform.parent = this.FoodFrame29;
			gameObject30.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject30.transform.parent = this.FoodFrame29.transform.parent;
			GameObject gameObject31 = ObjectRecycler.GOInstantiate(this.CupcakeDozen, this.transform.position, Quaternion.identity);
			gameObject31.transform.parent = this.FoodFrame30;
			gameObject31.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject31.transform.parent = this.FoodFrame30.transform.parent;
			// Last food, BirthdayCake into FoodFrame31, matching button 331.
			GameObject gameObject32 = ObjectRecycler.GOInstantiate(this.BirthdayCake, this.transform.position, Quaternion.identity);
			gameObject32.transform.parent = this.FoodFrame31;
			gameObject32.transform.localPosition = new Vector3(0f, 0f, -65f);
			gameObject32.transform.parent = this.FoodFrame31.transform.parent;
			// Both calls only read PlayerPrefs and write to labels, so they can be run again after
			// a purchase without repeating the placement above.
			this.UpdateButtons();
			this.UpdateText();
		}
	}
	
	/// <summary>
	/// Writes the gem and diamond totals and the five boost counts. PlayerPrefs.GetInt returns 0
	/// for a missing key, so a new save shows 0 everywhere. Concatenating with string.Empty
	/// converts the int with default formatting: 12500 shows as 12500.
	/// </summary>
	public virtual void UpdateText()
	{
		this.GemCounter.text = string.Empty + PlayerPrefs.GetInt("Gems");
		this.DiamondCounter.text = string.Empty + PlayerPrefs.GetInt("Diamonds");
		// Prefix and count are joined with no space added, so any spacing has to come from the
		// localized text.
		this.DoubleGemsOwned.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED") + PlayerPrefs.GetInt("DoubleGemBoosts");
		this.TripleGemsOwned.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED") + PlayerPrefs.GetInt("TripleGemBoosts");
		this.DoubleDiamondsOwned.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED") + PlayerPrefs.GetInt("DoubleDiamondBoosts");
		this.FartSaversOwned.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED") + PlayerPrefs.GetInt("FartSaverBoosts");
		this.HeadStartsOwned.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED") + PlayerPrefs.GetInt("HeadStartBoosts");
	}
	
	/// <summary>
	/// Each frame has two independent parts. First comes the page slide while Move is raised; then
	/// come the key checks, which run whether or not a slide is in progress.
	/// </summary>
	public virtual void Update()
	{
		if (this.Move == true)
		{
			// Category n targets x = -(n - 1) * 768, which is 0 for page 1.
			if (this.Category == 1)
			{
				// Mathf.Lerp moves a fraction deltaTime * 10 of the remaining distance each frame,
				// clamped to 1. At 60 fps that fraction is about 0.167. Sliding from page 1 at 0
				// to page 2 at -768 reaches about -128 after one frame and about -235 after two,
				// slowing as it nears the target. At 30 fps the fraction is about 0.333, so the
				// slide covers the distance in fewer, larger steps.
				float num = Mathf.Lerp(this.CategoryGroup.transform.localPosition.x, 0f, Time.deltaTime * 10f);
				// Vector3 is a struct, so the position is copied, its x is changed and the whole
				// vector is written back. Assigning transform.localPosition.x directly would not
				// compile.
				Vector3 localPosition = this.CategoryGroup.transform.localPosition;
				float num2;
				localPosition.x = num2 = num;
				Vector3 vector;
				this.CategoryGroup.transform.localPosition = vector = localPosition;
				// The lerp only closes a fraction of the gap each frame. Once x is within 1 unit
				// of the target it is set exactly and Move is cleared. Without this snap, x would
				// keep creeping toward the target and Move would stay raised.
				if (this.CategoryGroup.transform.localPosition.x > -1 && this.CategoryGroup.transform.localPosition.x < 1)
				{
					int num3 = 0;
					Vector3 localPosition2 = this.CategoryGroup.transform.localPosition;
					float num4;
					localPosition2.x = num4 = num3;
					Vector3 vector2;
					this.CategoryGroup.transform.localPosition = vector2 = localPosition2;
					this.Move = false;
				}
			}
			else
			{
				if (this.Category == 2)
				{
					// Page 2 sits at -768. The open window (-769, -767) is the same one-unit snap
					// around the target.
					float num5 = Mathf.Lerp(this.CategoryGroup.transform.localPosition.x, -768f, Time.deltaTime * 10f);
					Vector3 localPosition3 = this.CategoryGroup.transform.localPosition;
					float num6;
					localPosition3.x = num6 = num5;
					Vector3 vector3;
					this.CategoryGroup.transform.localPosition = vector3 = localPosition3;
					// The snap window is tested after the new x is written, so a frame that lands
					// inside it snaps in that same frame.
					if (this.CategoryGroup.transform.localPosition.x > -769 && this.CategoryGroup.transform.localPosition.x < -767)
					{
						int num7 = -768;
						Vector3 localPosition4 = this.CategoryGroup.transform.localPosition;
						float num8;
						localPosition4.x = num8 = num7;
						Vector3 vector4;
						this.CategoryGroup.transform.localPosition = vector4 = localPosition4;
						this.Move = false;
					}
				}
				else
				{
					if (this.Category == 3)
					{
						// Page 3 sits at -1536, which is -2 * 768.
						float num9 = Mathf.Lerp(this.CategoryGroup.transform.localPosition.x, -1536f, Time.deltaTime * 10f);
						Vector3 localPosition5 = this.CategoryGroup.transform.localPosition;
						float num10;
						localPosition5.x = num10 = num9;
						Vector3 vector5;
						this.CategoryGroup.transform.localPosition = vector5 = localPosition5;
						if (this.CategoryGroup.transform.localPosition.x > -1537 && this.CategoryGroup.transform.localPosition.x < -1535)
						{
							int num11 = -1536;
							Vector3 localPosition6 = this.CategoryGroup.transform.localPosition;
							float num12;
							localPosition6.x = num12 = num11;
							Vector3 vector6;
							this.CategoryGroup.transform.localPosition = vector6 = localPosition6;
							this.Move = false;
						}
					}
					else
					{
						if (this.Category == 4)
						{
							// Page 4 sits at -2304, which is -3 * 768.
							float num13 = Mathf.Lerp(this.CategoryGroup.transform.localPosition.x, -2304f, Time.deltaTime * 10f);
							Vector3 localPosition7 = this.CategoryGroup.transform.localPosition;
							float num14;
							localPosition7.x = num14 = num13;
							Vector3 vector7;
							this.CategoryGroup.transform.localPosition = vector7 = localPosition7;
							if (this.CategoryGroup.transform.localPosition.x > -2305 && this.CategoryGroup.transform.localPosition.x < -2303)
							{
								int num15 = -2304;
								Vector3 localPosition8 = this.CategoryGroup.transform.localPosition;
								float num16;
								localPosition8.x = num16 = num15;
								Vector3 vector8;
								this.CategoryGroup.transform.localPosition = vector8 = localPosition8;
								this.Move = false;
							}
						}
						else
						{
							if (this.Category == 5)
							{
								// Page 5 sits at -3072, which is -4 * 768.
								float num17 = Mathf.Lerp(this.CategoryGroup.transform.localPosition.x, -3072f, Time.deltaTime * 10f);
								Vector3 localPosition9 = this.CategoryGroup.transform.localPosition;
								float num18;
								localPosition9.x = num18 = num17;
								Vector3 vector9;
								this.CategoryGroup.transform.localPosition = vector9 = localPosition9;
								if (this.CategoryGroup.transform.localPosition.x > -3073 && this.CategoryGroup.transform.localPosition.x < -3071)
								{
									int num19 = -3072;
									Vector3 localPosition10 = this.CategoryGroup.transform.localPosition;
									float num20;
									localPosition10.x = num20 = num19;
									Vector3 vector10;
									this.CategoryGroup.transform.localPosition = vector10 = localPosition10;
									this.Move = false;
								}
							}
							else
							{
								if (this.Category == 6)
								{
									// Page 6 sits at -3840, which is -5 * 768, the farthest page.
									float num21 = Mathf.Lerp(this.CategoryGroup.transform.localPosition.x, -3840f, Time.deltaTime * 10f);
									Vector3 localPosition11 = this.CategoryGroup.transform.localPosition;
									float num22;
									localPosition11.x = num22 = num21;
									Vector3 vector11;
									this.CategoryGroup.transform.localPosition = vector11 = localPosition11;
									if (this.CategoryGroup.transform.localPosition.x > -3841 && this.CategoryGroup.transform.localPosition.x < -3839)
									{
										int num23 = -3840;
										Vector3 localPosition12 = this.CategoryGroup.transform.localPosition;
										float num24;
										localPosition12.x = num24 = num23;
										Vector3 vector12;
										this.CategoryGroup.transform.localPosition = vector12 = localPosition12;
										this.Move = false;
									}
								}
								else
								{
									// Category 7 jumps to page 1's x at once, with no lerp, and
									// clears Move in the same frame. If Category is outside 1 to
									// 7, no branch matches and Move stays true, so the chain is
									// tested again every frame until Category changes.
									if (this.Category == 7)
									{
										int num25 = 0;
										Vector3 localPosition13 = this.CategoryGroup.transform.localPosition;
										float num26;
										localPosition13.x = num26 = num25;
										Vector3 vector13;
										this.CategoryGroup.transform.localPosition = vector13 = localPosition13;
										this.Move = false;
									}
								}
							}
						}
					}
				}
			}
		}
		// Key r deletes every saved key with PlayerPrefs.DeleteAll and then writes a fixed
		// starting set: one suit level, skins 1 and 22 unlocked with skin 1 selected, three foods,
		// and default goals and settings. Nothing here refreshes this screen's labels, so they
		// keep their old text until UpdateText and UpdateButtons run again.
		if (Input.GetKeyDown("r"))
		{
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt("LevelsLoaded", 8);
			PlayerPrefs.SetInt("SpringSuitLevel", 1);
			// UpdateButtons does not read the _Purchased keys; it reads SpringSuitLevel and the
			// DomoSkin_N_Unlocked keys, which are seeded here too. After the next refresh, button
			// 101 shows as owned, 401 shows on and 422 shows off.
			PlayerPrefs.SetInt("101_Purchased", 1);
			PlayerPrefs.SetInt("DomoSkin_1_Unlocked", 1);
			PlayerPrefs.SetInt("DomoSkin_22_Unlocked", 1);
			PlayerPrefs.SetInt("401_Purchased", 1);
			PlayerPrefs.SetInt("422_Purchased", 1);
			PlayerPrefs.SetInt("ControlScheme", 1);
			PlayerPrefs.SetInt("DiamondReward", 1);
			// FoodUnlocked, the goals and PuckLimit are only written here; nothing else shown
			// reads them.
			PlayerPrefs.SetInt("FoodUnlocked", 3);
			PlayerPrefs.SetInt("FoodGoal", 1000);
			PlayerPrefs.SetInt("CircleGoal", 3);
			PlayerPrefs.SetInt("PuckLimit", 3);
			PlayerPrefs.SetInt("SFXVolume", 1);
			PlayerPrefs.SetInt("DomoSkin", 1);
			PlayerPrefs.SetInt("Level", 1);
			// Donut, Cookie and HotDog get 1 here, but none of them has a button checked in
			// UpdateButtons.
			PlayerPrefs.SetInt("Donut", 1);
			PlayerPrefs.SetInt("Cookie", 1);
			PlayerPrefs.SetInt("HotDog", 1);
		}
		// Key l sets Level to 30, but only while an object named FeltStore was found at Start.
		if (Input.GetKeyDown("l") && this.FeltStore != null)
		{
			PlayerPrefs.SetInt("Level", 30);
		}
		// Key up adds one to Level per press. A missing Level key reads as 0, so the first press
		// stores 1.
		if (Input.GetKeyDown("up") && this.FeltStore != null)
		{
			PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
		}
		// Key u sets every food key to 1. That covers all 31 keys UpdateButtons checks for buttons
		// 301 to 331, plus Cookie, HotDog and Donut. The buttons change only when UpdateButtons
		// runs again.
		if (Input.GetKeyDown("u"))
		{
			PlayerPrefs.SetInt("Boba", 1);
			PlayerPrefs.SetInt("Burger", 1);
			PlayerPrefs.SetInt("Cappacino", 1);
			PlayerPrefs.SetInt("ChickenLeg", 1);
			PlayerPrefs.SetInt("Chips", 1);
			PlayerPrefs.SetInt("Cookie", 1);
			PlayerPrefs.SetInt("CottonCandy", 1);
			PlayerPrefs.SetInt("Creampuff", 1);
			PlayerPrefs.SetInt("Cupcake", 1);
			PlayerPrefs.SetInt("Pretzel", 1);
			PlayerPrefs.SetInt("FriedTofu", 1);
			PlayerPrefs.SetInt("Fries", 1);
			PlayerPrefs.SetInt("GingerBreadMan", 1);
			PlayerPrefs.SetInt("HotDog", 1);
			PlayerPrefs.SetInt("Popsicle", 1);
			PlayerPrefs.SetInt("IceCream", 1);
			PlayerPrefs.SetInt("IceCreamSandwich", 1);
			PlayerPrefs.SetInt("Donut", 1);
			PlayerPrefs.SetInt("Pie", 1);
			PlayerPrefs.SetInt("Omelette", 1);
			PlayerPrefs.SetInt("OnionRings", 1);
			PlayerPrefs.SetInt("Pizza", 1);
			PlayerPrefs.SetInt("Popcorn", 1);
			PlayerPrefs.SetInt("PotatoMeatStew", 1);
			PlayerPrefs.SetInt("Ramen", 1);
			PlayerPrefs.SetInt("ShavedIce", 1);
			PlayerPrefs.SetInt("Sushi", 1);
			PlayerPrefs.SetInt("Taco", 1);
			PlayerPrefs.SetInt("Takoyaki", 1);
			PlayerPrefs.SetInt("BananaSplit", 1);
			PlayerPrefs.SetInt("CupcakeDozen", 1);
			PlayerPrefs.SetInt("DonutDozen", 1);
			PlayerPrefs.SetInt("CakeSlice", 1);
			PlayerPrefs.SetInt("BirthdayCake", 1);
		}
	}
	
	/// <summary>
	/// Sets the page title and tab tints for Category, then always raises Move so Update slides
	/// CategoryGroup to the page. The nested checks test 1 first, then 2, and so on. Values 1 to 6
	/// each get a title key plus exactly one white tab and icon; the others stay at half grey (0.5,
	/// 0.5, 0.5) with full alpha. For any other value, 7 included, the title and tints keep their
	/// previous state.
	/// </summary>
	public virtual void ChangeCategory()
	{
		if (this.Category != 1)
		{
			if (this.Category != 2)
			{
				if (this.Category != 3)
				{
					if (this.Category != 4)
					{
						if (this.Category != 5)
						{
							// The empty branch covers every value other than 1 to 6. It writes
							// nothing, so whatever tab was lit before stays lit.
							if (this.Category != 6)
							{
							}
							else
							{
								// Category 6 uses the gem title and lights only the sixth tab and
								// icon.
								this.CategoryName.text = LORNETIALocalization.Get("!!DOMO_STORE_GEM");
								this.Tab1Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
								this.Tab2Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
								this.Tab3Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
								this.Tab4Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
								this.Tab5Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
								this.Tab6Sprite.color = new Color(1f, 1f, 1f, 1f);
								this.Tab1Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
								this.Tab2Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
								this.Tab3Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
								this.Tab4Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
								this.Tab5Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
								this.Tab6Icon.color = new Color(1f, 1f, 1f, 1f);
							}
						}
						else
						{
							// Category 5 is the diamond page (the padlock opens it); 6 is the gem
							// page (BuyButtonScript opens it when gems run short).
							this.CategoryName.text = LORNETIALocalization.Get("!!DOMO_STORE_DIAMOND");
							this.Tab1Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
							this.Tab2Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
							this.Tab3Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
							this.Tab4Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
							this.Tab5Sprite.color = new Color(1f, 1f, 1f, 1f);
							this.Tab6Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
							this.Tab1Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
							this.Tab2Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
							this.Tab3Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
							this.Tab4Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
							this.Tab5Icon.color = new Color(1f, 1f, 1f, 1f);
							this.Tab6Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
						}
					}
					else
					{
						// Category 4 uses the collectible title and lights only the fourth tab and
						// icon.
						this.CategoryName.text = LORNETIALocalization.Get("!!DOMO_STORE_COLLECTIBLE");
						this.Tab1Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
						this.Tab2Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
						this.Tab3Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
						this.Tab4Sprite.color = new Color(1f, 1f, 1f, 1f);
						this.Tab5Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
						this.Tab6Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
						this.Tab1Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
						this.Tab2Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
						this.Tab3Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
						this.Tab4Icon.color = new Color(1f, 1f, 1f, 1f);
						this.Tab5Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
						this.Tab6Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					}
				}
				else
				{
					// Category 3 uses the grocery title and lights only the third tab and icon.
					this.CategoryName.text = LORNETIALocalization.Get("!!DOMO_STORE_GROCERY");
					this.Tab1Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					this.Tab2Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					this.Tab3Sprite.color = new Color(1f, 1f, 1f, 1f);
					this.Tab4Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					this.Tab5Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					this.Tab6Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					this.Tab1Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					this.Tab2Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					this.Tab3Icon.color = new Color(1f, 1f, 1f, 1f);
					this.Tab4Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					this.Tab5Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
					this.Tab6Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				}
			}
			else
			{
				// Category 2 uses the boost title and lights only the second tab and icon.
				this.CategoryName.text = LORNETIALocalization.Get("!!DOMO_STORE_BOOST");
				this.Tab1Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				this.Tab2Sprite.color = new Color(1f, 1f, 1f, 1f);
				this.Tab3Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				this.Tab4Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				this.Tab5Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				this.Tab6Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				this.Tab1Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				this.Tab2Icon.color = new Color(1f, 1f, 1f, 1f);
				this.Tab3Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				this.Tab4Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				this.Tab5Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				this.Tab6Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			}
		}
		else
		{
			// Category 1 uses the costume title and lights only the first tab and icon, the page
			// that Update places at x = 0.
			this.CategoryName.text = LORNETIALocalization.Get("!!DOMO_STORE_COSTUME");
			this.Tab1Sprite.color = new Color(1f, 1f, 1f, 1f);
			this.Tab2Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			this.Tab3Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			this.Tab4Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			this.Tab5Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			this.Tab6Sprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			this.Tab1Icon.color = new Color(1f, 1f, 1f, 1f);
			this.Tab2Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			this.Tab3Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			this.Tab4Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			this.Tab5Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
			this.Tab6Icon.color = new Color(0.5f, 0.5f, 0.5f, 1f);
		}
		// Move is raised outside every branch, so a call that leaves Category unchanged still
		// restarts the slide. If CategoryGroup is already at its target, Update snaps it and
		// clears Move on the next frame.
		this.Move = true;
	}
	
	/// <summary>
	/// Marks owned store items. Costumes 101..105 are owned when the suit their button sells (101
	/// spring, 102 magnet, 103 chef, 104 astronaut, 105 giant) has a non-zero level.
	/// Foods 301..331 are owned when their key is above 0. Skins 401..427 show on or off when their
	/// key equals 1. It never resets a button, so an item owned earlier stays marked within the
	/// scene even if the key later changes.
	/// </summary>
	public virtual void UpdateButtons()
	{
		// Suit buttons test != 0, so any non-zero level marks the button, a negative one included.
		// The food buttons further down test > 0 instead.
		if (PlayerPrefs.GetInt("SpringSuitLevel") != 0)
		{
			// Marking a button does three things: it swaps the sprite to OwnedButton, sets the
			// label's x and y scale to 55 and writes the localized owned text. The same three
			// steps repeat for every suit and food button.
			this.Button101_Sprite.spriteName = "OwnedButton";
			int num = 55;
			// Scale x and y are written in two separate copy-and-assign passes, because Vector3 is
			// a struct. The end result is one localScale of (55, 55, previous z).
			Vector3 localScale = this.Button101_Label.transform.localScale;
			float num2;
			localScale.x = num2 = num;
			Vector3 vector;
			this.Button101_Label.transform.localScale = vector = localScale;
			int num3 = 55;
			Vector3 localScale2 = this.Button101_Label.transform.localScale;
			float num4;
			localScale2.y = num4 = num3;
			Vector3 vector2;
			this.Button101_Label.transform.localScale = vector2 = localScale2;
			this.Button101_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		// Button 102 reads the magnet suit level, with the same owned handling as 101.
		if (PlayerPrefs.GetInt("MagnetSuitLevel") != 0)
		{
			this.Button102_Sprite.spriteName = "OwnedButton";
			int num5 = 55;
			Vector3 localScale3 = this.Button102_Label.transform.localScale;
			float num6;
			localScale3.x = num6 = num5;
			Vector3 vector3;
			this.Button102_Label.transform.localScale = vector3 = localScale3;
			int num7 = 55;
			Vector3 localScale4 = this.Button102_Label.transform.localScale;
			float num8;
			localScale4.y = num8 = num7;
			Vector3 vector4;
			this.Button102_Label.transform.localScale = vector4 = localScale4;
			this.Button102_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("ChefSuitLevel") != 0)
		{
			this.Button103_Sprite.spriteName = "OwnedButton";
			int num9 = 55;
			Vector3 localScale5 = this.Button103_Label.transform.localScale;
			float num10;
			localScale5.x = num10 = num9;
			Vector3 vector5;
			this.Button103_Label.transform.localScale = vector5 = localScale5;
			int num11 = 55;
			Vector3 localScale6 = this.Button103_Label.transform.localScale;
			float num12;
			localScale6.y = num12 = num11;
			Vector3 vector6;
			this.Button103_Label.transform.localScale = vector6 = localScale6;
			this.Button103_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("AstronautSuitLevel") != 0)
		{
			this.Button104_Sprite.spriteName = "OwnedButton";
			int num13 = 55;
			Vector3 localScale7 = this.Button104_Label.transform.localScale;
			float num14;
			localScale7.x = num14 = num13;
			Vector3 vector7;
			this.Button104_Label.transform.localScale = vector7 = localScale7;
			int num15 = 55;
			Vector3 localScale8 = this.Button104_Label.transform.localScale;
			float num16;
			localScale8.y = num16 = num15;
			Vector3 vector8;
			this.Button104_Label.transform.localScale = vector8 = localScale8;
			this.Button104_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		// Button 105 reads the giant suit, even though it follows 104 astronaut in button order.
		// The key, not the position in this list, decides which suit the button reflects.
		if (PlayerPrefs.GetInt("GiantSuitLevel") != 0)
		{
			this.Button105_Sprite.spriteName = "OwnedButton";
			int num17 = 55;
			Vector3 localScale9 = this.Button105_Label.transform.localScale;
			float num18;
			localScale9.x = num18 = num17;
			Vector3 vector9;
			this.Button105_Label.transform.localScale = vector9 = localScale9;
			int num19 = 55;
			Vector3 localScale10 = this.Button105_Label.transform.localScale;
			float num20;
			localScale10.y = num20 = num19;
			Vector3 vector10;
			this.Button105_Label.transform.localScale = vector10 = localScale10;
			this.Button105_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		// Foods test > 0. A key that is 0, missing or negative leaves the button exactly as the
		// scene placed it.
		if (PlayerPrefs.GetInt("Sushi") > 0)
		{
			this.Button301_Sprite.spriteName = "OwnedButton";
			int num21 = 55;
			Vector3 localScale11 = this.Button301_Label.transform.localScale;
			float num22;
			localScale11.x = num22 = num21;
			Vector3 vector11;
			this.Button301_Label.transform.localScale = vector11 = localScale11;
			int num23 = 55;
			Vector3 localScale12 = this.Button301_Label.transform.localScale;
			float num24;
			localScale12.y = num24 = num23;
			Vector3 vector12;
			this.Button301_Label.transform.localScale = vector12 = localScale12;
			this.Button301_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("GingerBreadMan") > 0)
		{
			this.Button302_Sprite.spriteName = "OwnedButton";
			int num25 = 55;
			Vector3 localScale13 = this.Button302_Label.transform.localScale;
			float num26;
			localScale13.x = num26 = num25;
			Vector3 vector13;
			this.Button302_Label.transform.localScale = vector13 = localScale13;
			int num27 = 55;
			Vector3 localScale14 = this.Button302_Label.transform.localScale;
			float num28;
			localScale14.y = num28 = num27;
			Vector3 vector14;
			this.Button302_Label.transform.localScale = vector14 = localScale14;
			this.Button302_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("CottonCandy") > 0)
		{
			this.Button303_Sprite.spriteName = "OwnedButton";
			int num29 = 55;
			Vector3 localScale15 = this.Button303_Label.transform.localScale;
			float num30;
			localScale15.x = num30 = num29;
			Vector3 vector15;
			this.Button303_Label.transform.localScale = vector15 = localScale15;
			int num31 = 55;
			Vector3 localScale16 = this.Button303_Label.transform.localScale;
			float num32;
			localScale16.y = num32 = num31;
			Vector3 vector16;
			this.Button303_Label.transform.localScale = vector16 = localScale16;
			this.Button303_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Pie") > 0)
		{
			this.Button304_Sprite.spriteName = "OwnedButton";
			int num33 = 55;
			Vector3 localScale17 = this.Button304_Label.transform.localScale;
			float num34;
			localScale17.x = num34 = num33;
			Vector3 vector17;
			this.Button304_Label.transform.localScale = vector17 = localScale17;
			int num35 = 55;
			Vector3 localScale18 = this.Button304_Label.transform.localScale;
			float num36;
			localScale18.y = num36 = num35;
			Vector3 vector18;
			this.Button304_Label.transform.localScale = vector18 = localScale18;
			this.Button304_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		// Button 305 is Creampuff, the fifth food, in the same order Start uses for FoodFrame5.
		if (PlayerPrefs.GetInt("Creampuff") > 0)
		{
			this.Button305_Sprite.spriteName = "OwnedButton";
			int num37 = 55;
			Vector3 localScale19 = this.Button305_Label.transform.localScale;
			float num38;
			localScale19.x = num38 = num37;
			Vector3 vector19;
			this.Button305_Label.transform.localScale = vector19 = localScale19;
			int num39 = 55;
			Vector3 localScale20 = this.Button305_Label.transform.localScale;
			float num40;
			localScale20.y = num40 = num39;
			Vector3 vector20;
			this.Button305_Label.transform.localScale = vector20 = localScale20;
			this.Button305_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Chips") > 0)
		{
			this.Button306_Sprite.spriteName = "OwnedButton";
			int num41 = 55;
			Vector3 localScale21 = this.Button306_Label.transform.localScale;
			float num42;
			localScale21.x = num42 = num41;
			Vector3 vector21;
			this.Button306_Label.transform.localScale = vector21 = localScale21;
			int num43 = 55;
			Vector3 localScale22 = this.Button306_Label.transform.localScale;
			float num44;
			localScale22.y = num44 = num43;
			Vector3 vector22;
			this.Button306_Label.transform.localScale = vector22 = localScale22;
			this.Button306_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Pretzel") > 0)
		{
			this.Button307_Sprite.spriteName = "OwnedButton";
			int num45 = 55;
			Vector3 localScale23 = this.Button307_Label.transform.localScale;
			float num46;
			localScale23.x = num46 = num45;
			Vector3 vector23;
			this.Button307_Label.transform.localScale = vector23 = localScale23;
			int num47 = 55;
			Vector3 localScale24 = this.Button307_Label.transform.localScale;
			float num48;
			localScale24.y = num48 = num47;
			Vector3 vector24;
			this.Button307_Label.transform.localScale = vector24 = localScale24;
			this.Button307_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Cupcake") > 0)
		{
			this.Button308_Sprite.spriteName = "OwnedButton";
			int num49 = 55;
			Vector3 localScale25 = this.Button308_Label.transform.localScale;
			float num50;
			localScale25.x = num50 = num49;
			Vector3 vector25;
			this.Button308_Label.transform.localScale = vector25 = localScale25;
			int num51 = 55;
			Vector3 localScale26 = this.Button308_Label.transform.localScale;
			float num52;
			localScale26.y = num52 = num51;
			Vector3 vector26;
			this.Button308_Label.transform.localScale = vector26 = localScale26;
			this.Button308_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Popsicle") > 0)
		{
			this.Button309_Sprite.spriteName = "OwnedButton";
			int num53 = 55;
			Vector3 localScale27 = this.Button309_Label.transform.localScale;
			float num54;
			localScale27.x = num54 = num53;
			Vector3 vector27;
			this.Button309_Label.transform.localScale = vector27 = localScale27;
			int num55 = 55;
			Vector3 localScale28 = this.Button309_Label.transform.localScale;
			float num56;
			localScale28.y = num56 = num55;
			Vector3 vector28;
			this.Button309_Label.transform.localScale = vector28 = localScale28;
			this.Button309_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Takoyaki") > 0)
		{
			this.Button310_Sprite.spriteName = "OwnedButton";
			int num57 = 55;
			Vector3 localScale29 = this.Button310_Label.transform.localScale;
			float num58;
			localScale29.x = num58 = num57;
			Vector3 vector29;
			this.Button310_Label.transform.localScale = vector29 = localScale29;
			int num59 = 55;
			Vector3 localScale30 = this.Button310_Label.transform.localScale;
			float num60;
			localScale30.y = num60 = num59;
			Vector3 vector30;
			this.Button310_Label.transform.localScale = vector30 = localScale30;
			this.Button310_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Popcorn") > 0)
		{
			this.Button311_Sprite.spriteName = "OwnedButton";
			int num61 = 55;
			Vector3 localScale31 = this.Button311_Label.transform.localScale;
			float num62;
			localScale31.x = num62 = num61;
			Vector3 vector31;
			this.Button311_Label.transform.localScale = vector31 = localScale31;
			int num63 = 55;
			Vector3 localScale32 = this.Button311_Label.transform.localScale;
			float num64;
			localScale32.y = num64 = num63;
			Vector3 vector32;
			this.Button311_Label.transform.localScale = vector32 = localScale32;
			this.Button311_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("IceCreamSandwich") > 0)
		{
			this.Button312_Sprite.spriteName = "OwnedButton";
			int num65 = 55;
			Vector3 localScale33 = this.Button312_Label.transform.localScale;
			float num66;
			localScale33.x = num66 = num65;
			Vector3 vector33;
			this.Button312_Label.transform.localScale = vector33 = localScale33;
			int num67 = 55;
			Vector3 localScale34 = this.Button312_Label.transform.localScale;
			float num68;
			localScale34.y = num68 = num67;
			Vector3 vector34;
			this.Button312_Label.transform.localScale = vector34 = localScale34;
			this.Button312_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		// Button 313 is Fries, matching FoodFrame13 in Start.
		if (PlayerPrefs.GetInt("Fries") > 0)
		{
			this.Button313_Sprite.spriteName = "OwnedButton";
			int num69 = 55;
			Vector3 localScale35 = this.Button313_Label.transform.localScale;
			float num70;
			localScale35.x = num70 = num69;
			Vector3 vector35;
			this.Button313_Label.transform.localScale = vector35 = localScale35;
			int num71 = 55;
			Vector3 localScale36 = this.Button313_Label.transform.localScale;
			float num72;
			localScale36.y = num72 = num71;
			Vector3 vector36;
			this.Button313_Label.transform.localScale = vector36 = localScale36;
			this.Button313_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("IceCream") > 0)
		{
			this.Button314_Sprite.spriteName = "OwnedButton";
			int num73 = 55;
			Vector3 localScale37 = this.Button314_Label.transform.localScale;
			float num74;
			localScale37.x = num74 = num73;
			Vector3 vector37;
			this.Button314_Label.transform.localScale = vector37 = localScale37;
			int num75 = 55;
			Vector3 localScale38 = this.Button314_Label.transform.localScale;
			float num76;
			localScale38.y = num76 = num75;
			Vector3 vector38;
			this.Button314_Label.transform.localScale = vector38 = localScale38;
			this.Button314_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Taco") > 0)
		{
			this.Button315_Sprite.spriteName = "OwnedButton";
			int num77 = 55;
			Vector3 localScale39 = this.Button315_Label.transform.localScale;
			float num78;
			localScale39.x = num78 = num77;
			Vector3 vector39;
			this.Button315_Label.transform.localScale = vector39 = localScale39;
			int num79 = 55;
			Vector3 localScale40 = this.Button315_Label.transform.localScale;
			float num80;
			localScale40.y = num80 = num79;
			Vector3 vector40;
			this.Button315_Label.transform.localScale = vector40 = localScale40;
			this.Button315_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("OnionRings") > 0)
		{
			this.Button316_Sprite.spriteName = "OwnedButton";
			int num81 = 55;
			Vector3 localScale41 = this.Button316_Label.transform.localScale;
			float num82;
			localScale41.x = num82 = num81;
			Vector3 vector41;
			this.Button316_Label.transform.localScale = vector41 = localScale41;
			int num83 = 55;
			Vector3 localScale42 = this.Button316_Label.transform.localScale;
			float num84;
			localScale42.y = num84 = num83;
			Vector3 vector42;
			this.Button316_Label.transform.localScale = vector42 = localScale42;
			this.Button316_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Omelette") > 0)
		{
			this.Button317_Sprite.spriteName = "OwnedButton";
			int num85 = 55;
			Vector3 localScale43 = this.Button317_Label.transform.localScale;
			float num86;
			localScale43.x = num86 = num85;
			Vector3 vector43;
			this.Button317_Label.transform.localScale = vector43 = localScale43;
			int num87 = 55;
			Vector3 localScale44 = this.Button317_Label.transform.localScale;
			float num88;
			localScale44.y = num88 = num87;
			Vector3 vector44;
			this.Button317_Label.transform.localScale = vector44 = localScale44;
			this.Button317_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Pizza") > 0)
		{
			this.Button318_Sprite.spriteName = "OwnedButton";
			int num89 = 55;
			Vector3 localScale45 = this.Button318_Label.transform.localScale;
			float num90;
			localScale45.x = num90 = num89;
			Vector3 vector45;
			this.Button318_Label.transform.localScale = vector45 = localScale45;
			int num91 = 55;
			Vector3 localScale46 = this.Button318_Label.transform.localScale;
			float num92;
			localScale46.y = num92 = num91;
			Vector3 vector46;
			this.Button318_Label.transform.localScale = vector46 = localScale46;
			this.Button318_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("ChickenLeg") > 0)
		{
			this.Button319_Sprite.spriteName = "OwnedButton";
			int num93 = 55;
			Vector3 localScale47 = this.Button319_Label.transform.localScale;
			float num94;
			localScale47.x = num94 = num93;
			Vector3 vector47;
			this.Button319_Label.transform.localScale = vector47 = localScale47;
			int num95 = 55;
			Vector3 localScale48 = this.Button319_Label.transform.localScale;
			float num96;
			localScale48.y = num96 = num95;
			Vector3 vector48;
			this.Button319_Label.transform.localScale = vector48 = localScale48;
			this.Button319_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("FriedTofu") > 0)
		{
			this.Button320_Sprite.spriteName = "OwnedButton";
			int num97 = 55;
			Vector3 localScale49 = this.Button320_Label.transform.localScale;
			float num98;
			localScale49.x = num98 = num97;
			Vector3 vector49;
			this.Button320_Label.transform.localScale = vector49 = localScale49;
			int num99 = 55;
			Vector3 localScale50 = this.Button320_Label.transform.localScale;
			float num100;
			localScale50.y = num100 = num99;
			Vector3 vector50;
			this.Button320_Label.transform.localScale = vector50 = localScale50;
			this.Button320_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Burger") > 0)
		{
			this.Button321_Sprite.spriteName = "OwnedButton";
			int num101 = 55;
			Vector3 localScale51 = this.Button321_Label.transform.localScale;
			float num102;
			localScale51.x = num102 = num101;
			Vector3 vector51;
			this.Button321_Label.transform.localScale = vector51 = localScale51;
			int num103 = 55;
			Vector3 localScale52 = this.Button321_Label.transform.localScale;
			float num104;
			localScale52.y = num104 = num103;
			Vector3 vector52;
			this.Button321_Label.transform.localScale = vector52 = localScale52;
			this.Button321_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		// The key is spelled Cappacino, the same spelling used by the template field and the u
		// key, so all three refer to one saved value.
		if (PlayerPrefs.GetInt("Cappacino") > 0)
		{
			this.Button322_Sprite.spriteName = "OwnedButton";
			int num105 = 55;
			Vector3 localScale53 = this.Button322_Label.transform.localScale;
			float num106;
			localScale53.x = num106 = num105;
			Vector3 vector53;
			this.Button322_Label.transform.localScale = vector53 = localScale53;
			int num107 = 55;
			Vector3 localScale54 = this.Button322_Label.transform.localScale;
			float num108;
			localScale54.y = num108 = num107;
			Vector3 vector54;
			this.Button322_Label.transform.localScale = vector54 = localScale54;
			this.Button322_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("BananaSplit") > 0)
		{
			this.Button323_Sprite.spriteName = "OwnedButton";
			int num109 = 55;
			Vector3 localScale55 = this.Button323_Label.transform.localScale;
			float num110;
			localScale55.x = num110 = num109;
			Vector3 vector55;
			this.Button323_Label.transform.localScale = vector55 = localScale55;
			int num111 = 55;
			Vector3 localScale56 = this.Button323_Label.transform.localScale;
			float num112;
			localScale56.y = num112 = num111;
			Vector3 vector56;
			this.Button323_Label.transform.localScale = vector56 = localScale56;
			this.Button323_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("ShavedIce") > 0)
		{
			this.Button324_Sprite.spriteName = "OwnedButton";
			int num113 = 55;
			Vector3 localScale57 = this.Button324_Label.transform.localScale;
			float num114;
			localScale57.x = num114 = num113;
			Vector3 vector57;
			this.Button324_Label.transform.localScale = vector57 = localScale57;
			int num115 = 55;
			Vector3 localScale58 = this.Button324_Label.transform.localScale;
			float num116;
			localScale58.y = num116 = num115;
			Vector3 vector58;
			this.Button324_Label.transform.localScale = vector58 = localScale58;
			this.Button324_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("PotatoMeatStew") > 0)
		{
			this.Button325_Sprite.spriteName = "OwnedButton";
			int num117 = 55;
			Vector3 localScale59 = this.Button325_Label.transform.localScale;
			float num118;
			localScale59.x = num118 = num117;
			Vector3 vector59;
			this.Button325_Label.transform.localScale = vector59 = localScale59;
			int num119 = 55;
			Vector3 localScale60 = this.Button325_Label.transform.localScale;
			float num120;
			localScale60.y = num120 = num119;
			Vector3 vector60;
			this.Button325_Label.transform.localScale = vector60 = localScale60;
			this.Button325_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Ramen") > 0)
		{
			this.Button326_Sprite.spriteName = "OwnedButton";
			int num121 = 55;
			Vector3 localScale61 = this.Button326_Label.transform.localScale;
			float num122;
			localScale61.x = num122 = num121;
			Vector3 vector61;
			this.Button326_Label.transform.localScale = vector61 = localScale61;
			int num123 = 55;
			Vector3 localScale62 = this.Button326_Label.transform.localScale;
			float num124;
			localScale62.y = num124 = num123;
			Vector3 vector62;
			this.Button326_Label.transform.localScale = vector62 = localScale62;
			this.Button326_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("Boba") > 0)
		{
			this.Button327_Sprite.spriteName = "OwnedButton";
			int num125 = 55;
			Vector3 localScale63 = this.Button327_Label.transform.localScale;
			float num126;
			localScale63.x = num126 = num125;
			Vector3 vector63;
			this.Button327_Label.transform.localScale = vector63 = localScale63;
			int num127 = 55;
			Vector3 localScale64 = this.Button327_Label.transform.localScale;
			float num128;
			localScale64.y = num128 = num127;
			Vector3 vector64;
			this.Button327_Label.transform.localScale = vector64 = localScale64;
			this.Button327_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		// Button 328 checks two keys, CakeSlice and the same name followed by a space. Either one
		// above 0 is enough to mark it owned.
		if (PlayerPrefs.GetInt("CakeSlice") > 0 || PlayerPrefs.GetInt("CakeSlice ") > 0)
		{
			this.Button328_Sprite.spriteName = "OwnedButton";
			int num129 = 55;
			Vector3 localScale65 = this.Button328_Label.transform.localScale;
			float num130;
			localScale65.x = num130 = num129;
			Vector3 vector65;
			this.Button328_Label.transform.localScale = vector65 = localScale65;
			int num131 = 55;
			Vector3 localScale66 = this.Button328_Label.transform.localScale;
			float num132;
			localScale66.y = num132 = num131;
			Vector3 vector66;
			this.Button328_Label.transform.localScale = vector66 = localScale66;
			this.Button328_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		// DonutDozen is a separate key from Donut. Buying or seeding Donut does not mark button
		// 329.
		if (PlayerPrefs.GetInt("DonutDozen") > 0)
		{
			this.Button329_Sprite.spriteName = "OwnedButton";
			int num133 = 55;
			Vector3 localScale67 = this.Button329_Label.transform.localScale;
			float num134;
			localScale67.x = num134 = num133;
			Vector3 vector67;
			this.Button329_Label.transform.localScale = vector67 = localScale67;
			int num135 = 55;
			Vector3 localScale68 = this.Button329_Label.transform.localScale;
			float num136;
			localScale68.y = num136 = num135;
			Vector3 vector68;
			this.Button329_Label.transform.localScale = vector68 = localScale68;
			this.Button329_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("CupcakeDozen") > 0)
		{
			this.Button330_Sprite.spriteName = "OwnedButton";
			int num137 = 55;
			Vector3 localScale69 = this.Button330_Label.transform.localScale;
			float num138;
			localScale69.x = num138 = num137;
			Vector3 vector69;
			this.Button330_Label.transform.localScale = vector69 = localScale69;
			int num139 = 55;
			Vector3 localScale70 = this.Button330_Label.transform.localScale;
			float num140;
			localScale70.y = num140 = num139;
			Vector3 vector70;
			this.Button330_Label.transform.localScale = vector70 = localScale70;
			this.Button330_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		if (PlayerPrefs.GetInt("BirthdayCake") > 0)
		{
			this.Button331_Sprite.spriteName = "OwnedButton";
			int num141 = 55;
			Vector3 localScale71 = this.Button331_Label.transform.localScale;
			float num142;
			localScale71.x = num142 = num141;
			Vector3 vector71;
			this.Button331_Label.transform.localScale = vector71 = localScale71;
			int num143 = 55;
			Vector3 localScale72 = this.Button331_Label.transform.localScale;
			float num144;
			localScale72.y = num144 = num143;
			Vector3 vector72;
			this.Button331_Label.transform.localScale = vector72 = localScale72;
			this.Button331_Label.text = LORNETIALocalization.Get("!!DOMO_STORE_OWNED");
		}
		// Skin buttons only change their label text. An unlocked skin shows on when DomoSkin
		// equals its number (401 for 1, through 427 for 27) and off otherwise. DomoSkin holds one
		// number, so at most one unlocked skin shows on per call. A locked skin's label keeps its
		// previous text, and a stored value other than exactly 1 counts as locked.
		if (PlayerPrefs.GetInt("DomoSkin_1_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 1)
			{
				this.Button401_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button401_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		// Skin 2 pairs with button 402. Every later block follows the same rule with its own
		// number.
		if (PlayerPrefs.GetInt("DomoSkin_2_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 2)
			{
				this.Button402_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button402_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_3_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 3)
			{
				this.Button403_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button403_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_4_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 4)
			{
				this.Button404_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button404_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_5_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 5)
			{
				this.Button405_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button405_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_6_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 6)
			{
				this.Button406_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button406_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_7_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 7)
			{
				this.Button407_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button407_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_8_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 8)
			{
				this.Button408_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button408_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_9_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 9)
			{
				this.Button409_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button409_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		// From skin 10 on, the key has two digits, for example DomoSkin_10_Unlocked; the button
		// number is still 400 plus the skin number.
		if (PlayerPrefs.GetInt("DomoSkin_10_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 10)
			{
				this.Button410_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button410_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_11_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 11)
			{
				this.Button411_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button411_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_12_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 12)
			{
				this.Button412_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button412_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_13_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 13)
			{
				this.Button413_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button413_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_14_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 14)
			{
				this.Button414_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button414_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_15_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 15)
			{
				this.Button415_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button415_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_16_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 16)
			{
				this.Button416_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button416_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_17_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 17)
			{
				this.Button417_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button417_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_18_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 18)
			{
				this.Button418_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button418_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_19_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 19)
			{
				this.Button419_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button419_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_20_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 20)
			{
				this.Button420_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button420_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_21_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 21)
			{
				this.Button421_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button421_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		// Skin 22 is one of the two skins unlocked by the r key, which selects skin 1, so right
		// after that reset this label shows off.
		if (PlayerPrefs.GetInt("DomoSkin_22_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 22)
			{
				this.Button422_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button422_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		// From skin 23 on, the buttons have no sprite field. Apart from that they are handled the
		// same as skins 1 to 22.
		if (PlayerPrefs.GetInt("DomoSkin_23_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 23)
			{
				this.Button423_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button423_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_24_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 24)
			{
				this.Button424_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button424_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_25_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 25)
			{
				this.Button425_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button425_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		if (PlayerPrefs.GetInt("DomoSkin_26_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 26)
			{
				this.Button426_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button426_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
		// Skin 27 is the last one and pairs with button 427. A DomoSkin above 27, or 0 from a
		// missing key, leaves every unlocked skin showing off.
		if (PlayerPrefs.GetInt("DomoSkin_27_Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("DomoSkin") == 27)
			{
				this.Button427_Label.text = LORNETIALocalization.Get("!!DOMO_ON");
			}
			else
			{
				this.Button427_Label.text = LORNETIALocalization.Get("!!DOMO_OFF");
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
