/*
 * Offers a save when a run would end. While Display is set, the panel slides up to y = -415 and,
 * with no click within 3 seconds, ends the run through DeathScript. When hidden, it slides back
 * toward -610 and deactivates below -609. A click while shown spends one stored FartSaverBoosts,
 * places the Domo 6 below MaxHeight with FartMeter at least 160, and clears its dying state with
 * health 75.
 */
using System;
using UnityEngine;

[Serializable]
public class FartSaverScript : MonoBehaviour
{
	public GameObject Domo;
	public DomoScript TheDomoScript;
	public GameObject MainCamera;
	public DeathScript TheDeathScript;
	public UILabel FartSaverAmount;
	public bool Display;
	public float Timer;
	public void Start()
	{
		TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
		TheDeathScript = (DeathScript)MainCamera.GetComponent(typeof(DeathScript));
		var localPosition = transform.localPosition;
		localPosition.y = -610;
		transform.localPosition = localPosition;
		FartSaverAmount.text = string.Empty + PlayerPrefs.GetInt("FartSaverBoosts");
	}

	public void Update()
	{
		if (Display)
		{
			var shownPosition = transform.localPosition;
			shownPosition.y = Mathf.Lerp(transform.localPosition.y, -415, Time.deltaTime * 10);
			transform.localPosition = shownPosition;
			Timer += Time.deltaTime;
			if (!(Timer <= 3))
			{
				TheDomoScript.GameOver = true;
				// FELL is recorded only when no cause is set yet (-1).
				if (TheDomoScript.CauseOfDeath == -1) TheDomoScript.CauseOfDeath = (int)Cause.FELL;
				TheDomoScript.RunDuration = Time.time - TheDomoScript.RunStartTime;
				TheDeathScript.GameOver();
				Display = false;
			}
		}
		else
		{
			var hiddenPosition = transform.localPosition;
			hiddenPosition.y = Mathf.Lerp(transform.localPosition.y, -610, Time.deltaTime * 10);
			transform.localPosition = hiddenPosition;
			if (!(transform.localPosition.y >= -609))
			{
				gameObject.SetActive(false);
			}
		}
	}

	public void OnClick()
	{
		if (Display)
		{
			// Gravity and constraints are reset before the boost check, so they change even with
			// no boosts left; the second constraints assignment replaces the first, leaving only Z
			// frozen.
			Domo.GetComponent<Rigidbody>().useGravity = true;
			Domo.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			Domo.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
			if (PlayerPrefs.GetInt("FartSaverBoosts") > 0)
			{
				PlayerPrefs.SetInt("FartSaverBoosts", PlayerPrefs.GetInt("FartSaverBoosts") - 1);
				if (!(TheDomoScript.FartMeter >= 160))
				{
					TheDomoScript.FartMeter = 160;
				}
				// E.g. a MaxHeight of 250 puts the Domo at y = 244.
				int respawnHeight = TheDomoScript.MaxHeight - 6;
				var domoPosition = Domo.transform.position;
				domoPosition.y = respawnHeight;
				Domo.transform.position = domoPosition;
				FartSaverAmount.text = string.Empty + PlayerPrefs.GetInt("FartSaverBoosts");
				TheDomoScript.DomoModel.GetComponent<Animation>()["domo_doublejump"].speed = 1;
				TheDomoScript.MyCollider.enabled = true;
				TheDomoScript.OffCamera = false;
				TheDomoScript.Launch = true;
				TheDomoScript.Dying = false;
				TheDomoScript.Saved = true;
				TheDomoScript.Fall = false;
				TheDomoScript.Health = 75;
			}
			else
			{
				PlayerPrefs.SetInt("FartSaverBoosts", 0);
			}
		}
		// Display and Timer are cleared on every click, so Update then slides the panel away.
		Display = false;
		Timer = 0;
	}

	public void Main()
	{
		Domo = GameObjectCache.Get("Domo");
		MainCamera = GameObjectCache.Get("Main Camera");
	}
}
