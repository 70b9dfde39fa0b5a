/*
 * Shows or hides twenty checkmark objects once at start, based on saved goal flags. Each
 * Checkmark_NN is active only when the PlayerPrefs key Completed_Goal_NN holds exactly 1, and it
 * is hidden otherwise, including when the key was never saved, since GetInt then returns 0. The
 * numbers run 01 to 10 and then 21 to 30.
 */
using UnityEngine;

[System.Serializable]
public class CheckmarkControllerScript : MonoBehaviour {

	/// <summary>
	/// Checkmarks for goals 01 to 10. Each one must be assigned in the inspector, because Start
	/// calls SetActive on every one.
	/// </summary>
	public GameObject Checkmark_01;
	public GameObject Checkmark_02;
	public GameObject Checkmark_03;
	public GameObject Checkmark_04;
	public GameObject Checkmark_05;
	public GameObject Checkmark_06;
	public GameObject Checkmark_07;
	public GameObject Checkmark_08;
	public GameObject Checkmark_09;
	public GameObject Checkmark_10;
	/// <summary>
	/// The second group continues at 21 rather than 11, in step with the Completed_Goal keys read
	/// in Start.
	/// </summary>
	public GameObject Checkmark_21;
	public GameObject Checkmark_22;
	public GameObject Checkmark_23;
	public GameObject Checkmark_24;
	public GameObject Checkmark_25;
	public GameObject Checkmark_26;
	public GameObject Checkmark_27;
	public GameObject Checkmark_28;
	public GameObject Checkmark_29;
	public GameObject Checkmark_30;

	public virtual void Start () {

		// The explicit else means the saved flag alone decides visibility, overriding whatever
		// active state the object had in the scene.
		if (PlayerPrefs.GetInt("Completed_Goal_01") == 1)
			Checkmark_01.SetActive(true);
		else
			Checkmark_01.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_02") == 1)
			Checkmark_02.SetActive(true);
		else
			Checkmark_02.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_03") == 1)
			Checkmark_03.SetActive(true);
		else
			Checkmark_03.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_04") == 1)
			Checkmark_04.SetActive(true);
		else
			Checkmark_04.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_05") == 1)
			Checkmark_05.SetActive(true);
		else
			Checkmark_05.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_06") == 1)
			Checkmark_06.SetActive(true);
		else
			Checkmark_06.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_07") == 1)
			Checkmark_07.SetActive(true);
		else
			Checkmark_07.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_08") == 1)
			Checkmark_08.SetActive(true);
		else
			Checkmark_08.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_09") == 1)
			Checkmark_09.SetActive(true);
		else
			Checkmark_09.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_10") == 1)
			Checkmark_10.SetActive(true);
		else
			Checkmark_10.SetActive(false);

		// Any stored value other than 1, such as 2, also hides the checkmark.
		if (PlayerPrefs.GetInt("Completed_Goal_21") == 1)
			Checkmark_21.SetActive(true);
		else
			Checkmark_21.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_22") == 1)
			Checkmark_22.SetActive(true);
		else
			Checkmark_22.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_23") == 1)
			Checkmark_23.SetActive(true);
		else
			Checkmark_23.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_24") == 1)
			Checkmark_24.SetActive(true);
		else
			Checkmark_24.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_25") == 1)
			Checkmark_25.SetActive(true);
		else
			Checkmark_25.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_26") == 1)
			Checkmark_26.SetActive(true);
		else
			Checkmark_26.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_27") == 1)
			Checkmark_27.SetActive(true);
		else
			Checkmark_27.SetActive(false);

		if (PlayerPrefs.GetInt("Completed_Goal_28") == 1)
			Checkmark_28.SetActive(true);
		else
			Checkmark_28.SetActive(false);


		if (PlayerPrefs.GetInt("Completed_Goal_29") == 1)
			Checkmark_29.SetActive(true);
		else
			Checkmark_29.SetActive(false);

		// Last of the twenty checks. Adding a goal takes a new field plus a matching key check
		// written in the same way.
		if (PlayerPrefs.GetInt("Completed_Goal_30") == 1)
			Checkmark_30.SetActive(true);
		else
			Checkmark_30.SetActive(false);



	}

	/// <summary>
	/// Main is not a Unity callback, so its empty body runs only if some other code calls it.
	/// </summary>
	public virtual void Main () {

	}
}
