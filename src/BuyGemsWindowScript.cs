using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The buy-gems window. GetProductDataOnce writes the gem packs' prices from TextData into
/// PriceLabels, only the first time it succeeds (later calls do nothing).
/// </summary>
[Serializable]
public class BuyGemsWindowScript : MonoBehaviour
{
	/// <summary>
	/// PriceLabels[0] shows gem pack 1, PriceLabels[1] pack 2, and so on (TextData counts from 1).
	/// </summary>
	public UILabel[] PriceLabels;

	public string CurrencySymbol = "$";

	public bool ProductDataLoaded;

	public virtual void GetProductDataOnce()
	{
		if (ProductDataLoaded)
		{
			return;
		}
		GameObject go = GameObjectCache.Get("TextData");
		TextDataScript textData = go != null ? (TextDataScript)go.GetComponent(typeof(TextDataScript)) : null;
		if (textData == null || textData.GemPrice == null || PriceLabels == null)
		{
			// Not loaded yet: the next call tries again.
			return;
		}
		for (int i = 0; i < PriceLabels.Length; i++)
		{
			int id = i + 1;
			if (PriceLabels[i] != null && id < textData.GemPrice.Length)
			{
				PriceLabels[i].text = CurrencySymbol + textData.GemPrice[id].ToString("0.00", CultureInfo.InvariantCulture);
			}
		}
		ProductDataLoaded = true;
	}

	public virtual void Main()
	{
	}
}
