using UnityEngine;

public class NotEnoughGemsYesButton : MonoBehaviour
{
	public SlideInScript NotEnoughGems;
	public BuyGemsWindowScript BuyGemsWindow;
	public SlideInScript GemPurchasePane;
	
	// while in the buy anything menu and attempt to buy something above gem account balance,
	// slide away this, and slide in buy gems window
	// then remove buy anything window when loaded
	// and slide the buy gems menu in
	virtual public void OnClick()
	{	
		// Each reference is optional. Unity's object check skips any that are unassigned or
		// destroyed.
		if (NotEnoughGems)
		{
			NotEnoughGems.SlideAway();				
		}	
			
		if (BuyGemsWindow)
		{
			BuyGemsWindow.GetProductDataOnce();
		}
		
		if (GemPurchasePane)
		{
			GemPurchasePane.SlideIn();
		}					
	}
}
