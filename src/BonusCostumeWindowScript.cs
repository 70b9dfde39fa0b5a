/*
 * Shows a bonus-costume window chosen by the saved LevelsLoaded count. Start fills in its text and
 * title sprite, then hides the window. Once other code enables it again, a press spawns the
 * matching costume prefab, tells Countdown to play its intro and removes the window.
 */
using UnityEngine;

[System.Serializable]
public class BonusCostumeWindowScript : MonoBehaviour {
	
	public CountdownScript Countdown;
	
	public GameObject Daredevil;
	public GameObject Magnet;
	public GameObject Giant;
	public GameObject Chef;
	public GameObject Astronaut;
	
	public UISprite CostumeTitle;
	public UILabel Label;
	
	
	// Use this for initialization
	void Start ()
	{
		// Values other than 1 to 5 leave the label and sprite as they were set in the scene.
		if (PlayerPrefs.GetInt("LevelsLoaded") == 1)
		{
			Label.text = LORNETIALocalization.Get("!!DOMO_COSTUME_1");
			CostumeTitle.spriteName = "DaredevilDomoTitle";
		}
		else if (PlayerPrefs.GetInt("LevelsLoaded") == 2)
		{
			Label.text = LORNETIALocalization.Get("!!DOMO_COSTUME_2");
			CostumeTitle.spriteName = "MagnetDomoTitle";
		}
		else if (PlayerPrefs.GetInt("LevelsLoaded") == 3)
		{
			Label.text = LORNETIALocalization.Get("!!DOMO_COSTUME_3");
			CostumeTitle.spriteName = "GiantDomoTitle";
		}
		else if (PlayerPrefs.GetInt("LevelsLoaded") == 4)
		{
			Label.text = LORNETIALocalization.Get("!!DOMO_COSTUME_4");
			CostumeTitle.spriteName = "ChefDomoTitle";
		}
		else if (PlayerPrefs.GetInt("LevelsLoaded") == 5)
		{
			Label.text = LORNETIALocalization.Get("!!DOMO_COSTUME_5");
			CostumeTitle.spriteName = "AstronautDomoTitle";
		}
		
		// Start runs only once per component, so when the window is enabled again it goes straight
		// to Update with its text already set.
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButton(0))
		{
			// Here values 2 to 6 pick Daredevil, Magnet, Giant, Chef and Astronaut in that order;
			// any other value spawns nothing but still starts the intro.
			if (PlayerPrefs.GetInt("LevelsLoaded") == 2)
			{
				ObjectRecycler.GOInstantiate(Daredevil, new Vector3(0, 10, 0), Quaternion.identity);
			}
			else if (PlayerPrefs.GetInt("LevelsLoaded") == 3)
			{
				ObjectRecycler.GOInstantiate(Magnet, new Vector3(0, 10, 0), Quaternion.identity);
			}
			else if (PlayerPrefs.GetInt("LevelsLoaded") == 4)
			{
				ObjectRecycler.GOInstantiate(Giant, new Vector3(0, 10, 0), Quaternion.identity);
			}
			else if (PlayerPrefs.GetInt("LevelsLoaded") == 5)
			{
				ObjectRecycler.GOInstantiate(Chef, new Vector3(0, 10, 0), Quaternion.identity);
			}
			else if (PlayerPrefs.GetInt("LevelsLoaded") == 6)
			{
				ObjectRecycler.GOInstantiate(Astronaut, new Vector3(0, 10, 0), Quaternion.identity);
			}
			
			Countdown.PlayIntro = true;
			ObjectRecycler.GODestroy(this.gameObject);
		}
	}
}
