/*
 * Spends and refunds stored boost counts when a boost tab is clicked, and mirrors the choice in
 * the flags on the Domo object's DomoScript. Each instance handles one boost kind chosen by Boost,
 * and Selected tracks whether this tab currently holds one of its boosts. After each change it
 * tells ActiveBoostsScript and the boost group to refresh. Main must fill Domo and ActiveBoosts
 * before Start runs, because Start reads components from both. The double and triple gem tabs
 * point at each other so that at most one of those two stays selected.
 */
using System;
using UnityEngine;

[Serializable]
public class ActivateBoost : MonoBehaviour
{
    public BoostGroupScript BoostGroup;
    private GameObject Domo;
    private DomoScript TheDomoScript;
    private GameObject ActiveBoosts;
    private ActiveBoostsScript TheActiveBoostsScript;
    /// <summary>
    /// Sibling tabs for the gem boosts, used so that selecting one gem boost releases the other;
    /// each is read only by tabs whose Boost is 1 or 2.
    /// </summary>
    public ActivateBoost DoubleGemsBoostScript;
    public ActivateBoost TripleGemsBoostScript;
    public UISprite Tab;
    public UISprite Highlight;
    public bool Selected;
    /// <summary>
    /// Boost kind: 1 double gems, 2 triple gems, 3 double diamonds, 4 head start; any other value
    /// makes clicks do nothing.
    /// </summary>
    public int Boost;

    public virtual void Start()
    {
        // The highlight starts hidden; its alpha of 0 or 1 is the visible sign of Selected.
        Color highlightColor = Highlight.color;
        highlightColor.a = 0;
        Highlight.color = highlightColor;

        TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
        TheActiveBoostsScript = (ActiveBoostsScript)ActiveBoosts.GetComponent(typeof(ActiveBoostsScript));
    }

