/*
 * Buys one of four gem-priced boosts on click. Start copies this button's price from BoostGroup by
 * ID. On a click, OnClick checks the saved gem balance. If it is enough, it deducts the price,
 * adds one to that boost's saved count and reports the purchase. Otherwise it requests gem product
 * data and slides in a not-enough-gems notice. Every click ends by refreshing BoostGroup's text.
 */
using UnityEngine;

[System.Serializable]
public class BoostBuyButtonScript : MonoBehaviour 
{
	public BuyGemsWindowScript BuyGemsWindow;
	public BoostGroupScript BoostGroup;
	public SlideInScript NotEnoughGems;
    public int Price;
    public int ID;
    
	// Use this for initialization
	void Start () 
	{
        // The price is read only once, here, so an ID outside 1 to 4 keeps the Inspector value,
        // and later changes to BoostGroup's prices are not picked up.
        if (ID == 1) Price = BoostGroup.Price1;
        else if (ID == 2) Price = BoostGroup.Price2;
        else if (ID == 3) Price = BoostGroup.Price3;
        else if (ID == 4) Price = BoostGroup.Price4;
	}
	
	void SendOnBoostPurchase(object name)
	{
		// The report is skipped when no Analytics instance exists.
		Analytics analytics = Analytics.GetInstance();		
		if (analytics != null) analytics.SendOnBoostPurchase(name);					
	}
	
	void OnClick () 
	{
        if (ID == 1)
        {
            // An exact balance is enough: with 10 gems and a price of 10, the purchase goes
            // through and leaves 0.
            if (PlayerPrefs.GetInt("Gems") >= Price)
            {
                PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") - Price);
                PlayerPrefs.SetInt("DoubleGemBoosts", PlayerPrefs.GetInt("DoubleGemBoosts") + 1);
				
				Domolytics.SendBoostBuyButtonClicked(Analytics.LevelToIndex());
				SendOnBoostPurchase("DoubleGemBoost");
            }
            else
            {
				BuyGemsWindow.GetProductDataOnce();
                NotEnoughGems.SlideIn();
            }
			
			// Only this branch updates the tutorial, and GameObject.Find returns null if no active
			// object named BoostTutorial exists.
			if (PlayerPrefs.GetInt("LevelsLoaded") == 8)
			{
				((BoostTutorialScript)GameObject.Find("BoostTutorial").GetComponent(typeof(BoostTutorialScript))).UpdateText();
			}
        }
        else if (ID == 2)
        {
            if (PlayerPrefs.GetInt("Gems") >= Price)
            {
                PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") - Price);
                PlayerPrefs.SetInt("TripleGemBoosts", PlayerPrefs.GetInt("TripleGemBoosts") + 1);
				
				Domolytics.SendBoostBuyButtonClicked(Analytics.LevelToIndex());
				SendOnBoostPurchase("TripleGemBoost");
            }
            else
            {
				BuyGemsWindow.GetProductDataOnce();
                NotEnoughGems.SlideIn();
            }
        }
        else if (ID == 3)
        {
            if (PlayerPrefs.GetInt("Gems") >= Price)
            {
                PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") - Price);
                PlayerPrefs.SetInt("DoubleDiamondBoosts", PlayerPrefs.GetInt("DoubleDiamondBoosts") + 1);
				
				Domolytics.SendBoostBuyButtonClicked(Analytics.LevelToIndex());
				SendOnBoostPurchase("DoubleDiamondBoost");
            }
            else
            {
				BuyGemsWindow.GetProductDataOnce();
                NotEnoughGems.SlideIn();
            }
        }
        else if (ID == 4)
        {
            if (PlayerPrefs.GetInt("Gems") >= Price)
            {
                PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") - Price);
                PlayerPrefs.SetInt("HeadStartBoosts", PlayerPrefs.GetInt("HeadStartBoosts") + 1);
				
				Domolytics.SendBoostBuyButtonClicked(Analytics.LevelToIndex());
				SendOnBoostPurchase("HeadStartBoost");
            }
            else
            {
				BuyGemsWindow.GetProductDataOnce();
                NotEnoughGems.SlideIn();
            }
        }
		
		// This runs after a success, a failure or an unknown ID alike.
		BoostGroup.UpdateText();
	}
}
