/*
 * Rocks the object about its x axis around 90 degrees by a fixed 0.009 per frame, so its speed
 * depends on frame rate: at 60 frames per second a sweep from -1 to 1 takes about 3.7 seconds.
 */
using System;


[Serializable]
public class SlowerRotationScript : UnityEngine.MonoBehaviour
{
	public bool SpinRight = true;

	public float Rotate;

	public virtual void Update()
	{
		transform.eulerAngles = new UnityEngine.Vector3(90 + Rotate, 270f, 90f);
		if (SpinRight == true)
		{
			Rotate += 0.009f;
		}

		if (!SpinRight)
		{
			Rotate -= 0.009f;
		}

		if (Rotate > 1f)
		{
			SpinRight = false;
		}

		if (Rotate < -1f)
		{
			SpinRight = true;
		}
	}

	public virtual void Main()
	{
	}
}
