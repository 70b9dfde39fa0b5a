/*
 * Runs the buy button of one store entry. A click charges the player's saved balance for the item
 * that ItemID selects, records the item in PlayerPrefs and reports the sale to Analytics; when the
 * balance is short, it sends the store to the category that sells that currency. Start links the
 * button to the StoreItemScript two transforms up and to the objects named StoreManager, TextData
 * and StoreRoot, copies currency and price from the item, and runs CheckIfLocked, which greys out
 * costumes, food and skins whose unlock level the player hasn't reached. All progress lives in
 * PlayerPrefs under string keys: the balance under the currency's name, an ownership flag per
 * item, counters for boosts and pucks, and the equipped skin number. After every click the store
 * manager refreshes its buttons and text and the item rechecks its bought state, so the UI follows
 * the new PlayerPrefs values.
 */
using UnityEngine;

[System.Serializable]
public class BuyButtonScript : MonoBehaviour
{
	/// <summary>
	/// Found by the object name StoreManager in Start. OnClick asks it to refresh buttons and text
	/// after every click, and to switch category when a Diamonds item is still unaffordable.
	/// </summary>
	public StoreManagerScript StoreManager;
	/// <summary>
	/// The StoreItemScript on this button's grandparent transform. Start registers this button on
	/// it, and its Currency, Price and Bought values drive purchases.
	/// </summary>
	public StoreItemScript StoreItem;
	/// <summary>
	/// Assigned only if an object named TextData exists. While it stays null, CheckIfLocked applies
	/// no level locks and leaves every button as it is.
	/// </summary>
	public TextDataScript TextData;
	/// <summary>
	/// Fetched from this same object in Start before CheckIfLocked runs, because that method
	/// enables or disables it to lock the button.
	/// </summary>
	public BoxCollider MyCollider;
	/// <summary>
	/// Switched by CheckIfLocked between the OwnedButton and BuyButton sprite names.
	/// </summary>
	public UISprite Sprite;
	/// <summary>
	/// Label whose text and local scale CheckIfLocked sets: 55 for the locked message and 92 for
	/// the skin 2 on/off state.
	/// </summary>
	public UILabel Text;
	/// <summary>
	/// Selects the switch case in OnClick and the unlock table in CheckIfLocked. The default 100
	/// has no case of its own, so a click on it only runs the refresh steps after the switch.
	/// </summary>
	public int ItemID = 100;
	/// <summary>
	/// The currency's name, which is also the PlayerPrefs key holding the player's balance of it,
	/// so PlayerPrefs.GetInt(Currency) is the spendable amount. For IDs below 600 Start copies it
	/// from the store item; from 600 up the value set on this component is kept.
	/// </summary>
	public string Currency;
	/// <summary>
	/// Amount deducted from that balance. It is copied from the store item under the same ID rule
	/// as Currency.
	/// </summary>
	public int Price;
	/// <summary>
	/// The StoreScript on the object named StoreRoot. The insufficient-funds branches in OnClick
	/// reach the store manager through it rather than through the StoreManager field.
	/// </summary>
	public StoreScript Store;
	/// <summary>
	/// Store category opened when the player can't pay. Start sets it to 6 when Currency is Gems
	/// and to 5 for any other currency, so the 5 here holds only until Start runs.
	/// </summary>
	private int CurrencyCategory = 5;
	
	// ItemIDs
	// 100-199 = Costume
	// 200-299 = Boosts
	// 300-399 = Food
	// 400-499 = Skins
	// 500-599 = Powerups
	// 600-699 = Others
	
	public virtual void Start()
	{
		// The cast assumes an active object named StoreManager that carries this component. If
		// none exists, GetComponent is called on null, which throws here and stops the rest of
		// Start.
		StoreManager = (StoreManagerScript)GameObject.Find("StoreManager").GetComponent(typeof(StoreManagerScript));
		// The button sits two levels under its store item in the hierarchy, so the item is read
		// from the parent's parent.
		StoreItem = (StoreItemScript)transform.parent.transform.parent.GetComponent(typeof(StoreItemScript));
				
		// Registers this button with its item so the item can reach it in turn.
		StoreItem.BuyButton = this;
		
		// TextData is optional. Without it the button still sells, but no level locks are applied.
		if(GameObject.Find("TextData") != null)
			TextData = (TextDataScript)GameObject.Find("TextData").GetComponent(typeof(TextDataScript));
		
		// IDs 600 and above keep the Currency and Price set on this component instead of the
		// item's. For example, 604 uses its own values while 301 takes the item's.
		if(ItemID < 600)
		{
			Currency = StoreItem.Currency;
			Price = StoreItem.Price;
		}
	
		// Must be assigned before CheckIfLocked, which toggles it.
		MyCollider = (BoxCollider)GetComponent(typeof(BoxCollider));
		// The lock state is set once here. This script does not evaluate it again when the saved
		// Level changes unless CheckIfLocked is called again.
		CheckIfLocked();

		// CheckIfLocked doesn't use Store, so it can run before this lookup. OnClick needs Store
		// for the insufficient-funds redirect.
		Store = (StoreScript)GameObject.Find("StoreRoot").GetComponent(typeof(StoreScript));
		
		// The string comparison is exact: only Gems maps to category 6, so Diamonds, an empty
		// Currency or a null Currency all fall to 5.
		if(Currency == "Gems")	
			CurrencyCategory = 6;
		else
			CurrencyCategory = 5;
	}
	
