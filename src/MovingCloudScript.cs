/*
 * Runs a floating cloud that bounces a falling player and shrinks in three stages until it is
 * destroyed. A landing in OnTriggerEnter starts a ten-frame Spring countdown. Update dips and
 * raises the cloud, sets Shrink and spawns particles on the last step. It then reduces x and z
 * scale one unit per frame until the stage threshold. AcceptingInput blocks repeat landings until
 * the player leaves the trigger in OnTriggerExit.
 */
using UnityEngine;

public class MovingCloudScript : MonoBehaviour
{
	public GameObject CloudParticles;
	/// <summary>
	/// Counts down one per frame from 10. Values 10 to 6 lower the cloud 0.05 each and 5 to 1 raise
	/// it 0.05 each, a net movement of zero.
	/// </summary>
	public int Spring;	// status of collision.	// 0 - none
												// 1 - launch cloud
												// 6 - reset cloud
	public int Timer;	// not used
	/// <summary>
	/// Stage 3 can shrink to x 66 and moves to stage 2 at z 30. Stage 2 can shrink to x 33 and
	/// moves to stage 1 at z 10. Stage 1 shrinks to zero.
	/// </summary>
	public int Scale = 3;	// 3 - Base
							// 2 - Scale1
							// 1 - Scale2
	
	public bool AcceptingInput;	// true, if Domo has exited the collision area
	public bool Shrink;
	
	// set the cloud's rotation when the level begins
	virtual public void Start()
	{
		this.transform.eulerAngles = new Vector3(-90, 0, 0);
	}
	
	virtual public void  Update()
	{			
		// used for moving cloud spring up
		if (this.Spring > 0)
		{
			if (this.Spring > 5)
			{
				var position = this.transform.position;
				position.y -= 0.05f;
				this.transform.position = position;
			}
			
			if (this.Spring < 6)
			{
				var position = this.transform.position;
				position.y += 0.05f;
				this.transform.position = position;
			}
			
			if (this.Spring == 1)
			{
				this.Shrink = true;
				ObjectRecycler.GOInstantiate(this.CloudParticles, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), Quaternion.identity);
			}			
			
			this.Spring--;
		}
		
		// shrink floating cloud
		if (this.Scale == 3 && this.Shrink == true)
		{
			// x and z drop together by 1, but only x is tested here. The stage change below needs
			// z to land exactly on 30.
			if (this.transform.localScale.x > 66)
			{
				var scale = this.transform.localScale;
				scale.z -= 1;
				scale.x -= 1;
				this.transform.localScale = scale;
			}
		}
		
		if (this.Scale == 3)
		{
			if (this.transform.localScale.z == 30)
			{
				// Clearing Shrink stops the shrinking until the next landing sets it again at the
				// end of the Spring countdown.
				this.Scale = 2;
				this.Shrink = false;
			}
		}
		
		if (this.Scale == 2 && this.Shrink == true)
		{
			if (this.transform.localScale.x > 33)
			{
				var scale = this.transform.localScale;
				scale.z -= 1;
				scale.x -= 1;
				this.transform.localScale = scale;
			}
		}
		
		if (this.Scale == 2)
		{
			if (this.transform.localScale.z == 10)
			{
				this.Scale = 1;
				this.Shrink = false;
			}
		}
			
		if (this.Scale == 1 && this.Shrink == true)
		{
			// In the last stage the cloud shrinks to zero scale, which triggers the destroy below.
			if (this.transform.localScale.x > 0)
			{
				var scale = this.transform.localScale;
				scale.z -= 1;
				scale.x -= 1;
				this.transform.localScale = scale;
			}
		}
		
		// destroy once fully shrunk
		if (this.transform.localScale.z == 0)
        {
            ObjectRecycler.GODestroy(this.gameObject);
        }
	}

	// when Domo falls onto the cloud, call spring effect
	virtual public void  OnTriggerEnter( Collider other)
	{
		// A bounce needs a Player-tagged collider moving downward, no spring in progress and input
		// accepted. The three blocks differ only in the Scale value they test, and only the first
		// one logs.
		if (this.AcceptingInput == true && this.Spring == 0 && this.Scale == 3)
		{
			if (other.gameObject.tag == "Player")
			{
				if (other.rigidbody.velocity.y < 0)
				{
					this.Spring = 10;
					this.AcceptingInput = false;
					Debug.Log("Spring activated");
				}
			}
		}
		
		if (this.AcceptingInput == true && this.Spring == 0 && this.Scale == 2)
		{
			if (other.gameObject.tag == "Player")
			{
				if (other.rigidbody.velocity.y < 0)
				{
					this.Spring = 10;
					this.AcceptingInput = false;
				}
			}
		}
		
		if (this.AcceptingInput == true && this.Spring == 0 && this.Scale == 1)
		{
			if (other.gameObject.tag == "Player")
			{
				if (other.rigidbody.velocity.y < 0)
				{
					this.Spring = 10;
					this.AcceptingInput = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Re-arms the cloud once the player leaves, so the next downward entry can trigger a bounce.
	/// </summary>
	virtual public void  OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			this.AcceptingInput = true;
		}
	}
} // class MovingCloudScript
