using System;
using UnityEngine;

/// <summary>
/// The pre-run boost panel ("BoostGroup"): gem prices of the four boosts, read by
/// BoostBuyButtonScript.Start, and the owned-count labels.
/// </summary>
[Serializable]
public class BoostGroupScript : MonoBehaviour
{
	/// <summary>
	/// Gem prices: 1 double gems, 2 triple gems, 3 double diamonds, 4 head start.
	/// </summary>
	public int Price1 = 100;
	public int Price2 = 200;
	public int Price3 = 150;
	public int Price4 = 100;

	public UILabel DoubleGemsOwned;
	public UILabel TripleGemsOwned;
	public UILabel DoubleDiamondsOwned;
	public UILabel HeadStartsOwned;

	/// <summary>
	/// The gem balance.
	/// </summary>
	public UILabel GemCounter;

	public virtual void Start()
	{
		UpdateText();
	}

	/// <summary>
	/// Rewrites the labels from the boost counts and the "Gems" balance in PlayerPrefs.
	/// </summary>
	public virtual void UpdateText()
	{
		SetCount(DoubleGemsOwned, "DoubleGemBoosts");
		SetCount(TripleGemsOwned, "TripleGemBoosts");
		SetCount(DoubleDiamondsOwned, "DoubleDiamondBoosts");
		SetCount(HeadStartsOwned, "HeadStartBoosts");
		SetCount(GemCounter, "Gems");
	}

	private void SetCount(UILabel label, string key)
	{
		if (label != null)
		{
			label.text = string.Empty + PlayerPrefs.GetInt(key);
		}
	}

	public virtual void Main()
	{
	}
}
