/*
 * Shows a gem count in a label. In a scene containing MenuDomo, it shows the saved Gems
 * preference. Otherwise, it steps a displayed value toward the Gems field, which other scripts
 * set.
 */
using System;

[Serializable]
public class GemCounterScript : UnityEngine.MonoBehaviour
{
	public UILabel Label;

	public int DisplayedGems;

	public int Gems;

	public int ID;

	public virtual void Start()
	{
		UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("MenuDomo");
		if (gameObject != null)
		{
			this.ID = 1;
		}
		else
		{
			this.ID = 2;
		}
	}

	public virtual void Update()
	{
		if (this.ID == 1)
		{
			this.Label.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("Gems");
		}
		else
		{
			// Moves one unit per frame, so a jump from 10 to 15 takes five frames to show.
			if (this.DisplayedGems < this.Gems)
			{
				this.DisplayedGems++;
			}
			else if (this.DisplayedGems > this.Gems)
			{
				this.DisplayedGems--;
			}
			this.Label.text = string.Empty + this.DisplayedGems;
		}
	}

	public virtual void Main()
	{
	}

	public GemCounterScript()
	{
	}
}