	// Sending purchase data out to analytics
	public virtual void SendOnInAppPurchase(object category, object name, object mvalue) {
		// Reports a completed in-game purchase. category is the store section such as FOOD or
		// SKINS, name is the item key, and mvalue is the Price paid. When Analytics.GetInstance
		// returns null the report is dropped without error, and the purchase already written to
		// PlayerPrefs still stands.
		Analytics analytics = Analytics.GetInstance ();
		if (analytics != null) {
			analytics.SendOnInAppPurchase(category, name, mvalue);
		}
	}
	
	/// <summary>
	/// Every priced case follows the same steps. It skips the click if the item is already owned or
	/// its limit is reached, then compares the PlayerPrefs balance under Currency with Price. If
	/// the balance is enough, it deducts Price, writes the item's key, sets the ID_Purchased flag
	/// and reports the sale; if not, it sends the store to CurrencyCategory. The refresh steps
	/// after the switch run for every ID, including unknown ones and clicks that changed nothing.
	/// </summary>
	public virtual void OnClick()
	{
		// No case handles the 5xx range, so those IDs fall through to default like any unknown ID.
		switch (ItemID)
		{
//COSTUMES
		case 101:
				// Costumes are one-time purchases. A level of 0 means not owned; once it is 1 or
				// higher, this click changes nothing.
				if (PlayerPrefs.GetInt("SpringSuitLevel") == 0)
				{		
					// The check uses >=, so an exact balance is enough: with a balance of 150 and
					// a Price of 150 the purchase goes through and leaves 0. PlayerPrefs.GetInt
					// returns 0 for a key that was never set, so a new player starts with no
					// balance.
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						// The balance is read again and written back as balance minus Price before
						// the item is granted.
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("SpringSuitLevel", 1);
						// The int ID is joined into a key, so 101 gives 101_Purchased. This flag
						// is written for costumes, boosts, food and skins but not for the 6xx
						// extras.
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 Spring Suit Addition
						SendOnInAppPurchase("COSTUMES","SpringSuit",Price);
					}
					else
					{
						// With too little currency nothing is deducted. The store switches to the
						// category that sells that currency, 5 or 6 as chosen in Start.
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
			
		case 102:
				// Same one-time flow as 101, with ownership kept under MagnetSuitLevel.
				if (PlayerPrefs.GetInt("MagnetSuitLevel") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("MagnetSuitLevel", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 magnet Addition
						SendOnInAppPurchase("COSTUMES","MagnetSuit",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
			
		case 103:
				if (PlayerPrefs.GetInt("ChefSuitLevel") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("ChefSuitLevel", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 Chef Addition
						SendOnInAppPurchase("COSTUMES","ChefSuit",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
			
			case 104:
				if (PlayerPrefs.GetInt("AstronautSuitLevel") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("AstronautSuitLevel", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 Astronaut Addition
						SendOnInAppPurchase("COSTUMES","AstronautSuit",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
			
			case 105:
				if (PlayerPrefs.GetInt("GiantSuitLevel") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						// Last costume case. In CheckIfLocked the costume IDs 101 to 105 map to
						// CostumeUnlock[1] to CostumeUnlock[5].
						PlayerPrefs.SetInt("GiantSuitLevel", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 Giant Addition
						SendOnInAppPurchase("COSTUMES","GiantSuit",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
//BOOSTS

			case 201:
				// Boosts are consumables with no ownership check. Each affordable click adds one
				// to the stored count, so 2 DoubleGemBoosts become 3 and the balance drops by
				// Price again.
				if (PlayerPrefs.GetInt(Currency) >= Price) 
				{
					PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
					PlayerPrefs.SetInt("DoubleGemBoosts", PlayerPrefs.GetInt("DoubleGemBoosts") + 1);
					// Written on every boost purchase, always as 1, so it records only that the
					// boost was bought at least once.
					PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
							
					// Amazon Addition 1/24/13 2xGem Boost
					SendOnInAppPurchase("BOOSTS","DoubleGemBoost",Price);
				}
				else
				{
					Store.StoreManager.Category = CurrencyCategory;
					Store.StoreManager.ChangeCategory();
				}
			break;
				
			case 202:
				if (PlayerPrefs.GetInt(Currency) >= Price) 
				{
					PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
					PlayerPrefs.SetInt("TripleGemBoosts", PlayerPrefs.GetInt("TripleGemBoosts") + 1);
					PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
				
					// Amazon Addition 1/24/13 3xGem Boost
					SendOnInAppPurchase("BOOSTS","TripleGemBoost",Price);
				}
				else
				{
					Store.StoreManager.Category = CurrencyCategory;
					Store.StoreManager.ChangeCategory();
				}
			break;
				
			case 203:
				if (PlayerPrefs.GetInt(Currency) >= Price) 
				{
					PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
					PlayerPrefs.SetInt("DoubleDiamondBoosts",PlayerPrefs.GetInt("DoubleDiamondBoosts") + 1);
					PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
				
					// Amazon Addition 1/24/13 2X Diamond Boost
					SendOnInAppPurchase("BOOSTS","DoubleDiamondBoost",Price);
				}
	            else
				{
					Store.StoreManager.Category = CurrencyCategory;
					Store.StoreManager.ChangeCategory();
				}
			break;
				
			case 204:
				if (PlayerPrefs.GetInt(Currency) >= Price) 
				{
					PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
					// A negative stored count is reset to 0 before the increment, so -2 becomes 0
					// and then 1 rather than -1. The other boost counters get no such reset.
					if(PlayerPrefs.GetInt("FartSaverBoosts") < 0)
						PlayerPrefs.SetInt("FartSaverBoosts", 0);
					PlayerPrefs.SetInt("FartSaverBoosts", PlayerPrefs.GetInt("FartSaverBoosts") + 1);
					PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
		
					// Amazon Addition 1/24/13 FS Boost
					SendOnInAppPurchase("BOOSTS","FartSaverBoost",Price);
				}
				else
				{
					Store.StoreManager.Category = CurrencyCategory;
					Store.StoreManager.ChangeCategory();
				}
			break;
				
			case 205:
				if (PlayerPrefs.GetInt(Currency) >= Price) 
				{
					PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
					// HeadStartBoosts grows by one per paid click; this code checks no upper
					// bound.
					PlayerPrefs.SetInt("HeadStartBoosts", PlayerPrefs.GetInt("HeadStartBoosts") + 1);
					PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
					
					// Amazon Addition 1/24/13 Head Start Boost
					SendOnInAppPurchase("BOOSTS","HeadStartBoost",Price);
				}
				else
				{
					Store.StoreManager.Category = CurrencyCategory;
					Store.StoreManager.ChangeCategory();
				}
			break;
		
//Food		
		case 301:
				// Food items use the food's own name as the ownership flag, with 0 meaning not
				// owned; clicking a food already owned changes nothing.
				if (PlayerPrefs.GetInt("Sushi") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						// Once this is 1, the check above fails on later clicks, so each food can
						// be paid for only once.
						PlayerPrefs.SetInt("Sushi", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 Sushi
						SendOnInAppPurchase("FOOD","Sushi",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 302:
				if (PlayerPrefs.GetInt("GingerBreadMan") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("GingerBreadMan", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 GingerBreadManAddition
						SendOnInAppPurchase("FOOD","GingerBreadMan",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 303:
				if (PlayerPrefs.GetInt("CottonCandy") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("CottonCandy", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 CottonCandyAddition
						SendOnInAppPurchase("FOOD","CottonCandy",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 304:
				if (PlayerPrefs.GetInt("Pie") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Pie", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 PieAddition
						SendOnInAppPurchase("FOOD","Pie",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 305:
				if (PlayerPrefs.GetInt("Creampuff") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Creampuff", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 CreampuffAddition
						SendOnInAppPurchase("FOOD","Creampuff",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 306:
				if (PlayerPrefs.GetInt("Chips") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Chips", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 ChipsAddition
						SendOnInAppPurchase("FOOD","Chips",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
			
		case 307:
				if (PlayerPrefs.GetInt("Pretzel") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Pretzel", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 PretzelAddition
						SendOnInAppPurchase("FOOD","Pretzel",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 308:
				if (PlayerPrefs.GetInt("Cupcake") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Cupcake", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 CupcakeAddition
						SendOnInAppPurchase("FOOD","Cupcake",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 309:
				if (PlayerPrefs.GetInt("Popsicle") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Popsicle", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 PopsicleAddition
						SendOnInAppPurchase("FOOD","Popsicle",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 310:
				if (PlayerPrefs.GetInt("Takoyaki") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Takoyaki", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 TakoyakiAddition
						SendOnInAppPurchase("FOOD","Takoyaki",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 311:
				if (PlayerPrefs.GetInt("Popcorn") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Popcorn", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 PopcornAddition
						SendOnInAppPurchase("FOOD","Popcorn",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 312:
				if (PlayerPrefs.GetInt("IceCreamSandwich") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("IceCreamSandwich", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 IceCreamSandwichAddition
						SendOnInAppPurchase("FOOD","IceCreamSandwich",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 313:
				if (PlayerPrefs.GetInt("Fries") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Fries", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 FriesAddition
						SendOnInAppPurchase("FOOD","Fries",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 314:
				if (PlayerPrefs.GetInt("IceCream") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("IceCream", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 IceCreamAddition
						SendOnInAppPurchase("FOOD","IceCream",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 315:
				if (PlayerPrefs.GetInt("Taco") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Taco", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 TacoAddition
						SendOnInAppPurchase("FOOD","Taco",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 316:
				if (PlayerPrefs.GetInt("OnionRings") == 0)
				{	
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("OnionRings", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 OnionRingsAddition
						SendOnInAppPurchase("FOOD","OnionRings",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 317:
				if (PlayerPrefs.GetInt("Omelette") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Omelette", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 OmeletteAddition
						SendOnInAppPurchase("FOOD","Omelette",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 318:
				if (PlayerPrefs.GetInt("Pizza") == 0)
				{	
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Pizza", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 PizzaAddition
						SendOnInAppPurchase("FOOD","Pizza",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 319:
				if (PlayerPrefs.GetInt("ChickenLeg") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("ChickenLeg", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 ChickenLegAddition
						SendOnInAppPurchase("FOOD","ChickenLeg",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 320:
				if (PlayerPrefs.GetInt("FriedTofu") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("FriedTofu", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 FriedTofuAddition
						SendOnInAppPurchase("FOOD","FriedTofu",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 321:
				if (PlayerPrefs.GetInt("Burger") == 0)
				{	
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Burger", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 BurgerAddition
						SendOnInAppPurchase("FOOD","Burger",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 322:
				if (PlayerPrefs.GetInt("Cappacino") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Cappacino", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 CappacinoAddition
						SendOnInAppPurchase("FOOD","Cappacino",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 323:
				if (PlayerPrefs.GetInt("BananaSplit") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("BananaSplit", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 BananaSplitAddition
						SendOnInAppPurchase("FOOD","BananaSplit",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 324:
				if (PlayerPrefs.GetInt("ShavedIce") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("ShavedIce", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 ShavedIceAddition
						SendOnInAppPurchase("FOOD","ShavedIce",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 325:
				if (PlayerPrefs.GetInt("PotatoMeatStew") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("PotatoMeatStew", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 PotatoMeatStewAddition
						SendOnInAppPurchase("FOOD","PotatoMeatStew",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 326:
				if (PlayerPrefs.GetInt("Ramen") == 0)
				{		
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Ramen", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 RamenAddition
						SendOnInAppPurchase("FOOD","Ramen",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}	
			break;
		
		case 327:
				if (PlayerPrefs.GetInt("Boba") == 0)
				{	
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("Boba", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 BobaAddition
						SendOnInAppPurchase("FOOD","Boba",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 328:
				if (PlayerPrefs.GetInt("CakeSlice") == 0)
				{	
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("CakeSlice", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 CakeSliceAddition
						SendOnInAppPurchase("FOOD","CakeSlice",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 329:
				if (PlayerPrefs.GetInt("DonutDozen") == 0)
				{	
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DonutDozen", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DonutDozenAddition
						SendOnInAppPurchase("FOOD","DonutDozen",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 330:
				// The dozen and cake items follow the same single-purchase food flow; case 332
				// also sets their flags for free.
				if (PlayerPrefs.GetInt("CupcakeDozen") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("CupcakeDozen", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 CupcakeDozenAddition
						SendOnInAppPurchase("FOOD","CupcakeDozen",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 331:
				if (PlayerPrefs.GetInt("BirthdayCake") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("BirthdayCake", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 BirthdayCakeAddition
						SendOnInAppPurchase("FOOD","BirthdayCake",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
		
		case 332:
				// Grants every food flag and skins 1 through 21 at once, with no balance check, no
				// deduction, no ID_Purchased flag and no analytics report. It also sets Cookie,
				// HotDog and Donut, which no case in this switch sells.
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
				
				// i runs from 1 to 21, so DomoSkin_1_Unlocked to DomoSkin_21_Unlocked are set and
				// skins 22 to 27 keep their stored values.
				for(int i = 1; i < 22; i++)
				PlayerPrefs.SetInt("DomoSkin_" + i + "_Unlocked", 1);

			break;
		
		
//SKINS
		case 401:
				// Skin buttons both buy and equip. A flag of 0 buys the skin; a flag of 1 equips
				// it by writing its number to DomoSkin. Any other stored value matches neither
				// branch, and the click changes nothing.
				if (PlayerPrefs.GetInt("DomoSkin_1_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_1_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_1Addition
						SendOnInAppPurchase("SKINS","DomoSkin_1",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
				else if (PlayerPrefs.GetInt("DomoSkin_1_Unlocked") == 1)
				{
					//Setting the player's domo skin to the default skin.
					PlayerPrefs.SetInt("DomoSkin", 1);
					Debug.Log("Setting the player's skin to Normal Domo.");
				}
			break;
			
		case 402:
				// After skin 2 is bought, the next click equips it. CheckIfLocked labels this ID
				// ON or OFF depending on whether DomoSkin is 2.
				if (PlayerPrefs.GetInt("DomoSkin_2_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_2_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_2Addition
						SendOnInAppPurchase("SKINS","DomoSkin_2",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_2_Unlocked") == 1)
				{
					// Equipping writes only DomoSkin and leaves every unlock flag untouched, so
					// changing back means clicking the other skin's button again.
					PlayerPrefs.SetInt("DomoSkin", 2);
					Debug.Log("Setting the player's skin to Skeleton Domo.");
				}
			break;
			
		case 403:
				if (PlayerPrefs.GetInt("DomoSkin_3_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_3_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_3Addition
						SendOnInAppPurchase("SKINS","DomoSkin_3",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_3_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 3);
					Debug.Log("Setting the player's skin to Pink Domo.");
				}
			break;
			
		case 404:
				if (PlayerPrefs.GetInt("DomoSkin_4_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_4_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_4Addition
						SendOnInAppPurchase("SKINS","DomoSkin_4",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_4_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 4);
					Debug.Log("Setting the player's skin to Green Domo.");
				}
			break;
			
		case 405:
				if (PlayerPrefs.GetInt("DomoSkin_5_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_5_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_5Addition
						SendOnInAppPurchase("SKINS","DomoSkin_5",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_5_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 5);
					Debug.Log("Setting the player's skin to Blue Domo.");
				}
			break;
			
		case 406:
				if (PlayerPrefs.GetInt("DomoSkin_6_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_6_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_6Addition
						SendOnInAppPurchase("SKINS","DomoSkin_6",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_6_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 6);
					Debug.Log("Setting the player's skin to Leopard Domo.");
				}
			break;
			
		case 407:
				if (PlayerPrefs.GetInt("DomoSkin_7_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_7_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_7Addition
						SendOnInAppPurchase("SKINS","DomoSkin_7",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_7_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 7);
					Debug.Log("Setting the player's skin to Argyle Domo.");
				}
			break;
			
		case 408:
				if (PlayerPrefs.GetInt("DomoSkin_8_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_8_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_8Addition
						SendOnInAppPurchase("SKINS","DomoSkin_8",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_8_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 8);
					Debug.Log("Setting the player's skin to Eggplant Domo.");
				}
			break;
			
		case 409:
				if (PlayerPrefs.GetInt("DomoSkin_9_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_9_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_9Addition
						SendOnInAppPurchase("SKINS","DomoSkin_9",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_9_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 9);
					Debug.Log("Setting the player's skin to Lucha Domo.");
				}
			break;
			
		case 410:
				if (PlayerPrefs.GetInt("DomoSkin_10_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_10_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_10Addition
						SendOnInAppPurchase("SKINS","DomoSkin_10",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_10_Unlocked") == 1)
				{
					// The equipped skin number equals the ID minus 400, so ID 410 writes 10.
					PlayerPrefs.SetInt("DomoSkin", 10);
					Debug.Log("Setting the player's skin to Headphones Domo.");
				}
			break;
			
		case 411:
				if (PlayerPrefs.GetInt("DomoSkin_11_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_11_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_11Addition
						SendOnInAppPurchase("SKINS","DomoSkin_11",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_11_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 11);
					Debug.Log("Setting the player's skin to Lucha Domo.");
				}
			break;
			
		case 412:
				if (PlayerPrefs.GetInt("DomoSkin_12_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_12_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_12Addition
						SendOnInAppPurchase("SKINS","DomoSkin_12",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_12_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 12);
					Debug.Log("Setting the player's skin to Nerd Domo.");
				}
			break;
			
		case 413:
				if (PlayerPrefs.GetInt("DomoSkin_13_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_13_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_13Addition
						SendOnInAppPurchase("SKINS","DomoSkin_13",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_13_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 13);
					Debug.Log("Setting the player's skin to Pirate Domo.");
				}
			break;
			
		case 414:
				if (PlayerPrefs.GetInt("DomoSkin_14_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_14_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_14Addition
						SendOnInAppPurchase("SKINS","DomoSkin_14",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_14_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 14);
					Debug.Log("Setting the player's skin to Prom Domo.");
				}
			break;
			
		case 415:
				if (PlayerPrefs.GetInt("DomoSkin_15_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_15_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_15Addition
						SendOnInAppPurchase("SKINS","DomoSkin_15",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_15_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 15);
					Debug.Log("Setting the player's skin to Robo Domo.");
				}
			break;

		case 416:
				if (PlayerPrefs.GetInt("DomoSkin_16_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_16_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_16Addition
						SendOnInAppPurchase("SKINS","DomoSkin_16",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_16_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 16);
					Debug.Log("Setting the player's skin to Strawberry Domo.");
				}
			break;
			
		case 417:
				if (PlayerPrefs.GetInt("DomoSkin_17_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_17_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_17Addition
						SendOnInAppPurchase("SKINS","DomoSkin_17",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_17_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 17);
					Debug.Log("Setting the player's skin to Tux Domo.");
				}
			break;
		
		case 418:
				if (PlayerPrefs.GetInt("DomoSkin_18_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_18_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_18Addition
						SendOnInAppPurchase("SKINS","DomoSkin_18",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_18_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 18);
					Debug.Log("Setting the player's skin to Union Domo.");
				}
			break;
			
		case 419:
				if (PlayerPrefs.GetInt("DomoSkin_19_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_19_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_19Addition
						SendOnInAppPurchase("SKINS","DomoSkin_19",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_19_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 19);
					Debug.Log("Setting the player's skin to Watermelon Domo.");
				}
			break;
			
		case 420:
				if (PlayerPrefs.GetInt("DomoSkin_20_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_20_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_20Addition
						SendOnInAppPurchase("SKINS","DomoSkin_20",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_20_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 20);
					Debug.Log("Setting the player's skin to Workout Domo.");
				}
			break;
			
		case 421:
				if (PlayerPrefs.GetInt("DomoSkin_21_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_21_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_21Addition
						SendOnInAppPurchase("SKINS","DomoSkin_21",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_21_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 21);
					Debug.Log("Setting the player's skin to Uncle Domo.");
				}
			break;
			
		case 422:
				if (PlayerPrefs.GetInt("DomoSkin_22_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_22_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_22Addition
						SendOnInAppPurchase("SKINS","DomoSkin_22",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_22_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 22);
					Debug.Log("Setting the player's skin to Super Domo.");
				}
			break;
			
			case 423:
				// Skins 22 to 27 lie outside the range that case 332 grants, so this purchase path
				// is the only one here that unlocks them.
				if (PlayerPrefs.GetInt("DomoSkin_23_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_23_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_23Addition
						SendOnInAppPurchase("SKINS","DomoSkin_23",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_23_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 23);
					Debug.Log("Setting the player's skin to Frankenstein Domo.");
				}
			break;
			
		case 424:
				if (PlayerPrefs.GetInt("DomoSkin_24_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_24_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_24Addition
						SendOnInAppPurchase("SKINS","DomoSkin_24",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_24_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 24);
					Debug.Log("Setting the player's skin to Mummy Domo.");
				}
			break;
			
			
		case 425:
				if (PlayerPrefs.GetInt("DomoSkin_25_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_25_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_25Addition
						SendOnInAppPurchase("SKINS","DomoSkin_25",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_25_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 25);
					Debug.Log("Setting the player's skin to Vampire Domo.");
				}
			break;
			
			
		case 426:
				if (PlayerPrefs.GetInt("DomoSkin_26_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_26_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_26Addition
						SendOnInAppPurchase("SKINS","DomoSkin_26",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_26_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 26);
					Debug.Log("Setting the player's skin to Devil Domo.");
				}
			break;
			
		case 427:
				// Highest skin ID handled here. CheckIfLocked reads SkinUnlock[27] for it, so that
				// table needs at least 28 entries when a button with this ID and TextData both
				// exist.
				if (PlayerPrefs.GetInt("DomoSkin_27_Unlocked") == 0)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("DomoSkin_27_Unlocked", 1);
						PlayerPrefs.SetInt(ItemID + "_Purchased", 1);
						
						// Amazon Addition 1/24/13 DomoSkin_27Addition
						SendOnInAppPurchase("SKINS","DomoSkin_27",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}

				}
				else if (PlayerPrefs.GetInt("DomoSkin_27_Unlocked") == 1)
				{
					PlayerPrefs.SetInt("DomoSkin", 27);
					Debug.Log("Setting the player's skin to Ghost Domo.");
				}
			break;
		
		
		case 601:
				// IDs 601, 602 and 603 raise PuckLimit to 6, 8 and 10. Each acts only while the
				// limit is below its target, so a lower tier bought after a higher one does
				// nothing: with PuckLimit 8, a click on 601 leaves it at 8 and charges nothing.
				if (PlayerPrefs.GetInt("PuckLimit") < 6)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						// The limit is assigned, not added to, so buying 603 from a limit of 4
						// jumps straight to 10.
						PlayerPrefs.SetInt("PuckLimit", 6);
						
						// Amazon Addition 1/24/13 PuckLimitAddition
						SendOnInAppPurchase("EXTRAS","PuckLimit_6",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
			
		case 602:
				if (PlayerPrefs.GetInt("PuckLimit") < 8)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("PuckLimit", 8);
						
						// Amazon Addition 1/24/13 PuckLimitAddition2
						SendOnInAppPurchase("EXTRAS","PuckLimit_8",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
			
		case 603:
				if (PlayerPrefs.GetInt("PuckLimit") < 10)
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						PlayerPrefs.SetInt("PuckLimit", 10);
						
						// Amazon Addition 1/24/13 PuckLimitAddition3
						SendOnInAppPurchase("EXTRAS","PuckLimit_10",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;
			
		case 604:
				// A puck can be bought only while the count is below the limit. With 5 Pucks and a
				// PuckLimit of 6, one click gives 6 and the next click does nothing. A limit never
				// set reads as 0, so no pucks can be bought before any limit tier.
				if (PlayerPrefs.GetInt("Pucks") < PlayerPrefs.GetInt("PuckLimit"))
				{
					if (PlayerPrefs.GetInt(Currency) >= Price) 
					{
						PlayerPrefs.SetInt(Currency, PlayerPrefs.GetInt(Currency) - Price);
						// One puck per paid click.
						PlayerPrefs.SetInt("Pucks", PlayerPrefs.GetInt("Pucks") + 1);
						
						// Amazon Addition 1/24/13 PuckAddition
						SendOnInAppPurchase("EXTRAS","Puck",Price);
					}
					else
					{
						Store.StoreManager.Category = CurrencyCategory;
						Store.StoreManager.ChangeCategory();
					}
				}
			break;

		// Unknown IDs, including the 5xx range and the default 100, change nothing but still reach
		// the refresh steps below.
		default:
				//Do Nothing
			break;
		}
		
		// Runs after every click, bought or not, so the balance and button states show the new
		// PlayerPrefs values.
		StoreManager.UpdateButtons();
		StoreManager.UpdateText();
		
		// Lets the store item re-read its owned state; the Diamonds check below reads its Bought
		// value.
		StoreItem.CheckIfBought();
		
		// The click advances the tutorial only when LevelsLoaded is 6, an active TutorialWindow
		// object is found, and the tutorial is in phase 3 or 6.
		GameObject TutWindow = GameObject.Find("TutorialWindow");
		if(PlayerPrefs.GetInt("LevelsLoaded") == 6)
		if (TutWindow != null)
		{
			// The cast assumes the found object carries TutorialWindowScript.
			TutorialWindowScript TutorialWindow = (TutorialWindowScript)TutWindow.GetComponent(typeof(TutorialWindowScript));
			
			if(TutorialWindow.Phase == 3 || TutorialWindow.Phase == 6)
				TutorialWindow.UpdateTutorial();
		}
		
		// A second redirect for Diamonds items. If the item is still not bought and the Diamonds
		// balance is below Price, the store opens category 5. This uses the StoreManager field
		// rather than Store, and it also runs after a switch branch has already redirected.
		if(!StoreItem.Bought && Currency == "Diamonds" && 
			PlayerPrefs.GetInt("Diamonds") < Price) 
		{
			StoreManager.Category = 5;
			StoreManager.ChangeCategory();
		}
	}
	
	/// <summary>
	/// Sets whether the button can be clicked, its sprite and its label from level requirements.
	/// For costumes, food and skins, the unlock level comes from that range's TextData table,
	/// indexed by ItemID minus the range base, and is compared with the saved Level. A higher
	/// requirement disables the collider and shows the locked text; otherwise the button is enabled
	/// with the GET text. Boosts and extras are never locked here, and with no TextData no range is
	/// checked.
	/// </summary>
	public virtual void CheckIfLocked()
	{
		// Covers IDs 100 to 199 inclusive, so ID 100 itself would read CostumeUnlock[0].
		if(ItemID > 99 && ItemID < 200)
		if (TextData != null)
		{
			// Example: ItemID 103 reads CostumeUnlock[3]. With a requirement of 5, a Level of 4
			// locks the button; a Level of 5 leaves it unlocked, because equal values do not lock.
			if (TextData.CostumeUnlock[ItemID - 100] > PlayerPrefs.GetInt("Level"))
			{
				MyCollider.enabled = false;
				Sprite.spriteName = "OwnedButton";
				Text.transform.localScale = new Vector3(55,55,Text.transform.localScale.z);
				Text.text = LORNETIALocalization.Get("!!DOMO_STORE_LOCKED");
			}
			else
			{
				// The unlocked branch sets the collider, sprite and text but not the label scale,
				// so a label set to 55 by an earlier locked pass keeps that scale.
				MyCollider.enabled = true;
				Sprite.spriteName = "BuyButton";
				Text.text = LORNETIALocalization.Get("!!DOMO_MAIN_GET");
			}
		}
			
		if(ItemID > 299 && ItemID < 400)
		if (TextData != null)
		{
			// Food tables are indexed from 300, so 301 reads FoodUnlock[1] and an ID of 332 reads
			// FoodUnlock[32].
			if (TextData.FoodUnlock[ItemID - 300] > PlayerPrefs.GetInt("Level"))
			{
				MyCollider.enabled = false;
				Sprite.spriteName = "OwnedButton";
				Text.transform.localScale = new Vector3(55,55,Text.transform.localScale.z);
				Text.text = LORNETIALocalization.Get("!!DOMO_STORE_LOCKED");
			}
			else
			{
				MyCollider.enabled = true;
				Sprite.spriteName = "BuyButton";
				Text.text = LORNETIALocalization.Get("!!DOMO_MAIN_GET");
			}
		}
		
		if(ItemID > 399 && ItemID < 500)
		if (TextData != null)
		{
			// Skin 401 reads SkinUnlock[1]; index 0 is read only for an ID of exactly 400.
			if (TextData.SkinUnlock[ItemID - 400] > PlayerPrefs.GetInt("Level"))
			{
				MyCollider.enabled = false;
				Sprite.spriteName = "OwnedButton";
				Text.transform.localScale = new Vector3(55,55,Text.transform.localScale.z);
				Text.text = LORNETIALocalization.Get("!!DOMO_STORE_LOCKED");
			}
			else
			{
				MyCollider.enabled = true;
				Sprite.spriteName = "BuyButton";
				Text.text = LORNETIALocalization.Get("!!DOMO_MAIN_GET");
			}
		}
			
		// Once skin 2 is unlocked, this overrides whatever the level check decided. The button is
		// enabled with the BuyButton sprite and a label scale of 92, and it shows ON when DomoSkin
		// is 2 and OFF otherwise. No other skin ID gets this label in this method.
		if(ItemID == 402 && PlayerPrefs.GetInt("DomoSkin_2_Unlocked") == 1)
		{
			MyCollider.enabled = true;
			Sprite.spriteName = "BuyButton";
			Text.transform.localScale = new Vector3(92,92,Text.transform.localScale.z);
			
			if(PlayerPrefs.GetInt("DomoSkin") == 2)
				Text.text = LORNETIALocalization.Get("!!DOMO_ON");
			else
				Text.text = LORNETIALocalization.Get("!!DOMO_OFF");
		}
		
	}
	
	/// <summary>
	/// Copies currency and price from the store item for any ID, unlike Start, which copies them
	/// only below 600. CurrencyCategory, which Start derives from Currency, is not recomputed here.
	/// </summary>
	public virtual void GetCurrencyAndPrice()
	{
		Currency = StoreItem.Currency;
		Price = StoreItem.Price;
	}
}
