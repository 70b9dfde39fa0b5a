/*
 * Slides each level-select platform sideways to match the level chosen in a SwipeScript. There is
 * one component per platform, and the branch it runs is picked by the GameObject's name. Each
 * frame a platform first sets its height: it is raised to y 100 when it must jump from one side of
 * the screen to the other, and dropped to its display height when its own level is selected. It
 * then eases its x toward 0 when its level is selected and toward -10 or 10 otherwise, using
 * SmoothDamp with a velocity kept across frames. Objects with any other name are left untouched.
 */
using System;


[Serializable]
public class PlatformMoverScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject LevelSelect;

	public SwipeScript TheLevelSelectScript;

	/// <summary>
	/// SmoothDamp reads and updates this value every frame. It starts at 1 and is not reset when
	/// the selection changes, so the current speed carries over into the next glide.
	/// </summary>
	private float Velocity = 1f;

	/// <summary>
	/// The approximate time SmoothDamp takes to reach its target; a larger value gives a slower
	/// glide.
	/// </summary>
	public float SmoothTime = 0.5f;

	public virtual void Start()
	{
		// LevelSelect must carry a SwipeScript, and any value set in the inspector for the field
		// is overwritten here.
		TheLevelSelectScript = (SwipeScript)LevelSelect.GetComponent(typeof(SwipeScript));
	}

	public virtual void Update()
	{
		// Example: with level 1 selected, Level_03 sits at x -10. When the selection becomes 2,
		// its x is below -5, so it is raised to y 100 and glides to 10 out of sight. Meanwhile
		// Level_01, at x 0 and so not past 5, glides to -10 in view.
		if (name == "Level_01_Platform")
		{
			// A platform far on the wrong side (x below -5 or above 5) is lifted to y 100 before
			// it slides, so it leaves the view instead of being seen crossing the screen. Levels 1
			// and 3 have no slot while level 4 is selected, and level 4 none while level 2 is, so
			// those are lifted out of view wherever they are.
			if (!(transform.position.x >= -5f) && TheLevelSelectScript.LevelSelected == 3 || TheLevelSelectScript.LevelSelected == 4)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 100f;
				transform.position = position;
			}
			if (!(transform.position.x <= 5f) && TheLevelSelectScript.LevelSelected == 2)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 100f;
				transform.position = position;
			}
			// Only the platform of the selected level is set back to its display height, so a
			// raised platform stays at y 100 until its own level is chosen.
			if (TheLevelSelectScript.LevelSelected == 1)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 16.5f;
				transform.position = position;
			}
			if (TheLevelSelectScript.LevelSelected == 1)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, 0f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				// Return after the single matching move so only one SmoothDamp updates Velocity per
				// frame.
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 2)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, -10f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 3)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, 10f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
		}
		else if (name == "Level_02_Platform")
		{
			if (!(transform.position.x >= -5f) && TheLevelSelectScript.LevelSelected == 1)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 100f;
				transform.position = position;
			}
			if (!(transform.position.x <= 5f) && TheLevelSelectScript.LevelSelected == 3)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 100f;
				transform.position = position;
			}
			if (TheLevelSelectScript.LevelSelected == 2)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 16.5f;
				transform.position = position;
			}
			if (TheLevelSelectScript.LevelSelected == 1)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, 10f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 2)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, 0f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 3)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, -10f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
		}
		else if (name == "Level_03_Platform")
		{
			if (!(transform.position.x >= -5f) && TheLevelSelectScript.LevelSelected == 2 || TheLevelSelectScript.LevelSelected == 4)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 100f;
				transform.position = position;
			}
			if (!(transform.position.x <= 5f) && TheLevelSelectScript.LevelSelected == 1)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 100f;
				transform.position = position;
			}
			if (TheLevelSelectScript.LevelSelected == 3)
			{
				UnityEngine.Vector3 position = transform.position;
				// Levels 3 and 4 rest at y 17.5 when shown, one unit higher than levels 1 and 2 at
				// 16.5.
				position.y = 17.5f;
				transform.position = position;
			}
			if (TheLevelSelectScript.LevelSelected == 1)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, -10f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 2)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, 10f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 3)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, 0f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
		}
		else if (name == "Level_04_Platform")
		{
			if (!(transform.position.x >= -5f) && TheLevelSelectScript.LevelSelected == 3)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 100f;
				transform.position = position;
			}
			if (!(transform.position.x <= 5f) && TheLevelSelectScript.LevelSelected == 1 || TheLevelSelectScript.LevelSelected == 2)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 100f;
				transform.position = position;
			}
			if (TheLevelSelectScript.LevelSelected == 4)
			{
				UnityEngine.Vector3 position = transform.position;
				position.y = 17.5f;
				transform.position = position;
			}
			// Level 4 has no move for selection 2; the lift above keeps it out of view while level 2
			// is shown.
			if (TheLevelSelectScript.LevelSelected == 1)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, -10f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 3)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, 10f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 4)
			{
				float x = UnityEngine.Mathf.SmoothDamp(transform.position.x, 0f, ref Velocity, SmoothTime);
				UnityEngine.Vector3 position = transform.position;
				position.x = x;
				transform.position = position;
				return;
			}
		}
	}

	public virtual void Main()
	{
	}
}
