/*
 * Drives a store screen with six category buttons and two draggable item menus. Start runs first:
 * it caches the title TextMesh, the drag scripts of Menu1 and Menu2, and the StoreItemScript and
 * local position of each store item in those two menus. ChangeCategory then reads the Category
 * field. It marks the matching button cyan and every other button blue, shows at most one of the
 * two menus while pushing the others back and disabling their dragging, and sets the title text.
 * Category must be set before ChangeCategory is called, and Start must already have run, because
 * ChangeCategory uses the references Start caches.
 */
using UnityEngine;
using System;

[Serializable]
public class ListControllerScript : MonoBehaviour {
	/// <summary>
	/// Object whose TextMesh shows the current category title; Start copies that component into
	/// CategoryText, which ChangeCategory then writes to.
	/// </summary>
	public GameObject CategoryName;
	public TextMesh CategoryText;
	
	/// <summary>
	/// The six category buttons. ChangeCategory swaps each one's main texture between BlueButton
	/// and CyanButton, so each needs a Renderer.
	/// </summary>
	public GameObject Category1;
	public GameObject Category2;
	public GameObject Category3;
	public GameObject Category4;
	public GameObject Category5;
	public GameObject Category6;
	
	/// <summary>
	/// Menu roots whose z position and drag script ChangeCategory toggles. Start fetches drag
	/// scripts only from Menu1 and Menu2, and ChangeCategory only moves those two.
	/// </summary>
	public GameObject Menu1;
	public GameObject Menu2;
	public GameObject Menu3;
	public GameObject Menu4;
	public GameObject Menu5;
	public GameObject Menu6;

	/// <summary>
	/// Filled by Start from the matching Menu object; only Menu1Script and Menu2Script are assigned
	/// there.
	/// </summary>
	public MenuDragScript Menu1Script;
	public MenuDragScript Menu2Script;
	public MenuDragScript Menu3Script;
	public MenuDragScript Menu4Script;
	public MenuDragScript Menu5Script;
	public MenuDragScript Menu6Script;

	//Menu1

	public GameObject Menu1_StoreItem1;
	public GameObject Menu1_StoreItem2;
	public GameObject Menu1_StoreItem3;
	public GameObject Menu1_StoreItem4;
	public GameObject Menu1_StoreItem5;
	public GameObject Menu1_StoreItem6;

	/// <summary>
	/// Components fetched in Start from the Menu1 item objects above, one per item with the same
	/// number.
	/// </summary>
	public StoreItemScript Menu1_StoreItem1Script;
	public StoreItemScript Menu1_StoreItem2Script;
	public StoreItemScript Menu1_StoreItem3Script;
	public StoreItemScript Menu1_StoreItem4Script;
	public StoreItemScript Menu1_StoreItem5Script;
	public StoreItemScript Menu1_StoreItem6Script;
	/// <summary>
	/// Zero until Start overwrites each with its item's localPosition. The value is relative to the
	/// item's parent, not a world position.
	/// </summary>
	public Vector3 Menu1_StoreItem1StartPosition = new Vector3(0,0,0);
	public Vector3 Menu1_StoreItem2StartPosition = new Vector3(0,0,0);
	public Vector3 Menu1_StoreItem3StartPosition = new Vector3(0,0,0);
	public Vector3 Menu1_StoreItem4StartPosition = new Vector3(0,0,0);
	public Vector3 Menu1_StoreItem5StartPosition = new Vector3(0,0,0);
	public Vector3 Menu1_StoreItem6StartPosition = new Vector3(0,0,0);
	
	//Menu2
	
	public GameObject Menu2_StoreItem1;
	public GameObject Menu2_StoreItem2;
	public GameObject Menu2_StoreItem3;
	public GameObject Menu2_StoreItem4;
	public GameObject Menu2_StoreItem5;
	public GameObject Menu2_StoreItem6;
	public GameObject Menu2_StoreItem7;
	public GameObject Menu2_StoreItem8;
	public GameObject Menu2_StoreItem9;
	public GameObject Menu2_StoreItem10;
	public GameObject Menu2_StoreItem11;
	public GameObject Menu2_StoreItem12;
	public GameObject Menu2_StoreItem13;
	public GameObject Menu2_StoreItem14;
	public GameObject Menu2_StoreItem15;
	public GameObject Menu2_StoreItem16;
	public GameObject Menu2_StoreItem17;
	public GameObject Menu2_StoreItem18;
	public GameObject Menu2_StoreItem19;
	public GameObject Menu2_StoreItem20;
	public GameObject Menu2_StoreItem21;
	public GameObject Menu2_StoreItem22;
	public GameObject Menu2_StoreItem23;
	public GameObject Menu2_StoreItem24;
	public GameObject Menu2_StoreItem25;
	public GameObject Menu2_StoreItem26;
	public GameObject Menu2_StoreItem27;
	public GameObject Menu2_StoreItem28;
	public GameObject Menu2_StoreItem29;
	public GameObject Menu2_StoreItem30;
	
