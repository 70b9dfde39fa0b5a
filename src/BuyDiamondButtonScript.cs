/*
 * Each click buys diamonds: the product ID is built from the game's IAP prefix and this button's
 * ID, handed to the store kit manager, and the StoreButton script found in Start receives the
 * result through its callback.
 */
using UnityEngine;

[System.Serializable]
public class BuyDiamondButtonScript : MonoBehaviour {
	private StoreButtonScript StoreButton;
	private LORNETIAStoreKitManager LORNETIAStore;
	public UILabel PriceLabel;
	public string ID;
	public virtual void  Start (){
		GameObject m_Object = GameObject.Find("StoreButton");
	
		if(m_Object)
			StoreButton = (StoreButtonScript)m_Object.GetComponent(typeof(StoreButtonScript));
		LORNETIAStore = LORNETIAStoreKitManager.GetInstance();
	}
	public virtual void  OnClick (){
		// The click is ignored while the price still shows the localized loading text or while no
		// store instance exists.
		if (PriceLabel.text != LORNETIALocalization.Get("!!DOMO_LOADING")&& LORNETIAStore != null) {
			
			// With ID "500", the product becomes the prefix followed by "diamonds_500".
			string product = TSGame.GetIAPProductIDPrefix() + "diamonds_" + ID;
			if (StoreButton)
				StoreButton.IAP_ID = product;
			LORNETIAStore.PurchaseProduct(product,StoreButton.PurchaseCallback);
		}
	}
	public virtual void  Main (){}
}
