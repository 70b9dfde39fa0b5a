// Stand-in for the LORNETIA billing and network SDK: every purchase is answered "not paid" unless a test sets PayNextPurchase.
using UnityEngine;

public class LORNETIAStoreKitManager
{
	public delegate void PurchaseCallbackDelegate(bool success);

	static LORNETIAStoreKitManager instance;
	// Only a test sets this; it makes the next purchase pay, then falls back to "not paid".
	public static bool PayNextPurchase;

	public static LORNETIAStoreKitManager GetInstance() { return instance ?? (instance = new LORNETIAStoreKitManager()); }

	public void PurchaseProduct(string productId, PurchaseCallbackDelegate callback)
	{
		bool paid = PayNextPurchase;
		PayNextPurchase = false;
		VendorLog.Write("LORNETIAStoreKitManager.PurchaseProduct " + productId + (paid ? " paid" : " not paid"));
		if (callback != null) callback(paid);
	}
}

public class LORNETIANetwork
{
	public class WWWInfo { }
}

public class LORNETIAAndroidPlugin : MonoBehaviour
{
}
