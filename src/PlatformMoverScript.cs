using System;


/// <summary>
/// Slides the platform named by this GameObject toward an x picked by LevelSelected, with 0 as the
/// centred slot and plus or minus 10 as the neighbours.
/// </summary>
[Serializable]
public class PlatformMoverScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject LevelSelect;

	public SwipeScript TheLevelSelectScript;

	/// <summary>
	/// SmoothDamp velocity, carried between frames; one value for every target, so a new selection
	/// starts with the old speed.
	/// </summary>
	private float Speed = 1f;

	public float SmoothTime = 0.5f;

	public virtual void Start()
	{
		TheLevelSelectScript = (SwipeScript)LevelSelect.GetComponent(typeof(SwipeScript));
	}

	public virtual void Update()
	{
		int num;
		UnityEngine.Vector3 vector;
		int num2;
		UnityEngine.Vector3 position;
		float num3;
		UnityEngine.Vector3 position2;
		float num4;
		UnityEngine.Vector3 position3;
		float num5;
		UnityEngine.Vector3 position4;
		float num6;
		UnityEngine.Vector3 position5;
		float num7;
		UnityEngine.Vector3 position6;
		int num8;
		UnityEngine.Vector3 position7;
		float num9;
		UnityEngine.Vector3 position8;
		float num10;
		UnityEngine.Vector3 position9;
		float num11;
		UnityEngine.Vector3 position10;
		float num12;
		UnityEngine.Vector3 position11;
		float num13;
		UnityEngine.Vector3 position12;
		float num14;
		UnityEngine.Vector3 position13;
		float num15;
		UnityEngine.Vector3 position14;
		float num16;
		UnityEngine.Vector3 position15;
		float num17;
		UnityEngine.Vector3 position16;
		float num18;
		UnityEngine.Vector3 position17;
		float num19;
		UnityEngine.Vector3 position18;
		float num20;
		UnityEngine.Vector3 position19;
		float num21;
		UnityEngine.Vector3 position20;
		float num22;
		UnityEngine.Vector3 position21;
		float num45;
		UnityEngine.Vector3 position22;
		float num47;
		UnityEngine.Vector3 position23;
		// Behaviour depends on the exact GameObject name; renaming a platform in the scene stops
		// all movement.
		if (((UnityEngine.Object)this).name == "Level_01_Platform")
		{
			// A platform far on the wrong side (x below -5 or above 5) is lifted to y 100 before
			// it slides, so it leaves the view instead of being seen crossing the screen. Levels 1
			// and 3 have no slot while level 4 is selected, and level 4 none while level 2 is, so
			// those are lifted out of view wherever they are.
			if (!(((UnityEngine.Component)this).transform.position.x >= -5f) && TheLevelSelectScript.LevelSelected == 3 || TheLevelSelectScript.LevelSelected == 4)
			{
				num = 100;
				vector = ((UnityEngine.Component)this).transform.position;
				float num23;
				vector.y = num23 = num;
				UnityEngine.Vector3 vector3;
				((UnityEngine.Component)this).transform.position = vector3 = vector;
			}
			if (!(((UnityEngine.Component)this).transform.position.x <= 5f) && TheLevelSelectScript.LevelSelected == 2)
			{
				num2 = 100;
				position = ((UnityEngine.Component)this).transform.position;
				float num24;
				position.y = num24 = num2;
				UnityEngine.Vector3 vector4;
				((UnityEngine.Component)this).transform.position = vector4 = position;
			}
			// The selected platform drops back to its visible height; levels 3 and 4 use 17.5
			// instead of 16.5.
			if (TheLevelSelectScript.LevelSelected == 1)
			{
				num3 = 16.5f;
				position2 = ((UnityEngine.Component)this).transform.position;
				float num25;
				position2.y = num25 = num3;
				UnityEngine.Vector3 vector5;
				((UnityEngine.Component)this).transform.position = vector5 = position2;
			}
			if (TheLevelSelectScript.LevelSelected == 1)
			{
				// With SmoothTime 0.5 the platform covers most of the gap within about a second
				// and only approaches the target, never snapping to it.
				num4 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, 0f, ref Speed, SmoothTime);
				position3 = ((UnityEngine.Component)this).transform.position;
				float num26;
				position3.x = num26 = num4;
				UnityEngine.Vector3 vector6;
				((UnityEngine.Component)this).transform.position = vector6 = position3;
				// Return after the single matching move so only one SmoothDamp updates Speed per
				// frame.
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 2)
			{
				num5 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, -10f, ref Speed, SmoothTime);
				position4 = ((UnityEngine.Component)this).transform.position;
				float num27;
				position4.x = num27 = num5;
				UnityEngine.Vector3 vector7;
				((UnityEngine.Component)this).transform.position = vector7 = position4;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 3)
			{
				num6 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, 10f, ref Speed, SmoothTime);
				position5 = ((UnityEngine.Component)this).transform.position;
				float num28;
				position5.x = num28 = num6;
				UnityEngine.Vector3 vector8;
				((UnityEngine.Component)this).transform.position = vector8 = position5;
				return;
			}
		}
		else if (((UnityEngine.Object)this).name == "Level_02_Platform")
		{
			if (!(((UnityEngine.Component)this).transform.position.x >= -5f) && TheLevelSelectScript.LevelSelected == 1)
			{
				num7 = 100f;
				position6 = ((UnityEngine.Component)this).transform.position;
				float num29;
				position6.y = num29 = num7;
				UnityEngine.Vector3 vector9;
				((UnityEngine.Component)this).transform.position = vector9 = position6;
			}
			if (!(((UnityEngine.Component)this).transform.position.x <= 5f) && TheLevelSelectScript.LevelSelected == 3)
			{
				num8 = 100;
				position7 = ((UnityEngine.Component)this).transform.position;
				float num30;
				position7.y = num30 = num8;
				UnityEngine.Vector3 vector10;
				((UnityEngine.Component)this).transform.position = vector10 = position7;
			}
			if (TheLevelSelectScript.LevelSelected == 2)
			{
				num9 = 16.5f;
				position8 = ((UnityEngine.Component)this).transform.position;
				float num31;
				position8.y = num31 = num9;
				UnityEngine.Vector3 vector11;
				((UnityEngine.Component)this).transform.position = vector11 = position8;
			}
			if (TheLevelSelectScript.LevelSelected == 1)
			{
				num10 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, 10f, ref Speed, SmoothTime);
				position9 = ((UnityEngine.Component)this).transform.position;
				float num32;
				position9.x = num32 = num10;
				UnityEngine.Vector3 vector12;
				((UnityEngine.Component)this).transform.position = vector12 = position9;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 2)
			{
				num11 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, 0f, ref Speed, SmoothTime);
				position10 = ((UnityEngine.Component)this).transform.position;
				float num33;
				position10.x = num33 = num11;
				UnityEngine.Vector3 vector13;
				((UnityEngine.Component)this).transform.position = vector13 = position10;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 3)
			{
				num12 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, -10f, ref Speed, SmoothTime);
				position11 = ((UnityEngine.Component)this).transform.position;
				float num34;
				position11.x = num34 = num12;
				UnityEngine.Vector3 vector14;
				((UnityEngine.Component)this).transform.position = vector14 = position11;
				return;
			}
		}
		else if (((UnityEngine.Object)this).name == "Level_03_Platform")
		{
			if (!(((UnityEngine.Component)this).transform.position.x >= -5f) && TheLevelSelectScript.LevelSelected == 2 || TheLevelSelectScript.LevelSelected == 4)
			{
				num13 = 100f;
				position12 = ((UnityEngine.Component)this).transform.position;
				float num35;
				position12.y = num35 = num13;
				UnityEngine.Vector3 vector15;
				((UnityEngine.Component)this).transform.position = vector15 = position12;
			}
			if (!(((UnityEngine.Component)this).transform.position.x <= 5f) && TheLevelSelectScript.LevelSelected == 1)
			{
				num14 = 100f;
				position13 = ((UnityEngine.Component)this).transform.position;
				float num36;
				position13.y = num36 = num14;
				UnityEngine.Vector3 vector16;
				((UnityEngine.Component)this).transform.position = vector16 = position13;
			}
			if (TheLevelSelectScript.LevelSelected == 3)
			{
				num15 = 17.5f;
				position14 = ((UnityEngine.Component)this).transform.position;
				float num37;
				position14.y = num37 = num15;
				UnityEngine.Vector3 vector17;
				((UnityEngine.Component)this).transform.position = vector17 = position14;
			}
			if (TheLevelSelectScript.LevelSelected == 1)
			{
				num16 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, -10f, ref Speed, SmoothTime);
				position15 = ((UnityEngine.Component)this).transform.position;
				float num38;
				position15.x = num38 = num16;
				UnityEngine.Vector3 vector18;
				((UnityEngine.Component)this).transform.position = vector18 = position15;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 2)
			{
				num17 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, 10f, ref Speed, SmoothTime);
				position16 = ((UnityEngine.Component)this).transform.position;
				float num39;
				position16.x = num39 = num17;
				UnityEngine.Vector3 vector19;
				((UnityEngine.Component)this).transform.position = vector19 = position16;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 3)
			{
				num18 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, 0f, ref Speed, SmoothTime);
				position17 = ((UnityEngine.Component)this).transform.position;
				float num40;
				position17.x = num40 = num18;
				UnityEngine.Vector3 vector20;
				((UnityEngine.Component)this).transform.position = vector20 = position17;
				return;
			}
		}
		else if (((UnityEngine.Object)this).name == "Level_04_Platform")
		{
			if (!(((UnityEngine.Component)this).transform.position.x >= -5f) && TheLevelSelectScript.LevelSelected == 3)
			{
				num19 = 100f;
				position18 = ((UnityEngine.Component)this).transform.position;
				float num41;
				position18.y = num41 = num19;
				UnityEngine.Vector3 vector21;
				((UnityEngine.Component)this).transform.position = vector21 = position18;
			}
			if (!(((UnityEngine.Component)this).transform.position.x <= 5f) && TheLevelSelectScript.LevelSelected == 1 || TheLevelSelectScript.LevelSelected == 2)
			{
				num20 = 100f;
				position19 = ((UnityEngine.Component)this).transform.position;
				float num42;
				position19.y = num42 = num20;
				UnityEngine.Vector3 vector22;
				((UnityEngine.Component)this).transform.position = vector22 = position19;
			}
			if (TheLevelSelectScript.LevelSelected == 4)
			{
				num21 = 17.5f;
				position20 = ((UnityEngine.Component)this).transform.position;
				float num43;
				position20.y = num43 = num21;
				UnityEngine.Vector3 vector23;
				((UnityEngine.Component)this).transform.position = vector23 = position20;
			}
			// Level 4 has no move for selection 2; the lift above keeps it out of view while level 2
			// is shown.
			if (TheLevelSelectScript.LevelSelected == 1)
			{
				num22 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, -10f, ref Speed, SmoothTime);
				position21 = ((UnityEngine.Component)this).transform.position;
				float num44;
				position21.x = num44 = num22;
				UnityEngine.Vector3 vector24;
				((UnityEngine.Component)this).transform.position = vector24 = position21;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 3)
			{
				num45 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, 10f, ref Speed, SmoothTime);
				position22 = ((UnityEngine.Component)this).transform.position;
				float num46;
				position22.x = num46 = num45;
				UnityEngine.Vector3 vector25;
				((UnityEngine.Component)this).transform.position = vector25 = position22;
				return;
			}
			if (TheLevelSelectScript.LevelSelected == 4)
			{
				num47 = UnityEngine.Mathf.SmoothDamp(((UnityEngine.Component)this).transform.position.x, 0f, ref Speed, SmoothTime);
				position23 = ((UnityEngine.Component)this).transform.position;
				float num48;
				position23.x = num48 = num47;
				UnityEngine.Vector3 vector26;
				((UnityEngine.Component)this).transform.position = vector26 = position23;
				return;
			}
		}
	}

	public virtual void Main()
	{
	}
}
