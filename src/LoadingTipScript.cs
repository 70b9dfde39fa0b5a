/*
 * Shows a random loading tip by picking an index into the tip tables of the shared TextData object
 * and setting the label to that tip's text. Each tip shows either a 2D sprite or a 3D character
 * model, which may carry a costume. Start looks up TextData by object name and only rolls a tip if
 * it is found; it always hides the two description widgets. Pressing the A key rolls a new tip.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadingTipScript : MonoBehaviour
{
	public TextDataScript TextData;
	public UISprite Sprite;
	public UILabel Label;
	public int ID;
	public GameObject Domo;
	public GameObject WholeDomo;
	public Renderer Daredevil;
	public Renderer Scientist;
	public Renderer ScientistGlasses;
	public Renderer Chef;
	public Renderer Astronaut;
	public Renderer AstronautGlasses;
	public UISprite BG_DL;
	public UILabel Description_DL;

	public virtual void Start()
	{
		GameObject textDataObject = GameObject.Find("TextData");
		if (textDataObject != null)
		{
			TextData = (TextDataScript) textDataObject.GetComponent(typeof(TextDataScript));
			UpdateLoadingTip();
		}
		if (BG_DL != null)
		{
			BG_DL.enabled = false;
		}
		if (Description_DL != null)
		{
			Description_DL.enabled = false;
		}
	}

	public virtual void Update()
	{
		// This calls UpdateLoadingTip directly, so it needs the TextData reference that Start only
		// sets when the object exists.
		if (Input.GetKeyDown("a"))
		{
			UpdateLoadingTip();
		}
	}

	public virtual void UpdateLoadingTip()
	{
		// The int overload of Random.Range excludes its upper bound, so with a length of 10 ID
		// falls in 1..9: every filled tip can be picked, and index 0 (left empty) never is.
		ID = UnityEngine.Random.Range(1, TextData.LoadingText.Length);
		// Every costume renderer and its object are switched off and the model scale is reset
		// first. This keeps pieces from the previous tip from staying visible when a new tip is
		// rolled.
		Daredevil.enabled = false;
		Daredevil.gameObject.SetActive(false);
		Scientist.enabled = false;
		Scientist.gameObject.SetActive(false);
		ScientistGlasses.enabled = false;
		ScientistGlasses.gameObject.SetActive(false);
		Chef.enabled = false;
		Chef.gameObject.SetActive(false);
		Astronaut.enabled = false;
		Astronaut.gameObject.SetActive(false);
		AstronautGlasses.enabled = false;
		AstronautGlasses.gameObject.SetActive(false);
		WholeDomo.transform.localScale = new Vector3(50, 50, 50);
		// A LoadingModel entry of 0 marks a sprite tip, and LoadingImage then holds the sprite
		// name. Any other value shows the model, and LoadingImage instead names the costume. A
		// name not matched below shows the plain model.
		if (TextData.LoadingModel[ID] == 0)
		{
			Sprite.gameObject.SetActive(true);
			Sprite.spriteName = TextData.LoadingImage[ID];
			Domo.SetActive(false);
		}
		else
		{
			Sprite.gameObject.SetActive(false);
			WholeDomo.SetActive(true);
			Domo.SetActive(true);
			if (TextData.LoadingImage[ID] == "Daredevil")
			{
				Daredevil.gameObject.SetActive(true);
				Daredevil.enabled = true;
			}
			else
			{
				if (TextData.LoadingImage[ID] == "Scientist")
				{
					Scientist.gameObject.SetActive(true);
					Scientist.enabled = true;
					ScientistGlasses.gameObject.SetActive(true);
					ScientistGlasses.enabled = true;
				}
				else
				{
					// Giant adds no costume; it only enlarges the model from 50 to 80 on each
					// axis.
					if (TextData.LoadingImage[ID] == "Giant")
					{
						WholeDomo.transform.localScale = new Vector3(80, 80, 80);
					}
					else
					{
						if (TextData.LoadingImage[ID] == "Chef")
						{
							Chef.gameObject.SetActive(true);
							Chef.enabled = true;
						}
						else
						{
							if (TextData.LoadingImage[ID] == "Astronaut")
							{
								Astronaut.gameObject.SetActive(true);
								Astronaut.enabled = true;
								AstronautGlasses.gameObject.SetActive(true);
								AstronautGlasses.enabled = true;
							}
						}
					}
				}
			}
		}
		Label.text = TextData.LoadingText[ID];
	}
}
