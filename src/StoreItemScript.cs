/*
 * Fills a store entry's labels, price, currency and padlock from the TextData tables chosen by
 * Type, on Awake and again on every enable. The lock and unlock number are disabled when
 * UnlockLevel is at most the saved Level. CheckIfBought then swaps the price for a checkmark if
 * the purchase flag is set. For Types below 5, BuyButton then re-reads currency and price.
 */
using UnityEngine;

public class StoreItemScript : MonoBehaviour
{
	public GameObject TextDataObject;
	public TextDataScript TextData;
	public BuyButtonScript BuyButton;
	public UILabel UnlockNumber;
	
	public UILabel Name;
	public UILabel Cost;
	public UILabel Desc;
	public UILabel Weight;
	
	public UISprite CostIcon;
	public UISprite Lock;

	public string Currency;
	
	public int UnlockLevel;
	public int Price;
	
	public int Type;
	public int ID;

	public bool Bought;
	
	// Use this for initialization
	void Awake()
	{
		TextDataObject = GameObjectCache.Get("TextData");
		CheckPadlock();
	}

	public void CheckPadlock()
	{
		// Without a TextData object nothing is filled, and the fields keep their inspector values.
		if (TextDataObject != null)
		{
			TextData = TextDataObject.GetComponent(typeof(TextDataScript)) as TextDataScript;
			
			if (Type == 1) //Costumes
			{
				Name.text = TextData.CostumeName[ID];
				Desc.text = TextData.CostumeDesc[ID];
				Cost.text = "" + TextData.CostumePrice[ID];
				UnlockLevel = TextData.CostumeUnlock[ID];
				Currency = TextData.CostumeCurrency[ID];
				Price = TextData.CostumePrice[ID];
				UnlockNumber.text = ""+UnlockLevel;
				
				if (UnlockLevel <= PlayerPrefs.GetInt("Level"))
				{
					UnlockNumber.enabled = false;
					Lock.enabled = false;
				}
			}
			else if (Type == 2) //Boost Deals [batteries, heli, etc]
			{
				Name.text = TextData.BoostName[ID];
				Desc.text = TextData.BoostDesc[ID];
				Cost.text = "" + TextData.BoostPrice[ID];
				Currency = TextData.BoostCurrency[ID];
				Price = TextData.BoostPrice[ID];
			}
			else if (Type == 3) //Food/Energy
			{
				Name.text = TextData.FoodName[ID];
				Desc.text = TextData.FoodDesc[ID];
				Cost.text = "" + TextData.FoodPrice[ID];
				
				Weight.text = "" + TextData.FoodWeight[ID] + " Gas";
				
				CostIcon.spriteName = TextData.FoodCurrency[ID];
				UnlockLevel = TextData.FoodUnlock[ID];
				Currency = TextData.FoodCurrency[ID];
				Price = TextData.FoodPrice[ID];
				UnlockNumber.text = ""+UnlockLevel;
				
				if (UnlockLevel <= PlayerPrefs.GetInt("Level"))
				{
					UnlockNumber.enabled = false;
					Lock.enabled = false;
				}
			}
			else if (Type == 4) //Skins
			{
				Name.text = TextData.SkinName[ID];
				Desc.text = TextData.SkinDesc[ID];
				Cost.text = "" + TextData.SkinPrice[ID];
				CostIcon.spriteName = TextData.SkinCurrency[ID];
				UnlockLevel = TextData.SkinUnlock[ID];
				Currency = TextData.SkinCurrency[ID];
				Price = TextData.SkinPrice[ID];
				UnlockNumber.text = ""+UnlockLevel;
				
				if (UnlockLevel <= PlayerPrefs.GetInt("Level"))
				{
					UnlockNumber.enabled = false;
					Lock.enabled = false;
				}
				
				//Special Skin Logic Time
				if (ID == 2)
				{
					// This saved flag unlocks skin 2 even when the player's level is below
					// UnlockLevel.
					if (PlayerPrefs.GetInt("DomoSkin_2_Unlocked") == 1)
					{
						UnlockNumber.enabled = false;
						Lock.enabled = false;
					}
				}
			}
			else if (Type == 5) //STOREFRONT2
			{
				Name.text = TextData.DiamondName[ID];
				// Storefront items show a localized loading text in place of a price, and
				// DiamondPrice is cast to int.
				Cost.text = LORNETIALocalization.Get("!!DOMO_LOADING");
				Price = (int)TextData.DiamondPrice[ID];
			}
			
			//Check If Bought
			CheckIfBought();
			
			if (Type < 5)
				if (BuyButton != null)
					BuyButton.GetCurrencyAndPrice();
		}
	}

	public void CheckIfBought()
	{
		if (Type != 2)
			if (Type < 5)
				if (PlayerPrefs.GetInt(""+ ((Type * 100) + ID)+"_Purchased") == 1)
				{
					CostIcon.spriteName = "StoreCheckmark";
					Cost.text = "";
					Bought = true;
				}
	}
	
    void OnEnable()
    {
		CheckPadlock();
		
		// Unity's bool test on a component is false when the component is missing or destroyed.
		if (BuyButton)
			BuyButton.CheckIfLocked();
		
		// ID 999 entries are refreshed first and then handed to ObjectRecycler.GODestroy.
		if (ID == 999)
			ObjectRecycler.GODestroy(gameObject);
    }
}
