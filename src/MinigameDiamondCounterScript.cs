/*
 * Each frame copies the saved DiamondReward preference into the label, showing 0 while the key is
 * unset.
 */
using System;

[Serializable]
public class MinigameDiamondCounterScript : UnityEngine.MonoBehaviour
{
	public UILabel Label;

	public virtual void Update()
	{
		this.Label.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("DiamondReward");
	}

	public virtual void Main()
	{
	}

	public MinigameDiamondCounterScript()
	{
	}
}
