/*
 * Positions a height banner from saved per-level heights and plays a burst, sound and fade when
 * the Domo object rises past it. Start finds the loaded level by looking for scene objects
 * Level_01 to Level_04. ID 1 then sits at the saved max height and ID 2 at the saved last height,
 * and either is parked at y -10 when nothing is saved. Update fires the effect once Domo's y
 * passes the banner and fades it after three seconds. After four seconds it removes IDs 1 and 2,
 * or for ID 3 restores alpha and lifts the parent 100 units. Domo is assigned only in Main, so
 * Main must run before Start and Update.
 */
using System;
[Serializable]
public class HighScoreBannerScript : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject Domo;
	private DomoScript TheDomoScript;
	// public
	public UnityEngine.GameObject HighScoreParticles;
	public UnityEngine.Renderer FeltLineRenderer1;
	public UnityEngine.Renderer FeltLineRenderer2;
	public UnityEngine.GameObject FeltLine;
	public UnityEngine.AudioClip[] Sounds;
	public UISprite Ribbon;
	public UILabel Meters;
	public bool Effect;
	public float Timer;
	public int ID;
	/// <summary>
	/// Caps the level scan, so level objects above 4 are never looked for.
	/// </summary>
	private int cLevelAmount = 4;
	private int CurrentLevel;

	public virtual void Start()
	{
		// The highest-numbered level object found wins. With none found, CurrentLevel stays 0 and
		// the pref keys read become "LV0_MaxHeight" and "LV0_LastHeight".
		for (int i = 1; i <= cLevelAmount; i ++)
			{
				UnityEngine.GameObject FindLevel = null;
				// Pads single digits, so i 3 looks for "Level_03"; with cLevelAmount at 4 the else
				// branch is not reached.
				if (i < 10)
					FindLevel = UnityEngine.GameObject.Find("Level_0" + i);
				else
					FindLevel = UnityEngine.GameObject.Find("Level_" + i);
				if (FindLevel != null)
					CurrentLevel = i;
			}
		TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
		if (ID == 1)
			{
				if (UnityEngine.PlayerPrefs.GetInt("LV" + CurrentLevel + "_MaxHeight") > 0)
					{
						var Position = transform.position;
						Position.y = UnityEngine.PlayerPrefs.GetInt("LV" + CurrentLevel + "_MaxHeight");
						transform.position = Position;
					}
				else
					{
						var Position = transform.position;
						Position.y = -10;
						transform.position = Position;
					}
			}
		else
			if (ID == 2)
				{
					if (UnityEngine.PlayerPrefs.GetInt("LV" + CurrentLevel + "_LastHeight") > 0)
						{
							// When the last run matched the best, both banners would share one
							// height, so the last-height banner is removed.
							if (UnityEngine.PlayerPrefs.GetInt("LV" + CurrentLevel + "_LastHeight") == UnityEngine.PlayerPrefs.GetInt("LV" + CurrentLevel + "_MaxHeight"))
								ObjectRecycler.GODestroy(gameObject);
							else
								{
									var Position = transform.position;
									Position.y = UnityEngine.PlayerPrefs.GetInt("LV" + CurrentLevel + "_LastHeight");
									transform.position = Position;
								}
						}
					else
						{
							var Position = transform.position;
							Position.y = -10;
							transform.position = Position;
						}
				}
	}

	public virtual void Update()
	{
		// A banner parked at -10 never passes this test and never triggers.
		if (transform.position.y > 0)
		{
			if (Domo.transform.position.y > transform.position.y && !Effect)
				{
					var NewObject = ObjectRecycler.GOInstantiate (HighScoreParticles, new UnityEngine.Vector3 (0, transform.position.y, 0), UnityEngine.Quaternion.identity);
					NewObject.transform.eulerAngles = new UnityEngine.Vector3 (-90, 0, 0);
					if (UnityEngine.PlayerPrefs.GetInt ("SFXVolume") == 1) {
						var Which = UnityEngine.Random.Range (0, Sounds.Length);
						UnityEngine.AudioSource.PlayClipAtPoint (Sounds [Which], UnityEngine.Camera.main.transform.position);
					}
					if (ID == 3)
						TheDomoScript.EXP = (int)(TheDomoScript.EXP + transform.position.y);
					FeltLine.animation.Play("FeltBreak");
					Effect = true;
				}
		}

		if (Effect == true)
			{
				Timer += UnityEngine.Time.deltaTime;
				// Between 3 and 4 seconds, alpha drops by deltaTime each frame, about one unit
				// over that second.
				if (Timer > 3)
					{
						var LineColor1 = FeltLineRenderer1.material.color;
						LineColor1.a -= UnityEngine.Time.deltaTime;
						FeltLineRenderer1.material.color = LineColor1;
						var LineColor2 = FeltLineRenderer2.material.color;
						LineColor2.a -= UnityEngine.Time.deltaTime;
						FeltLineRenderer2.material.color = LineColor2;
						var RibbonColor = Ribbon.color;
						RibbonColor.a -= UnityEngine.Time.deltaTime;
						Ribbon.color = RibbonColor;
						if (ID == 3)
							{
								var MetersColor = Meters.color;
								MetersColor.a -= UnityEngine.Time.deltaTime;
								Meters.color = MetersColor;
							}
						// The else binds to if (ID < 3), so only IDs 3 and above are reset and
						// reused instead of removed.
						if (Timer > 4)
							if (ID < 3)
								ObjectRecycler.GODestroy(gameObject);
							else
								{
									LineColor1 = FeltLineRenderer1.material.color;
									LineColor1.a = 1;
									FeltLineRenderer1.material.color = LineColor1;
									LineColor2 = FeltLineRenderer2.material.color;
									LineColor2.a = 1;
									FeltLineRenderer2.material.color = LineColor2;
									var MetersColor = Meters.color;
									MetersColor.a = 1;
									Meters.color = MetersColor;
									RibbonColor = Ribbon.color;
									RibbonColor.a = 1;
									Ribbon.color = RibbonColor;
									var ParentPosition = transform.parent.transform.position;
									// Moving the parent up 100 units shifts the banner to the next
									// mark, so a label at 200 becomes "300 M". Clearing Effect and
									// Timer lets it fire again when Domo passes.
									ParentPosition.y += 100;
									transform.parent.transform.position = ParentPosition;
									Meters.text = "" + transform.position.y + " M";
									FeltLine.animation.Play("FeltIdle");
									Effect = false;
									Timer = 0;
								}
					}
			}
	}

	public virtual void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