	/// <summary>
	/// Components for the thirty Menu2 items, fetched in Start in the same numbered pairing as the
	/// Menu1 items.
	/// </summary>
	public StoreItemScript Menu2_StoreItem1Script;
	public StoreItemScript Menu2_StoreItem2Script;
	public StoreItemScript Menu2_StoreItem3Script;
	public StoreItemScript Menu2_StoreItem4Script;
	public StoreItemScript Menu2_StoreItem5Script;
	public StoreItemScript Menu2_StoreItem6Script;
	public StoreItemScript Menu2_StoreItem7Script;
	public StoreItemScript Menu2_StoreItem8Script;
	public StoreItemScript Menu2_StoreItem9Script;
	public StoreItemScript Menu2_StoreItem10Script;
	public StoreItemScript Menu2_StoreItem11Script;
	public StoreItemScript Menu2_StoreItem12Script;
	public StoreItemScript Menu2_StoreItem13Script;
	public StoreItemScript Menu2_StoreItem14Script;
	public StoreItemScript Menu2_StoreItem15Script;
	public StoreItemScript Menu2_StoreItem16Script;
	public StoreItemScript Menu2_StoreItem17Script;
	public StoreItemScript Menu2_StoreItem18Script;
	public StoreItemScript Menu2_StoreItem19Script;
	public StoreItemScript Menu2_StoreItem20Script;
	public StoreItemScript Menu2_StoreItem21Script;
	public StoreItemScript Menu2_StoreItem22Script;
	public StoreItemScript Menu2_StoreItem23Script;
	public StoreItemScript Menu2_StoreItem24Script;
	public StoreItemScript Menu2_StoreItem25Script;
	public StoreItemScript Menu2_StoreItem26Script;
	public StoreItemScript Menu2_StoreItem27Script;
	public StoreItemScript Menu2_StoreItem28Script;
	public StoreItemScript Menu2_StoreItem29Script;
	public StoreItemScript Menu2_StoreItem30Script;
	/// <summary>
	/// Each holds the localPosition of the Menu2 item with the same number once Start has run.
	/// Before that it is the zero vector set here.
	/// </summary>
	public Vector3 Menu2_StoreItem1StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem2StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem3StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem4StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem5StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem6StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem7StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem8StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem9StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem10StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem11StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem12StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem13StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem14StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem15StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem16StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem17StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem18StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem19StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem20StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem21StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem22StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem23StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem24StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem25StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem26StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem27StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem28StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem29StartPosition = new Vector3(0,0,0);
	public Vector3 Menu2_StoreItem30StartPosition = new Vector3(0,0,0);

	/// <summary>
	/// Selects the category that ChangeCategory applies: 1 shows Menu1, 2 shows Menu2, and 3 to 6
	/// hide both. Any other value makes ChangeCategory change nothing.
	/// </summary>
	public int Category;
	
	public int Distance = 30;
	
	public int Selected;
	
	/// <summary>
	/// BlueButton marks a category button as unselected and CyanButton as selected; ChangeCategory
	/// assigns these as the button materials' main texture.
	/// </summary>
	public Texture BlueButton;
	public Texture CyanButton;
	
