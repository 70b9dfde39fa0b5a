/*
 * Sets up a cloud platform once at start and bounces it when landed on. On Level_02 it tints the
 * material by height, then gives a random yaw and picks one of three widths that shrink the scale;
 * low wide clouds swap to a longer mesh with a narrower collider. The final scale and starting
 * height are stored in StartingX/Y/Z and Difficulty. Each frame, Update plays a short
 * sink-then-rise bounce driven by Spring, which OnTriggerEnter starts when a falling Player enters
 * a resting cloud.
 */
using System;
using UnityEngine;

[Serializable]
public class EmptyCloudScript : MonoBehaviour
{
	public int Scale = 3;
	public float G;
	public float B;
	public void Start()
	{
		if (TSGame.GetInstance().level_name == "Level_02")
		{
			// G and B fall as height rises and are clamped; e.g. at y = 200, G = 1.435 - 0.5 =
			// 0.935 and B = 1.25 - 0.5 = 0.75, at y = 0 both clamp to 1, and from y = 400 up they
			// stay at 0.435 and 0.25.
			G = 1.435f - transform.position.y / 400;
			if (!(G <= 1))
			{
				G = 1;
			}
			if (!(G >= 0.435f))
			{
				G = 0.435f;
			}
			B = 1.25f - transform.position.y / 400;
			if (!(B <= 1))
			{
				B = 1;
			}
			if (!(B >= 0.25f))
			{
				B = 0.25f;
			}
			GetComponent<Renderer>().material.color = new Color(1, G, B, 1);
		}
		// The integer Random.Range excludes its upper bound, so the yaw is -15 to 15 degrees.
		int tilt = UnityEngine.Random.Range(-15, 16);
		var angles = transform.eulerAngles;
		angles.y = tilt;
		transform.eulerAngles = angles;
		// Width is 1, 2 or 3 for the same reason.
		Width = UnityEngine.Random.Range(1, 4);
		if (Width == 1)
		{
			ScaleBy(0.5f, 0.5f, 0.5f);
		}
		else if (Width == 2)
		{
			if (!(transform.position.y >= 200))
			{
				ScaleBy(0.667f, 0.5f, 0.667f);
			}
			else
			{
				ScaleBy(0.5f, 0.5f, 0.5f);
			}
		}
		else if (Width == 3)
		{
			// Only width-3 clouds below y = 100 take the long mesh and a collider x of 0.035, plus
			// the long texture on Level_03.
			if (!(transform.position.y >= 100))
			{
				var colliderSize = MyCollider.size;
				colliderSize.x = 0.035f;
				MyCollider.size = colliderSize;
				MeshComponent.mesh = LongCloud;
				if (TSGame.GetInstance().level_name == "Level_03")
				{
					GetComponent<Renderer>().material.mainTexture = LongTexture;
				}
				ScaleBy(0.667f, 0.5f, 0.667f);
			}
			else if (!(transform.position.y >= 200))
			{
				ScaleBy(0.667f, 0.5f, 0.667f);
			}
			else
			{
				ScaleBy(0.5f, 0.5f, 0.5f);
			}
		}
		// Read after ScaleBy, so these hold the shrunk scale.
		StartingX = transform.localScale.x;
		StartingY = transform.localScale.y;
		StartingZ = transform.localScale.z;
		Difficulty = transform.position.y;
	}

	private void ScaleBy(float factorX, float factorY, float factorZ)
	{
		var scale = transform.localScale;
		scale.x *= factorX;
		scale.y *= factorY;
		scale.z *= factorZ;
		transform.localScale = scale;
	}

	public float Difficulty;
	public GameObject Domo;
	public float Spring;
	public MeshFilter MeshComponent;
	public BoxCollider MyCollider;
	public Texture LongTexture;
	public Mesh LongCloud;
	public int Timer;
	public float StartingX;
	public float StartingY;
	public float StartingZ;
	public bool FrogCloud;
	public bool SwapMesh;
	public bool Shrink;
	public int Width;
	public void Update()
	{
		// Spring drops 10 per second from 2: above 1, the first 0.1 s, the cloud sinks 2 units per
		// second, then rises at that rate for the next 0.1 s, and the overshoot below 0 is
		// clamped.
		if (!(Spring <= 0))
		{
			Spring -= Time.deltaTime * 10;
			if (!(Spring <= 1))
			{
				var position = transform.position;
				position.y = transform.position.y - Time.deltaTime * 2;
				transform.position = position;
			}
			else if (!(Spring <= 0))
			{
				var position = transform.position;
				position.y = transform.position.y + Time.deltaTime * 2;
				transform.position = position;
			}
			if (!(Spring >= 0))
			{
				Spring = 0;
			}
		}
	}

	public void OnTriggerEnter(Collider other)
	{
		if (Spring == 0 && other.gameObject.CompareTag("Player"))
		{
			// Negative vertical velocity means the player is falling onto the cloud; the Spring ==
			// 0 test stops a bounce restarting midway.
			if (!(other.GetComponent<Rigidbody>().velocity.y >= 0))
			{
				Spring = 2;
			}
		}
	}

	public void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
