/*
 * Raises the minigame board and, once it is nearly up, switches the camera target, camera and
 * jukebox into minigame mode and tilts the camera toward -15 degrees. When PopUp is cleared, it
 * sinks the board, restores the camera and removes itself. Start hides the results text group at x
 * -1000 and disables its HUDScript. Start reads scripts from MainCamera and CameraTarget, so both
 * must already be set, either in the inspector or by Main's GameObjectCache lookups.
 */
using System;

[Serializable]
public class PopUpScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MainCamera;

	public SmoothFollow TheMainCameraScript;

	public UnityEngine.GameObject CameraTarget;

	public CameraTargetScript TheCameraTargetScript;

	public float CameraRotation;

	public float StartPosition;

	public float Speed;

	public bool PopUp;

	public UnityEngine.GameObject TheResultsTextGroup;

	public UnityEngine.GameObject TheResultsButtonsGroup;

	/// <summary>
	/// PopUp starts true so a new board rises at once, and Speed 1 gives a slow rise.
	/// </summary>
	public PopUpScript()
	{
		this.Speed = 1f;
		this.PopUp = true;
	}

	public virtual void Start()
	{
		this.TheResultsTextGroup = UnityEngine.GameObject.Find("ResultsTextGroup");
		((HUDScript)this.TheResultsTextGroup.GetComponent(typeof(HUDScript))).enabled = false;
		UnityEngine.Vector3 vector = this.TheResultsTextGroup.transform.position;
		vector.x = -1000;
		this.TheResultsTextGroup.transform.position = vector;
		this.StartPosition = this.transform.position.y;
		this.TheCameraTargetScript = ((CameraTargetScript)this.CameraTarget.GetComponent(typeof(CameraTargetScript)));
		this.TheMainCameraScript = ((SmoothFollow)this.MainCamera.GetComponent(typeof(SmoothFollow)));
	}

	public virtual void Update()
	{
		UnityEngine.Vector3 vector;
		UnityEngine.Vector3 vector2;
		UnityEngine.Vector3 vector3;
		UnityEngine.Vector3 vector4;
		UnityEngine.Vector3 vector5;
		UnityEngine.Vector3 vector6;
		if (this.PopUp)
		{
			vector = this.transform.position;
			// Lerp by deltaTime * Speed closes about 1.7% of the gap to 1.85 per frame at 60 fps
			// with Speed 1.
			vector.y = UnityEngine.Mathf.Lerp(this.transform.position.y, 1.85f, UnityEngine.Time.deltaTime * this.Speed);
			this.transform.position = vector;
			vector2 = this.transform.position;
			vector2.z = -0.9f;
			this.transform.position = vector2;
			// The 1.8 threshold sits below the 1.85 target, so it is reached despite the easing.
			if (this.transform.position.y > 1.8f)
			{
				// The camera's flag gates the switch, so the Jukebox lookup runs only while the
				// camera is not yet in minigame mode.
				if (!this.TheMainCameraScript.Minigame)
				{
					this.TheCameraTargetScript.Minigame = true;
					this.TheMainCameraScript.Minigame = true;
					((JukeboxScript)UnityEngine.GameObject.Find("Jukebox").GetComponent(typeof(JukeboxScript))).Minigame = true;
				}
				this.CameraRotation = UnityEngine.Mathf.Lerp(this.CameraRotation, -15, UnityEngine.Time.deltaTime * 5);
				vector3 = this.TheMainCameraScript.transform.eulerAngles;
				vector3.x = this.CameraRotation;
				this.TheMainCameraScript.transform.eulerAngles = vector3;
			}
		}
		else
		{
			vector4 = this.transform.position;
			// The board sinks linearly at 5 units per second, unlike the eased rise.
			vector4.y = this.transform.position.y - UnityEngine.Time.deltaTime * 5;
			this.transform.position = vector4;
			this.TheCameraTargetScript.Minigame = false;
			this.TheMainCameraScript.Minigame = false;
			// At 60 fps, deltaTime * 100 is about 1.67. Lerp clamps that to 1, so the pitch snaps
			// to 0 in one frame.
			this.CameraRotation = UnityEngine.Mathf.Lerp(this.CameraRotation, 0, UnityEngine.Time.deltaTime * 100);
			vector5 = this.TheMainCameraScript.transform.eulerAngles;
			vector5.x = this.CameraRotation;
			this.TheMainCameraScript.transform.eulerAngles = vector5;
			// Below -0.315, the pitch is forced to exactly 0 before the board is removed.
			if (this.transform.position.y < -0.315f)
			{
				vector6 = this.TheMainCameraScript.transform.eulerAngles;
				vector6.x = 0;
				this.TheMainCameraScript.transform.eulerAngles = vector6;
				ObjectRecycler.GODestroy(this.gameObject);
			}
		}
	}

	public virtual void Main()
	{
		this.MainCamera = GameObjectCache.Get("Main Camera");
		this.CameraTarget = GameObjectCache.Get("CameraTarget");
	}
}
