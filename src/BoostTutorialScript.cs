using System;
using UnityEngine;

/// <summary>
/// The boost tutorial text ("BoostTutorial", shown on the 8th level load). Each UpdateText moves
/// it one step on; the last step stays. The text is LORNETIALocalization's KeyPrefix + step
/// (e.g. "!!DOMO_TUTORIAL_BOOST_1") when that key exists, else the plain Steps text.
/// </summary>
[Serializable]
public class BoostTutorialScript : MonoBehaviour
{
	public UILabel Label;

	public int Phase;

	public string KeyPrefix = "!!DOMO_TUTORIAL_BOOST_";

	/// <summary>
	/// Plain texts for steps 1, 2, 3...
	/// </summary>
	public string[] Steps = new string[]
	{
		"Tap a boost to use it on this run, or buy one with gems.",
		"Boost ready! Tap JUMP to start your run.",
	};

	public virtual void UpdateText()
	{
		if (Steps == null || Steps.Length == 0)
		{
			return;
		}
		if (Phase < Steps.Length)
		{
			Phase++;
		}
		if (Label == null)
		{
			return;
		}
		string key = KeyPrefix + Phase;
		string text = LORNETIALocalization.Get(key);
		if (string.IsNullOrEmpty(text) || text == key)
		{
			text = Steps[Phase - 1];
		}
		Label.text = text;
	}

	public virtual void Main()
	{
	}
}
