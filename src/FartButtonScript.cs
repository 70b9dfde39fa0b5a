/*
 * Shows the button charge from DomoScript.FoodTimer: the overlay alpha follows FoodTimer / 20, and
 * the ready overlay is visible only at exactly 20. A click with FoodTimer above 19 sets Launch on
 * the Domo and resets the timer to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class FartButtonScript : MonoBehaviour
{
	public GameObject Domo;
	public DomoScript TheDomoScript;
	public GameObject FartButtonTransparency;
	public GameObject FartButtonReady;
	public float Transparency;
	public void Start()
	{
		TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
	}

	public void Update()
	{
		Transparency = TheDomoScript.FoodTimer / 20;
		var transparencyColor = FartButtonTransparency.GetComponent<Renderer>().material.color;
		transparencyColor.a = Transparency;
		FartButtonTransparency.GetComponent<Renderer>().material.color = transparencyColor;
		if (TheDomoScript.FoodTimer == 20)
		{
			var readyColor = FartButtonReady.GetComponent<Renderer>().material.color;
			readyColor.a = 1;
			FartButtonReady.GetComponent<Renderer>().material.color = readyColor;
		}
		else
		{
			var readyColor = FartButtonReady.GetComponent<Renderer>().material.color;
			readyColor.a = 0;
			FartButtonReady.GetComponent<Renderer>().material.color = readyColor;
		}
	}

	public void OnMouseDown()
	{
		if (!(TheDomoScript.FoodTimer <= 19))
		{
			TheDomoScript.Launch = true;
			TheDomoScript.FoodTimer = 0;
		}
	}

	public void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
