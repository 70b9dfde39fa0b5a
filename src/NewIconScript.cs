/*
 * Removes a "new" badge once it has been seen: OnBecameVisible stores NewIcon_<ID>Seen as 1, and
 * Start hands the badge to ObjectRecycler.GODestroy when that flag is set. For IDs 301 to 399,
 * Start does the same when FoodUnlock[ID - 300] exceeds the saved Level.
 */
using UnityEngine;

public class NewIconScript : MonoBehaviour
{
	private TextDataScript TextData;
	public int ID;
	// Use this for initialization
	void Start ()
	{
		if (GameObject.Find("TextData") != null)
			TextData = GameObject.Find("TextData").GetComponent(typeof(TextDataScript)) as TextDataScript;

		if (PlayerPrefs.GetInt("NewIcon_" + ID + "Seen") == 1)
			ObjectRecycler.GODestroy(gameObject);

		if (ID > 300 && ID < 400 && TextData != null)
			if (TextData.FoodUnlock[ID - 300] > PlayerPrefs.GetInt("Level"))
				ObjectRecycler.GODestroy(gameObject);
	}

	void OnBecameVisible()
	{
		PlayerPrefs.SetInt("NewIcon_" + ID + "Seen", 1);
	}
}
