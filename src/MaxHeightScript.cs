/*
 * Pins this object's height to the highest y Domo has reached. Start also sets game speed to 1.3
 * once "LevelsLoaded" exceeds 1.
 */
using UnityEngine;

public class MaxHeightScript : MonoBehaviour
{
	public GameObject Domo;
	public float MaxHeight;
	
	virtual public void  Start()
	{
		if (PlayerPrefs.GetInt("LevelsLoaded") > 1)
		{
			Time.timeScale = 1.3f;
		}
	}
	
	virtual public void  Update()
	{
		// MaxHeight only ever rises, so the marker stays at the peak while Domo falls.
		if (this.Domo.transform.position.y > this.MaxHeight)
		{
			this.MaxHeight = this.Domo.transform.position.y;
		}
		var position = this.transform.position;
		position.y = this.MaxHeight;
		this.transform.position = position;
	}
	
	virtual public void Main()
	{
		this.Domo = GameObjectCache.Get("Domo");
        MaxHeight = 0;
	}
}
