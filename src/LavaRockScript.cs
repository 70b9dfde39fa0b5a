/*
 * Launches a spinning rock with an upward impulse each time it is enabled. Once its vertical
 * velocity turns negative, it jumps to a random x in -3 to 3, 10 units above the camera, and
 * drifts down at 5 units per second with gravity off.
 */
using System;
[Serializable]
public class LavaRockScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject MainCamera;
	public int Spin;
	public bool Falling;

	public virtual void OnEnable()
	{
		// A launch impulse on each use. Once it starts descending, Update drops it back into view.
		Falling = false;
		rigidbody.useGravity = true;
		rigidbody.AddForce(150, 3250, -2000);
	}

	public virtual void Update()
	{
		Spin += 10;
		transform.eulerAngles = new UnityEngine.Vector3(Spin, Spin, Spin);

		// After the jump, velocity is zero and gravity is off, so this block does not repeat, and
		// Falling carries the descent.
		if (rigidbody.velocity.y < 0)
		{
			Falling = true;
			rigidbody.useGravity = false;
			var Velocity = rigidbody.velocity;
			Velocity.x = 0;
			Velocity.y = 0;
			Velocity.z = 0;
			rigidbody.velocity = Velocity;
			var Position = transform.position;
			Position.x = -3 + UnityEngine.Random.value * 6;
			Position.y = MainCamera.transform.position.y + 10;
			Position.z = 0;
			transform.position = Position;
		}

		if (Falling == true)
		{
			var FallPosition = transform.position;
			FallPosition.y -= 5 * UnityEngine.Time.deltaTime;
			transform.position = FallPosition;
		}
	}

	public virtual void Main()
	{
		MainCamera = GameObjectCache.Get("Main Camera");
	}
}
