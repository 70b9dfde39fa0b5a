/*
 * Drives a pooled gem. On enable it resets its scale, state, spin and colour. Each frame it spins
 * and, if a magnet was active when it was enabled, drifts toward Domo. Touching Domo marks it
 * collected; it then flies toward a point below the camera and releases itself to the recycler
 * once it passes that point.
 */
using System;
using UnityEngine;
[Serializable]
public class GemScript : MonoBehaviour
{
	private GameObject Domo;
	private DomoScript TheDomoScript;
	private GameObject MainCamera;
	public AudioClip Magnet;
	private Collider MyCollider;
	private float MagnetTimer;
	private int Normal_X;
	private int Normal_Y;
	private int Normal_Z;
	private bool AudioPlayed;
	private bool Collected;
	private float Spin;
	private Vector3 originalScale;
	public virtual void Awake()
	{
		// Captured once so that OnEnable can restore the scale each time the recycler reuses this
		// gem.
		this.originalScale = transform.localScale;
	}
	
	public virtual void OnEnable()
	{
		transform.localScale = this.originalScale;
		if (Domo == null)
		{
			Domo = GameObjectCache.Get("Domo");
			// Domo stays null here, so these lookups are tried again on the next enable.
			if (Domo == null) return;
			MainCamera = GameObjectCache.Get("Main Camera");
			TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
			MyCollider = (Collider)GetComponent(typeof(Collider));
		}
		// The magnet time is copied only here, so it reflects Domo's magnet at the moment of
		// enabling and never counts down in this script.
		MagnetTimer = TheDomoScript.MagnetTimer;
		Collected = false;
		AudioPlayed = false;
		MyCollider.enabled = true;
		Normal_X = (int)transform.localScale.x;
		Normal_Y = (int)transform.localScale.y;
		Normal_Z = (int)transform.localScale.z;
		this.Spin = UnityEngine.Random.Range(0, 360);
		PickColor();
	}
	
	public virtual void Update()
	{
		if (!Collected)
		{
			this.Spin += Time.deltaTime * 300;
			transform.eulerAngles = new Vector3(this.Spin, this.Spin, 0);
			if (MagnetTimer <= 0) return;
			// Gems more than 4 units above Domo are not pulled.
			if (Domo.transform.position.y <= transform.position.y - 4) return;
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Domo.transform.position.x, 5 * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Domo.transform.position.y, 5 * Time.deltaTime), 0);
			if (AudioPlayed) return;
			AudioPlayed = true;
			// The magnet sound plays once per enable, and only when SFXVolume is exactly 1.
			if (PlayerPrefs.GetInt("SFXVolume") != 1) return;
			AudioSource.PlayClipAtPoint(Magnet, transform.position);
		}
		else 
		{
			MyCollider.enabled = false;
			transform.LookAt(new Vector3(MainCamera.transform.position.x, MainCamera.transform.position.y - 5.5f, 0));
			if (TheDomoScript.CostumeTimer == 0)
			{
				// Collected gems fly at 10 units per second, or at 20 while the costume timer is
				// nonzero.
				transform.Translate(Vector3.forward * Time.deltaTime * 10);
			}
			else 
			{
				transform.Translate(Vector3.forward * Time.deltaTime * 20);
			}
			// The gem is released once it is below the camera's y minus 5.4, just past the 5.5
			// look-at point.
			if (transform.position.y >= MainCamera.transform.position.y - 5.4f) return;
			ObjectRecycler.Release(gameObject);
		}
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name != "Domo") return;
		Collected = true;
		// Detaching the gem makes its flight independent of whatever it was parented to.
		if (transform.parent != null) transform.parent = null;
	}
	
	public virtual void PickColor()
	{
		Renderer r = (Renderer)GetComponent(typeof(Renderer));
		// Integer Range excludes the max, so values 1 to 5 each pick one of five colours.
		int randomValue = UnityEngine.Random.Range(1, 6);
		Color red = new Color(1, 0, 0, 1);
		Color yellow = new Color(1, 1, 0, 1);
		Color green = new Color(0, 1, 0, 1);
		Color cyan = new Color(0, 1, 1, 1);
		Color magenta = new Color(1, 0, 1, 1);
		if (randomValue == 1) r.material.color = red;
		else if (randomValue == 2)
		{
			r.material.color = yellow;
		}
		else if (randomValue == 3)
		{
			r.material.color = green;
		}
		else if (randomValue == 4)
		{
			r.material.color = cyan;
		}
		else 
		{
			r.material.color = magenta;
		}
	}
	
	public virtual void Main()
	{
	}
}