	/// <summary>
	/// Unity calls Start once before the object's first frame update, so these caches are empty
	/// until then. Every Inspector reference used here must be assigned first. GetComponent returns
	/// null when the component is missing, and the cast keeps that null. The error then appears
	/// later, in ChangeCategory or wherever the cached script is used, not on this line.
	/// </summary>
	public virtual void Start () {
		// Cached so ChangeCategory can set the title without looking up the component on every
		// call.
		CategoryText = (TextMesh) CategoryName.GetComponent(typeof(TextMesh));
		
		// Only the two menus that ChangeCategory enables and disables get their drag scripts
		// cached. Menu3Script to Menu6Script stay unset by this method.
		Menu1Script = (MenuDragScript) Menu1.GetComponent(typeof(MenuDragScript));
		Menu2Script = (MenuDragScript) Menu2.GetComponent(typeof(MenuDragScript));

		//Menu1

		Menu1_StoreItem1Script = (StoreItemScript) Menu1_StoreItem1.GetComponent(typeof(StoreItemScript));
		Menu1_StoreItem2Script = (StoreItemScript) Menu1_StoreItem2.GetComponent(typeof(StoreItemScript));
		Menu1_StoreItem3Script = (StoreItemScript) Menu1_StoreItem3.GetComponent(typeof(StoreItemScript));
		Menu1_StoreItem4Script = (StoreItemScript) Menu1_StoreItem4.GetComponent(typeof(StoreItemScript));
		Menu1_StoreItem5Script = (StoreItemScript) Menu1_StoreItem5.GetComponent(typeof(StoreItemScript));
		Menu1_StoreItem6Script = (StoreItemScript) Menu1_StoreItem6.GetComponent(typeof(StoreItemScript));
		
		// Records where each Menu1 item sits relative to its parent at startup. These are local
		// coordinates, while ChangeCategory moves whole menus using world position.
		Menu1_StoreItem1StartPosition = Menu1_StoreItem1.transform.localPosition;
		Menu1_StoreItem2StartPosition = Menu1_StoreItem2.transform.localPosition;
		Menu1_StoreItem3StartPosition = Menu1_StoreItem3.transform.localPosition;
		Menu1_StoreItem4StartPosition = Menu1_StoreItem4.transform.localPosition;
		Menu1_StoreItem5StartPosition = Menu1_StoreItem5.transform.localPosition;
		Menu1_StoreItem6StartPosition = Menu1_StoreItem6.transform.localPosition;

		//Menu2

		Menu2_StoreItem1Script = (StoreItemScript) Menu2_StoreItem1.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem2Script = (StoreItemScript) Menu2_StoreItem2.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem3Script = (StoreItemScript) Menu2_StoreItem3.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem4Script = (StoreItemScript) Menu2_StoreItem4.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem5Script = (StoreItemScript) Menu2_StoreItem5.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem6Script = (StoreItemScript) Menu2_StoreItem6.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem7Script = (StoreItemScript) Menu2_StoreItem7.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem8Script = (StoreItemScript) Menu2_StoreItem8.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem9Script = (StoreItemScript) Menu2_StoreItem9.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem10Script = (StoreItemScript) Menu2_StoreItem10.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem11Script = (StoreItemScript) Menu2_StoreItem11.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem12Script = (StoreItemScript) Menu2_StoreItem12.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem13Script = (StoreItemScript) Menu2_StoreItem13.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem14Script = (StoreItemScript) Menu2_StoreItem14.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem15Script = (StoreItemScript) Menu2_StoreItem15.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem16Script = (StoreItemScript) Menu2_StoreItem16.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem17Script = (StoreItemScript) Menu2_StoreItem17.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem18Script = (StoreItemScript) Menu2_StoreItem18.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem19Script = (StoreItemScript) Menu2_StoreItem19.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem20Script = (StoreItemScript) Menu2_StoreItem20.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem21Script = (StoreItemScript) Menu2_StoreItem21.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem22Script = (StoreItemScript) Menu2_StoreItem22.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem23Script = (StoreItemScript) Menu2_StoreItem23.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem24Script = (StoreItemScript) Menu2_StoreItem24.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem25Script = (StoreItemScript) Menu2_StoreItem25.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem26Script = (StoreItemScript) Menu2_StoreItem26.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem27Script = (StoreItemScript) Menu2_StoreItem27.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem28Script = (StoreItemScript) Menu2_StoreItem28.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem29Script = (StoreItemScript) Menu2_StoreItem29.GetComponent(typeof(StoreItemScript));
		Menu2_StoreItem30Script = (StoreItemScript) Menu2_StoreItem30.GetComponent(typeof(StoreItemScript));
		
		// The thirty Menu2 items are recorded the same way as the Menu1 items, each into the start
		// position field with its own number.
		Menu2_StoreItem1StartPosition = Menu2_StoreItem1.transform.localPosition;
		Menu2_StoreItem2StartPosition = Menu2_StoreItem2.transform.localPosition;
		Menu2_StoreItem3StartPosition = Menu2_StoreItem3.transform.localPosition;
		Menu2_StoreItem4StartPosition = Menu2_StoreItem4.transform.localPosition;
		Menu2_StoreItem5StartPosition = Menu2_StoreItem5.transform.localPosition;
		Menu2_StoreItem6StartPosition = Menu2_StoreItem6.transform.localPosition;
		Menu2_StoreItem7StartPosition = Menu2_StoreItem7.transform.localPosition;
		Menu2_StoreItem8StartPosition = Menu2_StoreItem8.transform.localPosition;
		Menu2_StoreItem9StartPosition = Menu2_StoreItem9.transform.localPosition;
		Menu2_StoreItem10StartPosition = Menu2_StoreItem10.transform.localPosition;
		
		Menu2_StoreItem11StartPosition = Menu2_StoreItem11.transform.localPosition;
		Menu2_StoreItem12StartPosition = Menu2_StoreItem12.transform.localPosition;
		Menu2_StoreItem13StartPosition = Menu2_StoreItem13.transform.localPosition;
		Menu2_StoreItem14StartPosition = Menu2_StoreItem14.transform.localPosition;
		Menu2_StoreItem15StartPosition = Menu2_StoreItem15.transform.localPosition;
		Menu2_StoreItem16StartPosition = Menu2_StoreItem16.transform.localPosition;
		Menu2_StoreItem17StartPosition = Menu2_StoreItem17.transform.localPosition;
		Menu2_StoreItem18StartPosition = Menu2_StoreItem18.transform.localPosition;
		Menu2_StoreItem19StartPosition = Menu2_StoreItem19.transform.localPosition;
		Menu2_StoreItem20StartPosition = Menu2_StoreItem20.transform.localPosition;
		
		Menu2_StoreItem21StartPosition = Menu2_StoreItem21.transform.localPosition;
		Menu2_StoreItem22StartPosition = Menu2_StoreItem22.transform.localPosition;
		Menu2_StoreItem23StartPosition = Menu2_StoreItem23.transform.localPosition;
		Menu2_StoreItem24StartPosition = Menu2_StoreItem24.transform.localPosition;
		Menu2_StoreItem25StartPosition = Menu2_StoreItem25.transform.localPosition;
		Menu2_StoreItem26StartPosition = Menu2_StoreItem26.transform.localPosition;
		Menu2_StoreItem27StartPosition = Menu2_StoreItem27.transform.localPosition;
		Menu2_StoreItem28StartPosition = Menu2_StoreItem28.transform.localPosition;
		Menu2_StoreItem29StartPosition = Menu2_StoreItem29.transform.localPosition;
		Menu2_StoreItem30StartPosition = Menu2_StoreItem30.transform.localPosition;
	}
	
