/*
 * Closes the minigame results when clicked. It raises the saved food goal by 1000, clears the spat
 * total, sends the minigame window out, refreshes the results counter and buttons, sinks the
 * pop-up board, ends the scale and takes the jukebox out of minigame mode. GetPuck fills most of
 * the references by scene lookup and so must run before OnClick, while TheMinigameWindowScript and
 * MyCollider are not set there.
 */
using System;

[Serializable]
public class MinigameContinueButtonScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject FoodSpawner;

	public ResultsFoodSpawnerScript FoodSpawnerScript;

	public UnityEngine.GameObject TextManager;

	public TextManagerScript TheTextManagerScript;

	public UnityEngine.GameObject Minigame;

	public PopUpScript MinigameScript;

	public UnityEngine.GameObject Scale;

	public ScaleScript TheScaleScript;

	public UnityEngine.GameObject Puck;

	public BounceScript PuckScript;

	public MinigameWindowScript TheMinigameWindowScript;

	public UnityEngine.GameObject TheResultsButtonsGroup;

	public UnityEngine.Collider MyCollider;

	public virtual void OnClick()
	{
		// The goal is raised and the spat total cleared before UpdateNumbers builds the label, so
		// it shows 0 against the new goal: 2000 becomes "0/3000".
		UnityEngine.PlayerPrefs.SetInt("FoodGoal", UnityEngine.PlayerPrefs.GetInt("FoodGoal") + 1000);
		UnityEngine.PlayerPrefs.SetInt("PreviousFoodSpat", 0);
		// Enter is cleared so the window's Update stops easing in and only the outward slide runs.
		this.TheMinigameWindowScript.Enter = false;
		this.TheMinigameWindowScript.Leave = true;
		this.FoodSpawnerScript.UpdateNumbers();
		this.FoodSpawnerScript.CounterLabel.enabled = true;
		// With PopUp false, PopUpScript sinks the board, restores the camera and then removes
		// itself.
		this.MinigameScript.PopUp = false;
		this.TheScaleScript.GameOver();
		this.FoodSpawnerScript.RaiseButtons();
		((JukeboxScript)UnityEngine.GameObject.Find("Jukebox").GetComponent(typeof(JukeboxScript))).Minigame = false;
	}

	public virtual void GetPuck()
	{
		this.FoodSpawner = UnityEngine.GameObject.Find("FoodSpawner");
		this.FoodSpawnerScript = ((ResultsFoodSpawnerScript)this.FoodSpawner.GetComponent(typeof(ResultsFoodSpawnerScript)));
		this.TextManager = UnityEngine.GameObject.Find("ResultsTextGroup");
		this.TheTextManagerScript = ((TextManagerScript)this.TextManager.GetComponent(typeof(TextManagerScript)));
		// Find matches the full name, so the "(Clone)" suffix that Unity gives instantiated copies
		// is required.
		this.Minigame = UnityEngine.GameObject.Find("Minigame(Clone)");
		this.MinigameScript = ((PopUpScript)this.Minigame.GetComponent(typeof(PopUpScript)));
		this.Scale = UnityEngine.GameObject.Find("Pivot");
		this.TheScaleScript = ((ScaleScript)this.Scale.GetComponent(typeof(ScaleScript)));
		this.Puck = UnityEngine.GameObject.Find("MinigamePuck");
		this.PuckScript = ((BounceScript)this.Puck.GetComponent(typeof(BounceScript)));
	}

	public virtual void Main()
	{
	}
}
