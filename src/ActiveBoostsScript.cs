/*
 * Shows one indicator object per active gem or diamond boost, reading the flags from the Domo
 * object's DomoScript. Main must set Domo before Start, and ActivateBoost calls UpdateBoosts after
 * changing a flag.
 */
using System;
using UnityEngine;

[Serializable]
public class ActiveBoostsScript : MonoBehaviour
{
    public GameObject Domo;
    public DomoScript TheDomoScript;
    public GameObject Boost_1;
    public GameObject Boost_2;
    public GameObject Boost_3;

    public virtual void Start()
    {
        TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
        // All indicators start hidden until the first UpdateBoosts call.
        Boost_1.SetActive(false);
        Boost_2.SetActive(false);
        Boost_3.SetActive(false);
    }

    /// <summary>
    /// Sets each indicator's active state to match its flag, so repeated calls simply resync the
    /// display.
    /// </summary>
    public virtual void UpdateBoosts()
    {
        if (TheDomoScript.DoubleGems == true) Boost_1.SetActive(true); else Boost_1.SetActive(false);
        if (TheDomoScript.TripleGems == true) Boost_2.SetActive(true); else Boost_2.SetActive(false);
        if (TheDomoScript.DoubleDiamonds == true) Boost_3.SetActive(true); else Boost_3.SetActive(false);
    }

    public virtual void Main() => Domo = GameObjectCache.Get("Domo");
}
