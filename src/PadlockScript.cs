/*
 * Handles a padlock button on the level select. A click on a locked level either buys it with the
 * diamond balance stored in PlayerPrefs or, when the balance is too low, opens the store on
 * category 5. The selected level and its prices come from the shared SwipeScript, which is told to
 * refresh its locks after each purchase. A separate method counts how many food keys in
 * PlayerPrefs hold a positive value and saves that count under FoodUnlocked.
 */
using System;


[Serializable]
public class PadlockScript : UnityEngine.MonoBehaviour
{
	public SwipeScript LevelSelectScript;

	public int FoodUnlocked;

	public UILabel Price;

	public StoreScript Store;

	/// <summary>
	/// Set in Awake by looking up the scene object by name; it stays null when no object called
	/// StoreButton exists.
	/// </summary>
	private StoreButtonScript StoreButton;

	public virtual void Awake()
	{
		UnityEngine.GameObject storeButtonObject = UnityEngine.GameObject.Find("StoreButton");
		if (storeButtonObject)
		{
			StoreButton = (StoreButtonScript)storeButtonObject.GetComponent(typeof(StoreButtonScript));
		}
	}

	/// <summary>
	/// Runs one of three purchase paths, chosen by LevelSelected; selection 1, or any value other
	/// than 2, 3 or 4, does nothing.
	/// </summary>
	public virtual void OnClick()
	{
		if (LevelSelectScript.LevelSelected == 2)
		{
			// Example: with 150 diamonds and a Level2Price of 100 the purchase goes through and
			// leaves 50; with 80 the store opens and nothing is spent.
			if (UnityEngine.PlayerPrefs.GetInt("Diamonds") < LevelSelectScript.Level2Price)
			{
				StoreButton.GetProductData();
				Store.gameObject.SetActive(true);
				Store.Slide();
				// Category is assigned before ChangeCategory is called, so that call acts on
				// category 5.
				Store.StoreManager.Category = 5;
				Store.StoreManager.ChangeCategory();
			}
			else
			{
				UnityEngine.PlayerPrefs.SetInt("Diamonds", UnityEngine.PlayerPrefs.GetInt("Diamonds") - LevelSelectScript.Level2Price);
				UnityEngine.PlayerPrefs.SetInt("Level_02_Unlocked", 1);
				// The suit and its three foods are granted only while the suit level is still 0,
				// so a suit level already above 0 is not reset to 1.
				if (UnityEngine.PlayerPrefs.GetInt("ChefSuitLevel") == 0)
				{
					UnityEngine.PlayerPrefs.SetInt("ChefSuitLevel", 1);
					UnityEngine.PlayerPrefs.SetInt("Sushi", 1);
					UnityEngine.PlayerPrefs.SetInt("GingerBreadMan", 1);
					UnityEngine.PlayerPrefs.SetInt("CottonCandy", 1);
				}
				// UpdateLocks is called only after the new balance and the unlock flag have been
				// written.
				LevelSelectScript.UpdateLocks();
				Domolytics.SendUnlockButtonClicked(2);
			}
		}

		if (LevelSelectScript.LevelSelected == 3)
		{
			if (UnityEngine.PlayerPrefs.GetInt("Diamonds") < LevelSelectScript.Level3Price)
			{
				StoreButton.GetProductData();
				Store.gameObject.SetActive(true);
				Store.Slide();
				Store.StoreManager.Category = 5;
				Store.StoreManager.ChangeCategory();
			}
			else
			{
				UnityEngine.PlayerPrefs.SetInt("Diamonds", UnityEngine.PlayerPrefs.GetInt("Diamonds") - LevelSelectScript.Level3Price);
				UnityEngine.PlayerPrefs.SetInt("Level_03_Unlocked", 1);
				if (UnityEngine.PlayerPrefs.GetInt("AstronautSuitLevel") == 0)
				{
					UnityEngine.PlayerPrefs.SetInt("AstronautSuitLevel", 1);
					UnityEngine.PlayerPrefs.SetInt("Neopolitan", 1);
					UnityEngine.PlayerPrefs.SetInt("Creampuff", 1);
					UnityEngine.PlayerPrefs.SetInt("Chips", 1);
				}
				LevelSelectScript.UpdateLocks();
				Domolytics.SendUnlockButtonClicked(3);
			}
		}

		if (LevelSelectScript.LevelSelected == 4)
		{
			if (UnityEngine.PlayerPrefs.GetInt("Diamonds") < LevelSelectScript.Level4Price)
			{
				StoreButton.GetProductData();
				Store.gameObject.SetActive(true);
				Store.Slide();
				Store.StoreManager.Category = 5;
				Store.StoreManager.ChangeCategory();
			}
			else
			{
				// Unlike levels 2 and 3, a level 4 unlock grants no suit and no foods.
				UnityEngine.PlayerPrefs.SetInt("Diamonds", UnityEngine.PlayerPrefs.GetInt("Diamonds") - LevelSelectScript.Level4Price);
				UnityEngine.PlayerPrefs.SetInt("Level_04_Unlocked", 1);
				LevelSelectScript.UpdateLocks();
				Domolytics.SendUnlockButtonClicked(4);
			}
		}
	}

	/// <summary>
	/// Adds one for each food key whose stored value is above zero, starting from whatever
	/// FoodUnlocked holds. With only the keys seeded by ResetButton (Donut, Cookie, HotDog), the
	/// result is 3. A level 2 unlock then adds Sushi, GingerBreadMan and CottonCandy, raising it to
	/// 6.
	/// </summary>
	public virtual void CheckFood()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Boba") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Burger") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Cappacino") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("ChickenLeg") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Chips") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Cookie") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("CottonCandy") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Creampuff") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Cupcake") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Pretzel") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("FriedTofu") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Fries") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("GingerBreadMan") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("HotDog") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Popsicle") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("IceCream") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("IceCreamSandwich") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Donut") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Pie") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Omelette") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("OnionRings") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Pizza") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Popcorn") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("PotatoMeatStew") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Ramen") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("ShavedIce") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Sushi") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Taco") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("Takoyaki") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("BananaSplit") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("CupcakeDozen") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("DonutDozen") > 0)
		{
			FoodUnlocked++;
		}

		// Either spelling of the key, with or without the trailing space, counts the cake slice
		// once, never twice.
		if (UnityEngine.PlayerPrefs.GetInt("CakeSlice") > 0 || UnityEngine.PlayerPrefs.GetInt("CakeSlice ") > 0)
		{
			FoodUnlocked++;
		}

		if (UnityEngine.PlayerPrefs.GetInt("BirthdayCake") > 0)
		{
			FoodUnlocked++;
		}

		// The count is saved first and the field then cleared, so the next call counts from zero
		// instead of adding to this result.
		UnityEngine.PlayerPrefs.SetInt("FoodUnlocked", FoodUnlocked);
		FoodUnlocked = 0;
	}

	public virtual void Main()
	{
	}
}
