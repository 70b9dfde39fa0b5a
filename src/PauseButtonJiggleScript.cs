using UnityEngine;

public class PauseButtonJiggleScript : MonoBehaviour
{
	public bool SpinRight;
	public float StartRotation;
	public int MaxRotation;
	public float Rotation;
	public float Speed;
	
	public PauseButtonJiggleScript()
	{
		this.SpinRight = true;
		this.MaxRotation = 15;
		this.Speed = 0.1f;
	}
	
	virtual public void  Start()
	{
		// Unity reports eulerAngles in the range 0 to 360; the swing is around this rest angle.
		this.StartRotation = this.transform.eulerAngles.z;
	}
	
	virtual public void  Update()
	{
		Vector3 angles = this.transform.eulerAngles;
		angles.z = this.StartRotation + this.Rotation;
		this.transform.eulerAngles = angles;
		
		if (this.SpinRight == true)
		{
			this.Rotation += this.Speed;
		}
		
		if (this.SpinRight == false)
		{
			this.Rotation -= this.Speed;
		}
		
		// Rotation is an offset from StartRotation, bounded by ± MaxRotation: ±15 degrees, about
		// 150 frames per side.
		if (this.Rotation > this.MaxRotation)
		{
			this.SpinRight = false;
		}
		
		if (this.Rotation < -this.MaxRotation)
		{
			this.SpinRight = true;
		}
		
	}
}
