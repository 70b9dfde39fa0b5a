using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Diamond in-app purchases, on the "StoreButton" object. GetProductData fills the diamond packs'
/// price labels from TextData; PurchaseCallback is what BuyDiamondButtonScript hands to the
/// billing SDK and credits the pack named by IAP_ID.
/// </summary>
[Serializable]
public class StoreButtonScript : MonoBehaviour
{
	/// <summary>
	/// The product being bought, "<prefix>diamonds_<ID>" (set by BuyDiamondButtonScript).
	/// </summary>
	public string IAP_ID;

	public string CurrencySymbol = "$";

	/// <summary>
	/// Set once prices are known. The store items put "Loading" back on every OnEnable, and the
	/// store is switched on right after GetProductData, so Update keeps the prices written.
	/// </summary>
	public bool HaveProductData;

	private TextDataScript TextData;

	public virtual void Update()
	{
		if (HaveProductData)
		{
			WritePrices();
		}
	}

	/// <summary>
	/// Fills the price labels of the diamond packs (store items of Type 5 and the buy buttons).
	/// </summary>
	public virtual void GetProductData()
	{
		if (FindTextData() == null)
		{
			return;
		}
		HaveProductData = true;
		WritePrices();
	}

	/// <summary>
	/// Billing answer for IAP_ID. When paid: adds the pack's DiamondQuantity to "Diamonds",
	/// refreshes the counters and reports the purchase. When not paid nothing changes.
	/// </summary>
	public virtual void PurchaseCallback(bool success)
	{
		if (!success)
		{
			Debug.Log("StoreButtonScript: purchase of " + IAP_ID + " not completed");
			return;
		}
		TextDataScript textData = FindTextData();
		int id = PackID(textData);
		if (textData == null || textData.DiamondQuantity == null || id <= 0 || id >= textData.DiamondQuantity.Length)
		{
			Debug.LogError("StoreButtonScript: no diamond pack for " + IAP_ID);
			return;
		}
		int quantity = textData.DiamondQuantity[id];
		PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + quantity);
		PlayerPrefs.Save();

		foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(DiamondCounterScript)))
		{
			DiamondCounterScript counter = o as DiamondCounterScript;
			if (counter != null && counter.Label != null)
			{
				counter.Label.text = string.Empty + PlayerPrefs.GetInt("Diamonds");
			}
		}
		GameObject storeManager = GameObject.Find("StoreManager");
		if (storeManager != null)
		{
			StoreManagerScript manager = (StoreManagerScript)storeManager.GetComponent(typeof(StoreManagerScript));
			if (manager != null)
			{
				manager.UpdateText();
			}
		}

		Analytics analytics = Analytics.GetInstance();
		if (analytics != null)
		{
			analytics.SendOnInAppPurchase("Diamonds", "diamonds_" + id, quantity);
		}
	}

	private void WritePrices()
	{
		TextDataScript textData = FindTextData();
		if (textData == null)
		{
			return;
		}
		foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(StoreItemScript)))
		{
			StoreItemScript item = o as StoreItemScript;
			if (item != null && item.Type == 5)
			{
				SetPrice(item.Cost, textData, item.ID);
			}
		}
		foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(BuyDiamondButtonScript)))
		{
			BuyDiamondButtonScript button = o as BuyDiamondButtonScript;
			int id;
			if (button != null && int.TryParse(button.ID, out id))
			{
				SetPrice(button.PriceLabel, textData, id);
			}
		}
	}

	private void SetPrice(UILabel label, TextDataScript textData, int id)
	{
		if (label == null || textData.DiamondPrice == null || id <= 0 || id >= textData.DiamondPrice.Length)
		{
			return;
		}
		string price = CurrencySymbol + textData.DiamondPrice[id].ToString("0.00", CultureInfo.InvariantCulture);
		if (label.text != price)
		{
			label.text = price;
		}
	}

	/// <summary>
	/// The pack index in TextData for IAP_ID: the entry whose DiamondProductID matches, else the
	/// number after "diamonds_".
	/// </summary>
	private int PackID(TextDataScript textData)
	{
		if (string.IsNullOrEmpty(IAP_ID))
		{
			return 0;
		}
		if (textData != null && textData.DiamondProductID != null)
		{
			for (int i = 1; i < textData.DiamondProductID.Length; i++)
			{
				if (textData.DiamondProductID[i] == IAP_ID)
				{
					return i;
				}
			}
		}
		int at = IAP_ID.LastIndexOf("diamonds_", StringComparison.Ordinal);
		int id;
		if (at >= 0 && int.TryParse(IAP_ID.Substring(at + "diamonds_".Length), out id))
		{
			return id;
		}
		return 0;
	}

	private TextDataScript FindTextData()
	{
		if (TextData == null)
		{
			GameObject go = GameObjectCache.Get("TextData");
			if (go != null)
			{
				TextData = (TextDataScript)go.GetComponent(typeof(TextDataScript));
			}
		}
		return TextData;
	}

	public virtual void Main()
	{
	}
}