	// Change Store Category.
	public virtual void ChangeCategory () {
		// Each branch does the same three things: sets all six button textures, places and enables
		// or disables the two menus, and sets the title. A Category outside 1 to 6 matches no
		// branch, so buttons, menus and title keep their previous state.
		if (Category == 1) {
			// Reading renderer.material gives this renderer its own material instance, so changing
			// mainTexture affects only this button and not others that share the material.
			Category1.renderer.material.mainTexture = CyanButton;
			Category2.renderer.material.mainTexture = BlueButton;
			Category3.renderer.material.mainTexture = BlueButton;
			Category4.renderer.material.mainTexture = BlueButton;
			Category5.renderer.material.mainTexture = BlueButton;
			Category6.renderer.material.mainTexture = BlueButton;
			
			//Menu1 is active, Menu2 is not
			{
				// transform.position returns a Vector3 struct by value. Assigning to position.z
				// directly would only change a copy and the compiler rejects it. So the vector is
				// copied, edited and written back as a whole.
				Vector3 position = Menu1.transform.position;
				// z of 0 brings the active menu forward. The other menu is sent to z 100 below, so
				// only one menu sits at 0 at a time.
				position.z = 0;
				Menu1.transform.position = position;
			}
			// Turning the drag script on with the menu makes only the visible menu respond to
			// dragging. The hidden menu's script is switched off in the same step.
			Menu1Script.enabled = true;
			{
				Vector3 position = Menu2.transform.position;
				// Pushes Menu2 back 100 world units along z while keeping its x and y. Because
				// only z changes, returning to category 2 restores its place exactly.
				position.z = 100;
				Menu2.transform.position = position;
			}
			Menu2Script.enabled = false;
			
			// The title comes from LORNETIALocalization using this key, so the text shown depends
			// on what that lookup returns for the current language.
			CategoryText.text = LORNETIALocalization.Get("!!DOMO_STORE_COSTUME");
		} else if (Category == 2) {
			Category1.renderer.material.mainTexture = BlueButton;
			Category2.renderer.material.mainTexture = CyanButton;
			Category3.renderer.material.mainTexture = BlueButton;
			Category4.renderer.material.mainTexture = BlueButton;
			Category5.renderer.material.mainTexture = BlueButton;
			Category6.renderer.material.mainTexture = BlueButton;
			
			//Menu1 is not, Menu2 is active
			{
				// For category 2 the roles are reversed: Menu1 is pushed back and its dragging
				// stopped, while Menu2 is brought to z 0 and enabled.
				Vector3 position = Menu1.transform.position;
				position.z = 100;
				Menu1.transform.position = position;
			}
			Menu1Script.enabled = false;
			{
				Vector3 position = Menu2.transform.position;
				position.z = 0;
				Menu2.transform.position = position;
			}
			Menu2Script.enabled = true;
			
			CategoryText.text = LORNETIALocalization.Get("!!DOMO_STORE_FOOD");
		} else if (Category == 3) {
			Category1.renderer.material.mainTexture = BlueButton;
			Category2.renderer.material.mainTexture = BlueButton;
			Category3.renderer.material.mainTexture = CyanButton;
			Category4.renderer.material.mainTexture = BlueButton;
			Category5.renderer.material.mainTexture = BlueButton;
			Category6.renderer.material.mainTexture = BlueButton;
			
			//both are not active
			{
				// Categories 3 to 6 have no menu of their own here, so both menus are pushed back
				// and both drag scripts are turned off. Only the highlighted button and title
				// differ between these branches.
				Vector3 position = Menu1.transform.position;
				position.z = 100;
				Menu1.transform.position = position;
			}
			Menu1Script.enabled = false;
			{
				Vector3 position = Menu2.transform.position;
				position.z = 100;
				Menu2.transform.position = position;
			}
			Menu2Script.enabled = false;
			
			CategoryText.text = LORNETIALocalization.Get("!!DOMO_STORE_GEM");
		} else if (Category == 4) {
			Category1.renderer.material.mainTexture = BlueButton;
			Category2.renderer.material.mainTexture = BlueButton;
			Category3.renderer.material.mainTexture = BlueButton;
			Category4.renderer.material.mainTexture = CyanButton;
			Category5.renderer.material.mainTexture = BlueButton;
			Category6.renderer.material.mainTexture = BlueButton;
			
			//both are not active
			{
				Vector3 position = Menu1.transform.position;
				position.z = 100;
				Menu1.transform.position = position;
			}
			Menu1Script.enabled = false;
			{
				Vector3 position = Menu2.transform.position;
				position.z = 100;
				Menu2.transform.position = position;
			}
			Menu2Script.enabled = false;
			
			// Unlike the other branches, this title is a fixed English string and does not go
			// through LORNETIALocalization.Get, so it does not change with the language.
			CategoryText.text = "Upgrades";
		} else if (Category == 5) {
			Category1.renderer.material.mainTexture = BlueButton;
			Category2.renderer.material.mainTexture = BlueButton;
			Category3.renderer.material.mainTexture = BlueButton;
			Category4.renderer.material.mainTexture = BlueButton;
			Category5.renderer.material.mainTexture = CyanButton;
			Category6.renderer.material.mainTexture = BlueButton;
			
			//both are not active
			{
				Vector3 position = Menu1.transform.position;
				position.z = 100;
				Menu1.transform.position = position;
			}
			Menu1Script.enabled = false;
			{
				Vector3 position = Menu2.transform.position;
				position.z = 100;
				Menu2.transform.position = position;
			}
			Menu2Script.enabled = false;
			
			CategoryText.text = LORNETIALocalization.Get("!!DOMO_STORE_GEMS_DIAMONDS");
		} else if (Category == 6) {
			Category1.renderer.material.mainTexture = BlueButton;
			Category2.renderer.material.mainTexture = BlueButton;
			Category3.renderer.material.mainTexture = BlueButton;
			Category4.renderer.material.mainTexture = BlueButton;
			Category5.renderer.material.mainTexture = BlueButton;
			Category6.renderer.material.mainTexture = CyanButton;
			
			//both are not active
			{
				Vector3 position = Menu1.transform.position;
				position.z = 100;
				Menu1.transform.position = position;
			}
			Menu1Script.enabled = false;
			{
				Vector3 position = Menu2.transform.position;
				position.z = 100;
				Menu2.transform.position = position;
			}
			Menu2Script.enabled = false;
			
			// Same hidden state as categories 3 to 5, with the title taken from a localization
			// key.
			CategoryText.text = LORNETIALocalization.Get("!!DOMO_STORE_TURN_OFF_ADS");
		}
	}
	
	/// <summary>
	/// Its body is empty, so calling it has no effect.
	/// </summary>
	public virtual void Main () {
	}
}
