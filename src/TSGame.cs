/*
 * Runs a game-wide object that survives scene loads and is reached through GetInstance.
 * GetInstance finds an existing instance, or, in the editor during play mode, builds one. Each
 * Update first measures the real-time GUI delta. That delta drives the framerate counter and the
 * full-screen fade that FadeTo and its FadeIn/FadeOut wrappers set up. A fade callback fires a few
 * frames after the fade settles. Sound helpers play clips through an AudioSource chosen near the
 * audio listener, following the stored sound and music on/off options, and a coroutine fetches a
 * cached asset bundle for scene assets.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TSGame : MonoBehaviour
{
	public GUITexture fade_texture;
	public virtual void Main()
	{
	}

	public Camera fade_camera;
	public TSDebug tsdebug;
	[NonSerialized]
	public static float guiDelta;
	[NonSerialized]
	public static float guiScale = 1;
	[NonSerialized]
	public static bool FINAL_BUILD = true;
	public GUIText[] framerate_guitexts;
	public float FRAMERATE_INTERVAL = 1;
	public AudioSource gui_audiosource;
	[NonSerialized]
	public static bool lastGUIUpdateValid;
	[NonSerialized]
	public static float lastGUIUpdate;
	private float framerate_timer;
	private int frame_count;
	private float framerate = -1;
	[NonSerialized]
	public static bool ENABLE_TSDEBUG = false;
	public GameObject busyIcon;
	[NonSerialized]
	private static TSGame the_instance;
	[NonSerialized]
	public static AssetBundle scene_assetbundle;
	/// <summary>
	/// Starts at 1, so the screen begins fully covered until a fade lowers it toward
	/// dest_fade_alpha.
	/// </summary>
	private float curr_fade_alpha = 1;
	private float dest_fade_alpha;
	/// <summary>
	/// Counts Updates spent at the target alpha; the fade callback runs when this reaches
	/// FADE_DONE_COUNT, so with 3 it runs on the third settled frame.
	/// </summary>
	private int fade_done_counter;
	private float DEFAULT_FADE_SPEED = 4f;
	private int FADE_DONE_COUNT = 3;
	private float fade_speed = 4f;
	private CompilerGenerated.DoneCallback fade_callback;
	private Color fade_color = new Color(0, 0, 0);
	private AsyncOperation asyncoperation;
	private CompilerGenerated.DoneCallback asyncoperationcallback;
	private AudioSource gui_audiosource2;
	private AudioListener listener;
	private WWW www_download;
	public string level_name;

	/// <summary>
	/// Caches the first TSGame found in the scene. Only in the editor during play mode does it
	/// create one when none exists. It instantiates the DomoGame resource and keeps it if it
	/// carries a TSGame, otherwise it adds a TSGame to an empty object. The created object is moved
	/// far away and kept across scene loads, and the names given here are the ones Start checks
	/// when removing duplicates.
	/// </summary>
	public static TSGame GetInstance()
	{
		if (!the_instance) the_instance = (TSGame)UnityEngine.Object.FindObjectOfType(typeof(TSGame));
		if (Application.isEditor && Application.isPlaying && !the_instance) {
			GameObject gameObject = (GameObject)Resources.Load("DomoGame");
			if (gameObject) {
				gameObject = ObjectRecycler.GOInstantiate(gameObject, Vector3.zero, Quaternion.identity);
				if (gameObject) {
					gameObject.name = "DomoGame.prefab";
					the_instance = (TSGame)gameObject.GetComponent(typeof(TSGame));
					if (!the_instance) {
						ObjectRecycler.GODestroy(gameObject);
						gameObject = null;
					}
				}
			}
			if (!gameObject) {
				gameObject = new GameObject();
				if (gameObject) {
					the_instance = gameObject.AddComponent(typeof(TSGame)) as TSGame;
					gameObject.name = "AutomaticallyCreatedDomoGame";
				}
			}
			if (gameObject) {
				gameObject.transform.position = new Vector3(999999, 999999, 999999);
				UnityEngine.Object.DontDestroyOnLoad(gameObject);
			}
		}
		return the_instance;
	}

	public static void ShowObject(GameObject obj, bool show)
	{
		if (!obj) return;
		// Toggles every renderer under obj, then GUI text and textures recursively.
		foreach (Renderer renderer in obj.GetComponentsInChildren(typeof(Renderer))) renderer.enabled = show;
		ShowGUIElements(obj, show);
	}

	/// <summary>
	/// Recurses through all child transforms, so GUIText and GUITexture components at any depth are
	/// toggled; obj must be non-null here.
	/// </summary>
	public static void ShowGUIElements(GameObject obj, bool show)
	{
		if (obj.guiText) obj.guiText.enabled = show;
		if (obj.guiTexture) obj.guiTexture.enabled = show;
		foreach (Transform transform in obj.transform) {
			if (transform.gameObject) {
				ShowGUIElements(transform.gameObject, show);
			}
		}
	}

	public virtual void Awake()
	{
		// The plugin object is parented under this one, so it persists across scene loads along
		// with it.
		GameObject gameObject = new GameObject();
		if (gameObject != null) {
			gameObject.name = "LORNETIAAndroidPlugin";
			gameObject.transform.parent = transform;
			gameObject.AddComponent(typeof(LORNETIAAndroidPlugin));
		}
		guiScale = 1;
		// The debug component is enabled only when playing, not a final build, and debugging is
		// switched on; in every other case it is disabled.
		if (tsdebug != null) if (Application.isPlaying && !FINAL_BUILD && ENABLE_TSDEBUG) tsdebug.enabled = true; else tsdebug.enabled = false;
		if (Application.isPlaying && fade_texture) {
			fade_texture.enabled = false;
			// Centres the inset on the texture's anchor and sizes it to the screen: at 1280x720
			// the inset becomes x -640, y -360, width 1280, height 720.
			Rect pixelInset = fade_texture.pixelInset;
			pixelInset.x = Screen.width * 0.5f * -1;
			pixelInset.y = Screen.height * 0.5f * -1;
			pixelInset.width = Screen.width;
			pixelInset.height = Screen.height;
			fade_texture.pixelInset = pixelInset;
		}
		if (Application.isPlaying && fade_camera) {
			fade_camera.enabled = false;
			fade_camera.gameObject.SetActive(false);
		}
		// In final builds the framerate texts are destroyed and the array is set to null, which
		// also stops Update from counting frames.
		if (Application.isPlaying && framerate_guitexts != null) if (FINAL_BUILD) {
				foreach (GUIText text in framerate_guitexts) if (text) UnityEngine.Object.DestroyImmediate(text, true);
				framerate_guitexts = null;
			} else {
				Vector2 firstOffset = default(Vector2);
				int index = 0;
				// Moves the group to the top-left corner, 5 pixels in and 10 down, while each text
				// keeps its offset relative to the first one; the first text is yellow and the
				// rest are black.
				foreach (GUIText text in framerate_guitexts) if (text) {
						if (index == 0) firstOffset = text.pixelOffset;
						Vector2 pixelOffset = text.pixelOffset;
						text.text = string.Empty;
						Vector2 offset = text.pixelOffset;
						offset.x = Screen.width * 0.5f * -1 + 5 + (pixelOffset.x - firstOffset.x);
						offset.y = Screen.height * 0.5f - 10 + (pixelOffset.y - firstOffset.y);
						text.pixelOffset = offset;
						if (index == 0) text.material.color = new Color(1, 1, 0, 1); else text.material.color = new Color(0, 0, 0, 1);
						index++;
					}
			}
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}

	public virtual void Start()
	{
		// Removes the TSGame component from other instances whose GameObjects carry one of the two
		// automatically created names; instances with any other name are left alone.
		foreach (TSGame item in (TSGame[])UnityEngine.Object.FindObjectsOfType(typeof(TSGame))) {
			if (!(item.gameObject.name == "AutomaticallyCreatedDomoGame")) {
				if (!(item.gameObject.name == "DomoGame.prefab")) {
					continue;
				}
			}
			if (item != this) {
				UnityEngine.Object.DestroyImmediate(item);
			}
		}
		if (busyIcon != null) NGUITools.SetActive(busyIcon, false);
		// In the free version an ad banner is requested at startup.
		if (IsFreeVersion()) AdBinding.createAdBanner(false);
	}

	public virtual void Update()
	{
		if (Application.isPlaying) {
			// Uses realtimeSinceStartup, so fades and the framerate counter keep moving even when
			// Time.timeScale is 0.
			if (lastGUIUpdateValid) guiDelta = Time.realtimeSinceStartup - lastGUIUpdate; else guiDelta = 0;
			lastGUIUpdate = Time.realtimeSinceStartup;
			lastGUIUpdateValid = true;
		}
		// When the stored async operation finishes, the delta is invalidated and its callback runs
		// once before being cleared.
		if (asyncoperation != null && asyncoperation.isDone) {
			asyncoperation = null;
			lastGUIUpdateValid = false;
			guiDelta = 0;
			if (asyncoperationcallback != null) {
				asyncoperationcallback();
				asyncoperationcallback = null;
			}
		}
		if (framerate_guitexts != null) {
			frame_count++;
			framerate_timer += guiDelta;
			// Once the accumulated delta reaches FRAMERATE_INTERVAL, the rate is frames divided by
			// elapsed time; for example, 58 frames over 1.0 s shows "58.00 fps".
			if (!(framerate_timer < FRAMERATE_INTERVAL)) {
				framerate = frame_count / framerate_timer;
				framerate_timer = 0;
				frame_count = 0;
				if (!(framerate < 0)) {
					foreach (GUIText text in framerate_guitexts) if (text) text.text = framerate.ToString("f2") + " fps";
				}
			}
		}
		// Alpha moves toward dest_fade_alpha by guiDelta * fade_speed per frame and is clamped at
		// the target, so at speed 4 a full 1-to-0 fade takes about a quarter second of real time.
		// Only once the target is reached does the done counter advance.
		if (fade_texture) {
			fade_texture.enabled = curr_fade_alpha > 0;
			fade_texture.color = new Color(fade_color.r, fade_color.g, fade_color.b, curr_fade_alpha);
			if (!(curr_fade_alpha >= dest_fade_alpha)) {
				curr_fade_alpha += guiDelta * fade_speed;
				if (!(curr_fade_alpha <= dest_fade_alpha)) curr_fade_alpha = dest_fade_alpha;
			}
			else if (!(curr_fade_alpha <= dest_fade_alpha)) {
				curr_fade_alpha -= guiDelta * fade_speed;
				if (!(curr_fade_alpha >= dest_fade_alpha)) curr_fade_alpha = dest_fade_alpha;
			}
			else if (fade_done_counter < FADE_DONE_COUNT && fade_callback != null) {
				fade_done_counter++;
				if (fade_done_counter >= FADE_DONE_COUNT) {
					CompilerGenerated.DoneCallback callback = fade_callback;
					fade_callback = null;
					callback();
				}
			}
		}
		// The fade camera stays active while any fade coverage remains.
		if (fade_camera) {
			fade_camera.gameObject.SetActive(curr_fade_alpha > 0);
			fade_camera.enabled = curr_fade_alpha > 0;
		}
	}

	public static Font FixFontScale(Font font)
	{
		Font result = font;
		if (font != null && guiScale == 0.5f) {
			string str = font.name + "@half";
			Font font2 = (Font)Resources.Load(str);
			if (font2 != null) {
				result = font2;
			}
		}
		return result;
	}

	/// <summary>
	/// PlaySound first sets the volume to 1 or 0; here it is overridden with the requested volume,
	/// still forced to 0 when sound is switched off.
	/// </summary>
	public virtual AudioSource PlayOneShot(AudioClip audioclip, float volume, float pitch)
	{
		AudioSource audioSource = PlayGUISound(audioclip, true);
		if (audioSource != null) {
			audioSource.volume = PlayerPrefs.GetInt("Options_Sound_On", 1) == 0 ? 0 : volume;
			audioSource.pitch = pitch;
		}
		return audioSource;
	}

	public virtual AudioSource PlayGUISound(AudioClip audioclip, bool oneshot)
	{
		// Finds an audio listener once and caches it; if none exists, one is added to the main
		// camera, or failing that to any camera.
		if (listener == null) {
			listener = UnityEngine.Object.FindObjectOfType(typeof(AudioListener)) as AudioListener;
			if (listener == null) {
				Camera main = Camera.main;
				if (main == null) main = UnityEngine.Object.FindObjectOfType(typeof(Camera)) as Camera;
				if (main != null) listener = (AudioListener)main.gameObject.AddComponent(typeof(AudioListener));
			}
		}
		if (listener != null) {
			gui_audiosource2 = listener.audio;
			if (gui_audiosource2 == null) gui_audiosource2 = (AudioSource)listener.gameObject.AddComponent(typeof(AudioSource));
		}
		// Order of preference: an AudioSource on the listener's object, then the assigned
		// gui_audiosource, then a new source added to this object.
		return gui_audiosource2 != null ? PlaySound(gui_audiosource2, audioclip, oneshot, true) : (!gui_audiosource ? PlaySound(gameObject, audioclip, oneshot, true, false) : PlaySound(gui_audiosource, audioclip, oneshot, true));
	}

	/// <summary>
	/// Adds a new AudioSource when obj has none or when createnewaudiosource is true, so repeated
	/// calls with true keep adding components.
	/// </summary>
	public virtual AudioSource PlaySound(GameObject obj, AudioClip audioclip, bool oneshot, bool createnewaudiosource, bool NoStacking)
	{
		AudioSource audioSource = obj.GetComponent(typeof(AudioSource)) as AudioSource;
		if (audioSource == null || createnewaudiosource) audioSource = obj.AddComponent(typeof(AudioSource)) as AudioSource;
		return PlaySound(audioSource, audioclip, oneshot, NoStacking);
	}

	/// <summary>
	/// Volume is 0 when the sound option is stored as 0 and 1 otherwise, and the option defaults to
	/// on. One-shots overlap on the source. Otherwise the clip replaces the current one and
	/// restarts, unless NoStacking is set and the source is already playing, in which case nothing
	/// new starts.
	/// </summary>
	public virtual AudioSource PlaySound(AudioSource audiosource, AudioClip audioclip, bool oneshot, bool NoStacking)
	{
		AudioSource result;
		if (!audiosource) result = null; else {
			audiosource.volume = PlayerPrefs.GetInt("Options_Sound_On", 1) == 0 ? 0 : 1;
			if (oneshot) audiosource.PlayOneShot(audioclip); else if (!NoStacking || !audiosource.isPlaying) {
				audiosource.clip = audioclip;
				audiosource.Play();
			}
			result = audiosource;
		}
		return result;
	}

	public virtual void PlaySound(AudioSource audiosource)
	{
		if (audiosource) audiosource.Play();
	}

	/// <summary>
	/// Picks a random clip and plays it as a one-shot on obj's existing AudioSource, adding one
	/// only if obj has none.
	/// </summary>
	public static void PlayRandomSound(GameObject obj, AudioClip[] clips)
	{
		if (clips != null && clips.Length > 0) GetInstance().PlaySound(obj, clips[GetRandomIndex(clips.Length)], true, false, false);
	}

	public virtual AudioSource PlayMusic(GameObject obj, AudioClip audioclip)
	{
		AudioSource audioSource = obj.GetComponent(typeof(AudioSource)) as AudioSource;
		if (audioSource == null) audioSource = obj.AddComponent(typeof(AudioSource)) as AudioSource;
		return PlayMusic(audioSource, audioclip);
	}

	public virtual AudioSource PlayMusic(AudioSource audiosource, AudioClip audioclip)
	{
		AudioSource result;
		if (!audiosource) result = null; else {
			// Music follows its own on/off option, separate from sound effects.
			audiosource.volume = PlayerPrefs.GetInt("Options_Music_On", 1) == 0 ? 0 : 1;
			audiosource.clip = audioclip;
			audiosource.Play();
			result = audiosource;
		}
		return result;
	}

	/// <summary>
	/// The comparisons are strict, so rectangles whose edges just touch count as overlapping; for
	/// example, one ending at x=10 and one starting at x=10.
	/// </summary>
	public static bool DoRectanglesOverlap(Rect r1, Rect r2)
	{
		return !(r1.xMin > r2.xMax) && !(r1.xMax < r2.xMin) && !(r1.yMin > r2.yMax) && !(r1.yMax < r2.yMin);
	}

	public static bool IsAtomic(Type t)
	{
		// True only for these nine types; other primitives such as uint or decimal give false.
		return t == typeof(char) || t == typeof(byte) || t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(float) || t == typeof(double) || t == typeof(string) || t == typeof(bool);
	}

	public static bool IsAtomic(object value)
	{
		// value must be non-null because GetType is called on it.
		return IsAtomic(value.GetType());
	}

	public virtual void LoadLevel(string levelname)
	{
		level_name = levelname;
		Application.LoadLevel(levelname);
		// Unused assets are released after the level load is requested.
		Resources.UnloadUnusedAssets();
	}

	public static int GetRandomIndex(int count)
	{
		// Scales a random value in [0,1] by count - 0.001 and floors it, so the result stays below
		// count even when the value is 1; for count 3, 1.0 * 2.999 floors to 2.
		return (int)Mathf.Floor(UnityEngine.Random.value * (count - 0.001f));
	}

	public virtual UnityEngine.Object LoadResource(string name)
	{
		return Resources.Load(name);
	}

	public virtual void FadeIn()
	{
		FadeTo(0, DEFAULT_FADE_SPEED, null);
	}

	public virtual void FadeIn(CompilerGenerated.DoneCallback callback)
	{
		FadeTo(0, DEFAULT_FADE_SPEED, callback);
	}

	public virtual void FadeIn(bool instant)
	{
		FadeTo(0, instant ? 0 : DEFAULT_FADE_SPEED, null);
	}

	public virtual void FadeIn(float speed)
	{
		FadeTo(0, speed, null);
	}

	public virtual void FadeOut()
	{
		FadeTo(1, DEFAULT_FADE_SPEED, null);
	}

	public virtual void FadeOut(CompilerGenerated.DoneCallback callback)
	{
		FadeTo(1, DEFAULT_FADE_SPEED, callback);
	}

	public virtual void FadeOut(bool instant)
	{
		FadeTo(1, instant ? 0 : DEFAULT_FADE_SPEED, null);
	}

	public virtual void FadeOut(float speed)
	{
		FadeTo(1, speed, null);
	}

	/// <summary>
	/// Resets the time scale to 1 and stores the target and speed; a speed of 0 or less jumps
	/// straight to the target. If the alpha is already at the target, the callback runs at once and
	/// nothing is stored. Otherwise the delta is invalidated so the first fade frame does not jump,
	/// and Update runs the callback later.
	/// </summary>
	public virtual void FadeTo(float alpha, float speed, CompilerGenerated.DoneCallback _callback)
	{
		Time.timeScale = 1;
		dest_fade_alpha = alpha;
		fade_done_counter = 0;
		fade_speed = speed;
		if (!(fade_speed > 0)) curr_fade_alpha = alpha;
		fade_callback = _callback;
		if (curr_fade_alpha == dest_fade_alpha) {
			fade_callback = null;
			if (_callback != null) _callback();
		}
		else {
			lastGUIUpdateValid = false;
			guiDelta = 0;
		}
	}

	public virtual void InvalidateGuiDelta()
	{
		lastGUIUpdateValid = false;
		guiDelta = 0;
	}

	public virtual bool IsScreenFading()
	{
		// A zero-speed fade is never reported as in progress.
		return !(curr_fade_alpha == dest_fade_alpha) && !(fade_speed == 0);
	}

	public virtual float GetScreenFadeAlpha()
	{
		return curr_fade_alpha;
	}

	public virtual void SetFadeColor(Color c)
	{
		fade_color = c;
	}

	/// <summary>
	/// Combines the collider bounds of t and all its descendants, skipping child results with zero
	/// size on every axis. It starts from a zero-size box at t's position, which is returned when
	/// nothing has volume. A zero-size collider on t itself is taken as the bounds but still counts
	/// as empty, so the first sized child replaces it.
	/// </summary>
	public static Bounds GetBoundsRecursive(Transform t)
	{
		bool empty = true;
		Bounds bounds = new Bounds(t.position, new Vector3(0, 0, 0));
		if (t.collider != null) if (empty) {
				bounds = t.collider.bounds;
				if (bounds.size.x > 0 || (bounds.size.y > 0 || !(bounds.size.z <= 0))) empty = false;
			} else bounds.Encapsulate(t.collider.bounds);
		foreach (Transform transform in t) {
			if (transform != null) {
				Bounds boundsRecursive = GetBoundsRecursive(transform);
				if (!(boundsRecursive.size.x > 0)) if (!(boundsRecursive.size.y > 0)) if (boundsRecursive.size.z <= 0) {
							continue;
						}
				if (empty) {
					bounds = boundsRecursive;
					empty = false;
				}
				else bounds.Encapsulate(boundsRecursive);
			}
		}
		return bounds;
	}

	public static float NormalizeDegrees(float deg)
	{
		// Maps any angle into (-180, 180]: 270 becomes -90, and -190 becomes 170.
		deg = Mathf.Repeat(deg, 360);
		if (!(deg <= 180)) deg -= 360;
		return deg;
	}

	public static void EnableCamera(Camera cam, bool b)
	{
		if (cam) {
			cam.enabled = b;
			// Any audio listener on the same object is toggled with the camera.
			AudioListener component = (AudioListener)cam.gameObject.GetComponent(typeof(AudioListener));
			if (component) component.enabled = b;
		}
	}

	public virtual void ShowBusyIcon(bool show)
	{
		if (show) {
			if (busyIcon != null) NGUITools.SetActive(busyIcon, true);
		}
		else if (busyIcon != null) NGUITools.SetActive(busyIcon, false);
	}

	public virtual float GetDownloadProgress()
	{
		// Reports 0 when no download is in progress.
		return www_download == null ? 0 : www_download.progress;
	}

	public virtual void SetSceneBundle(AssetBundle bundle)
	{
		scene_assetbundle = bundle;
	}

	public virtual bool LoadSceneAssets(CompilerGenerated.SuccessCallback callback, bool load)
	{
		// Starts the bundle coroutine and returns whether this URL at version 1 was already cached
		// at the time of the call; the outcome arrives later through the callbacks.
		string url = StandIn.Settings.SceneBundleUrl;
		int version = 1;
		StartCoroutine(LoadTrackedAssetBundle(url, version, load, SetSceneBundle, callback));
		return Caching.IsVersionCached(url, version);
	}

	public virtual IEnumerator LoadTrackedAssetBundle(string url, int version, bool load, CompilerGenerated.BundleCallback bundle_callback, CompilerGenerated.SuccessCallback callback)
	{
		// Only one download runs at a time; a call made while www_download is set ends without
		// calling either callback.
		if (www_download != null) yield break;
		www_download = WWW.LoadFromCacheOrDownload(url, version);
		yield return www_download;
		// On error the download is disposed and cleared and the exit message is shown; neither
		// callback is invoked.
		if (www_download.error != null) {
			Debug.Log("Download had errors " + www_download.error);
			www_download.Dispose();
			www_download = null;
			ShowExitMessage();
		}
		else {
			AssetBundle myLoadedAssetBundle = www_download.assetBundle;
			// When load is false the bundle is unloaded while keeping objects already loaded from
			// it, yet it is still passed to bundle_callback.
			if (!load) myLoadedAssetBundle.Unload(false);
			www_download.Dispose();
			www_download = null;
			System.GC.Collect();
			Debug.Log("Download Completed " + url);
			bundle_callback(myLoadedAssetBundle);
			callback(true);
		}
	}

	public virtual void ShowExitMessage()
	{
		// Quits the application when no object named Panel exists; otherwise it activates the
		// error object of the LogoSequenceScript on that object.
		GameObject gameObject = GameObject.Find("Panel");
		if (!gameObject) Application.Quit(); else {
			LogoSequenceScript logoSequenceScript = (LogoSequenceScript)gameObject.GetComponent(typeof(LogoSequenceScript));
			logoSequenceScript.error_go.SetActive(true);
		}
	}

	public static bool IsFreeVersion()
	{
		// The free version is detected by comparing the app's bundle identifier with a fixed
		// value.
		return KFFCSUtils.GetBundleID() == "com.selrito.DomoJumpJapaneseFree";
	}

	public static string GetIAPProductIDPrefix()
	{
		return "com.lornetia.domojumpandroid.";
	}
}