    public virtual void OnClick()
    {
        // An unselected tab tries to spend one stored boost; a selected tab refunds it.
        if (Selected != true)
        {
            if (Boost == 1)
            {
                // Nothing is spent when the stored count is zero or the Domo flag is already on.
                if (PlayerPrefs.GetInt("DoubleGemBoosts") > 0 && TheDomoScript.DoubleGems != true)
                {
                    PlayerPrefs.SetInt("DoubleGemBoosts", (PlayerPrefs.GetInt("DoubleGemBoosts") - 1));
                    TheDomoScript.DoubleGems = true;
                    Color highlightColor = Highlight.color;
                    highlightColor.a = 1;
                    Highlight.color = highlightColor;
                    Selected = true;
                    TheActiveBoostsScript.UpdateBoosts();
                    BoostGroup.UpdateText();
                    // Switching from triple to double refunds the triple boost. Example:
                    // DoubleGemBoosts 2 and TripleGemBoosts 0 with triple selected; clicking
                    // double leaves DoubleGemBoosts at 1 and TripleGemBoosts at 1, with only
                    // DoubleGems on.
                    if (TripleGemsBoostScript.Selected == true)
                    {
                        PlayerPrefs.SetInt("TripleGemBoosts", (PlayerPrefs.GetInt("TripleGemBoosts") + 1));
                        TheDomoScript.TripleGems = false;
                        Color highlightColor2 = TripleGemsBoostScript.Highlight.color;
                        highlightColor2.a = 0;
                        TripleGemsBoostScript.Highlight.color = highlightColor2;
                        TripleGemsBoostScript.Selected = false;
                        TheActiveBoostsScript.UpdateBoosts();
                        BoostGroup.UpdateText();
                    }
                }
                // The tutorial text is refreshed whenever this double gem tab is clicked while
                // unselected and LevelsLoaded is 8, even if no boost was spent.
                if (PlayerPrefs.GetInt("LevelsLoaded") == 8) ((BoostTutorialScript)GameObject.Find("BoostTutorial").GetComponent(typeof(BoostTutorialScript))).UpdateText();
            }
            else if (Boost == 2)
            {
                if (PlayerPrefs.GetInt("TripleGemBoosts") > 0 && TheDomoScript.TripleGems != true)
                {
                    PlayerPrefs.SetInt("TripleGemBoosts", (PlayerPrefs.GetInt("TripleGemBoosts") - 1));
                    TheDomoScript.TripleGems = true;
                    Color highlightColor = Highlight.color;
                    highlightColor.a = 1;
                    Highlight.color = highlightColor;
                    Selected = true;
                    TheActiveBoostsScript.UpdateBoosts();
                    BoostGroup.UpdateText();
                    // Mirror of the double gem case: choosing triple gems refunds and clears an
                    // already selected double gem boost.
                    if (DoubleGemsBoostScript.Selected == true)
                    {
                        PlayerPrefs.SetInt("DoubleGemBoosts", (PlayerPrefs.GetInt("DoubleGemBoosts") + 1));
                        TheDomoScript.DoubleGems = false;
                        Color highlightColor2 = DoubleGemsBoostScript.Highlight.color;
                        highlightColor2.a = 0;
                        DoubleGemsBoostScript.Highlight.color = highlightColor2;
                        DoubleGemsBoostScript.Selected = false;
                        TheActiveBoostsScript.UpdateBoosts();
                        BoostGroup.UpdateText();
                    }
                }
            }
            else if (Boost == 3)
            {
                // Double diamonds has no exclusive partner, so only its own count and flag change.
                if (PlayerPrefs.GetInt("DoubleDiamondBoosts") > 0 && TheDomoScript.DoubleDiamonds != true)
                {
                    PlayerPrefs.SetInt("DoubleDiamondBoosts", (PlayerPrefs.GetInt("DoubleDiamondBoosts") - 1));
                    TheDomoScript.DoubleDiamonds = true;
                    Color highlightColor = Highlight.color;
                    highlightColor.a = 1;
                    Highlight.color = highlightColor;
                    Selected = true;
                    TheActiveBoostsScript.UpdateBoosts();
                    BoostGroup.UpdateText();
                }
            }
            else if (Boost == 4)
            {
                if (PlayerPrefs.GetInt("HeadStartBoosts") > 0 && TheDomoScript.HeadStart != true)
                {
                    PlayerPrefs.SetInt("HeadStartBoosts", (PlayerPrefs.GetInt("HeadStartBoosts") - 1));
                    TheDomoScript.HeadStart = true;
                    Color highlightColor = Highlight.color;
                    highlightColor.a = 1;
                    Highlight.color = highlightColor;
                    Selected = true;
                    // The active boost display is not refreshed for head start, since
                    // ActiveBoostsScript shows only the other three flags.
                    BoostGroup.UpdateText();
                }
            }
            else
            {
                return;
            }
        }
        else
        {
            // The refund branch adds one to the stored count without checking it, and clears the
            // matching Domo flag and highlight.
            if (Boost == 1)
            {
                PlayerPrefs.SetInt("DoubleGemBoosts", (PlayerPrefs.GetInt("DoubleGemBoosts") + 1));
                TheDomoScript.DoubleGems = false;
                Color highlightColor = Highlight.color;
                highlightColor.a = 0;
                Highlight.color = highlightColor;
                Selected = false;
                TheActiveBoostsScript.UpdateBoosts();
                BoostGroup.UpdateText();
            }
            else if (Boost == 2)
            {
                PlayerPrefs.SetInt("TripleGemBoosts", (PlayerPrefs.GetInt("TripleGemBoosts") + 1));
                TheDomoScript.TripleGems = false;
                Color highlightColor = Highlight.color;
                highlightColor.a = 0;
                Highlight.color = highlightColor;
                Selected = false;
                TheActiveBoostsScript.UpdateBoosts();
                BoostGroup.UpdateText();
            }
            else if (Boost == 3)
            {
                PlayerPrefs.SetInt("DoubleDiamondBoosts", (PlayerPrefs.GetInt("DoubleDiamondBoosts") + 1));
                TheDomoScript.DoubleDiamonds = false;
                Color highlightColor = Highlight.color;
                highlightColor.a = 0;
                Highlight.color = highlightColor;
                Selected = false;
                TheActiveBoostsScript.UpdateBoosts();
                BoostGroup.UpdateText();
            }
            else if (Boost == 4)
            {
                PlayerPrefs.SetInt("HeadStartBoosts", (PlayerPrefs.GetInt("HeadStartBoosts") + 1));
                TheDomoScript.HeadStart = false;
                Color highlightColor = Highlight.color;
                highlightColor.a = 0;
                Highlight.color = highlightColor;
                Selected = false;
                TheActiveBoostsScript.UpdateBoosts();
                BoostGroup.UpdateText();
            }
            else
            {
                return;
            }
        }
    }

    /// <summary>
    /// Looks up the shared objects by name through GameObjectCache; Start depends on these being
    /// set first.
    /// </summary>
    public virtual void Main()
    {
        Domo = GameObjectCache.Get("Domo");
        ActiveBoosts = GameObjectCache.Get("ActiveBoosts");
    }
}
