using System;
using UnityEngine;

/// <summary>
/// The boost tutorial text ("BoostTutorial", shown on the 8th level load). The scene's label holds
/// the first text; each UpdateText moves it one step on, and the last step stays.
/// </summary>
[Serializable]
public class BoostTutorialScript : MonoBehaviour
{
	public UILabel Label;
	public int Phase;

	public virtual void UpdateText()
	{
		if (Phase < 3) Phase++;
		Label.text = LORNETIALocalization.Get("!!DOMO_TUTORIAL_BOOST_" + Phase);
	}
}
