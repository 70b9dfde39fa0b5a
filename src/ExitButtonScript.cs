/*
 * Each click leaves the store, or loads the Main Menu scene when no Store is attached. Start finds
 * the cameras and the menu Domo component. On click, the store's flags are cleared and the owned
 * foods are recounted from PlayerPrefs and saved as FoodUnlocked. Then the Domo skins are
 * refreshed and the store manager gets category 7 with Move set. On both paths the Domo camera is
 * switched off and the UI camera on.
 */
using UnityEngine;

[System.Serializable]
public class ExitButtonScript : MonoBehaviour {
	public GameObject MenuDomoObject;
	public StoreManagerScript StoreManager;
	public MenuDomoScript MenuDomo;
	public UICamera DomoCamera;
	public UICamera UI_Camera;
	public StoreScript Store;
	public int FoodUnlocked;
	public virtual void  Start(){
		GameObject m_Object = GameObject.Find("Domo Camera");
		if(m_Object!=null){
			DomoCamera = (UICamera)m_Object.GetComponent (typeof(UICamera));
		}
		
		m_Object = GameObject.Find("FeltStore");//Camera nicht vorhanden wenn in FeltStore
		// UI_Camera stays unassigned whenever a FeltStore object exists, so the final enable step
		// in OnClick is skipped there.
		if(m_Object==null)
			UI_Camera = (UICamera)GameObject.Find("UI_Camera").GetComponent (typeof(UICamera));
		
		// MenuDomo is only resolved if Main has already filled MenuDomoObject from the cache by
		// the time Start runs.
		if(MenuDomoObject!=null)
			MenuDomo = (MenuDomoScript)MenuDomoObject.GetComponent(typeof (MenuDomoScript));
		
	}
	public virtual void  OnClick (){
		LORNETIABurstly.HideBanner("banner");
		if(Store!=null){
			
			
			
			Store.SlideIn = false;
			Store.Done = false;
			
			// The counter is reset here so repeated clicks recount from zero instead of adding to
			// the previous total.
			FoodUnlocked = 0;
			
			// Each food key counts once if its stored value is above zero. A player with 3 Burgers
			// and 1 Pie adds 2, not 4.
			if (PlayerPrefs.GetInt("Boba")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Burger")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Cappacino")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("ChickenLeg")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Chips")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Cookie")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("CottonCandy")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Creampuff")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Cupcake")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Pretzel")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("FriedTofu")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Fries")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("GingerBreadMan")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("HotDog")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Popsicle")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("IceCream")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("IceCreamSandwich")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Donut")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Pie")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Omelette")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("OnionRings")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Pizza")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Popcorn")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("PotatoMeatStew")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Ramen")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("ShavedIce")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Sushi")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Taco")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("Takoyaki")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("BananaSplit")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("CupcakeDozen")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("DonutDozen")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("CakeSlice")>0)
				FoodUnlocked++;
			if (PlayerPrefs.GetInt("BirthdayCake")>0)
				FoodUnlocked++;
			
			
			// The saved total covers only the keys checked above, so a new food needs its own
			// check to be counted.
			PlayerPrefs.SetInt("FoodUnlocked",FoodUnlocked);
			if(MenuDomo!=null){
				MenuDomo.GenerateSkinList();
				MenuDomo.ChangeSkin();
			}
			// The scaled Domo refreshes its skin too. Its SkinChangeScript result is used
			// unchecked, so the component has to be on that object.
			GameObject domo = GameObject.Find("ScaleDomo");
			if(domo!=null){
				SkinChangeScript skinChanger = (SkinChangeScript)domo.GetComponent (typeof(SkinChangeScript));
				skinChanger.ChangeSkin();
			}
			StoreManager.Category = 7;
			StoreManager.Move = true;
		} else {
			Application.LoadLevel("Main Menu");
		}
		// This runs after either branch, so even the path that loads a scene turns the Domo camera
		// off and the UI camera on.
		if(DomoCamera!=null)
			DomoCamera.enabled = false;
		if(UI_Camera!=null)
			UI_Camera.enabled = true;
	}
	
	public virtual void  Main(){
		MenuDomoObject = GameObjectCache.Get("MenuDomo");
	}
}
