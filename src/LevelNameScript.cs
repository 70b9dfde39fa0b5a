/*
 * Each frame, shows the name sprite for the swipe component's selected level, 1 through 4. Any
 * other value leaves the current sprite as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelNameScript : MonoBehaviour
{
	public SwipeScript SwipeScript;
	public UISprite Graphic;

	public virtual void Update()
	{
		if (SwipeScript.LevelSelected == 1)
		{
			Graphic.spriteName = "GreenMeadow";
		}
		else
		{
			if (SwipeScript.LevelSelected == 2)
			{
				Graphic.spriteName = "CrystalCavern";
			}
			else
			{
				if (SwipeScript.LevelSelected == 3)
				{
					Graphic.spriteName = "DeepSpace";
				}
				else
				{
					if (SwipeScript.LevelSelected == 4)
					{
						Graphic.spriteName = "DomoWeen";
					}
				}
			}
		}
	}
}
