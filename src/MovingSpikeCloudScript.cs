/*
 * Drives a spike cloud that slides sideways between x -3 and 3 and, one second after it starts,
 * places a warning marker at its x. Start picks a random side and notes whether the level is
 * Level_02. OnEnable finds Domo, sets the speed from the cloud's height and picks a random
 * direction. Update moves the cloud, reverses it at the edges and runs the one-time warning.
 */
using UnityEngine;

public class MovingSpikeCloudScript : MonoBehaviour
{
	public GameObject Domo;
	private DomoScript TheDomoScript;
	public GameObject Warning;	// a warning that attaches to this object and warns of Spike descent
	private WarningScript TheWarningScript;
	public int Direction;				// left or right
	public int Speed;
	private bool Warned;
	public int Position;
	public float Timer;
	private int ID;
		
	virtual public void  Start()
	{
		TheWarningScript = (WarningScript) Warning.GetComponent(typeof(WarningScript));
		
		// The integer form of Random.Range excludes its upper bound, so this yields 1 or 2.
		Position = Random.Range(1,3);
		if (Position == 1)
		{
			var position = this.transform.localPosition;
			// Random.value lies in 0 to 1, so side 1 gives x from -3 to -1 and side 2 gives x from
			// 1 to 3.
			position.x = -3 + (Random.value * 2);
			this.transform.localPosition = position;
		}
		else
		{
			var position = this.transform.localPosition;
			position.x = 3 - (Random.value * 2);
			this.transform.localPosition = position;
		}
		
		if (TSGame.GetInstance() && TSGame.GetInstance().level_name == "Level_02")
		{
			ID = 2;
		}
		else
		{
			ID = 1;
		}
	}
	
	virtual public void OnEnable()
	{
		if (Domo == null)
		{
			Domo = GameObjectCache.Get("Domo");
			if (Domo == null)
			{
				// When Domo is not found, Speed and Direction are left unchanged. A Direction of 0
				// moves nothing in Update.
				return;
			}
			TheDomoScript = (DomoScript) Domo.GetComponent(typeof(DomoScript));
		}
		
		// For example, a cloud at y 250 gets Speed 2, and one at y 450 gets Speed 3.
		if (transform.position.y > 400)
		{
			Speed = 3;
		}
		else if (transform.position.y > 200)
		{
			Speed = 2;
		}
		else
		{
			Speed = 1;
		}
		
		Direction = Random.Range(1,3);
	}
	
	virtual public void  Update()
	{
		if(Direction == 1)
		{
			var position = this.transform.position;
			position.x -= Speed * Time.deltaTime;
			this.transform.position = position;
		}
		else if(Direction == 2)
		{
			var position = this.transform.position;
			position.x += Speed * Time.deltaTime;
			this.transform.position = position;
		}
		
		// Movement may overshoot an edge by one frame's step before the direction flips, e.g. 0.05
		// at Speed 3 and 60 frames per second.
		if (this.transform.position.x < -3)
		{
			Direction = 2;
		}
		
		if (this.transform.position.x > 3)
		{
			Direction = 1;
		}
		
		// Neither Timer nor Warned is reset in OnEnable, so a reused cloud does not warn again.
		if (this.Warned == false)
		{
			if (Timer < 1)
			{
				Timer += (Time.deltaTime);
			}
			else
			{
				if (ID == 2)
				{
					if (this.Warning != null)
					{
						var warningPosition = this.Warning.transform.position;
						// In Level_02 the warning takes the cloud's local x directly. Other levels
						// mirror it by negating.
						warningPosition.x = this.transform.localPosition.x;
						this.Warning.transform.position = warningPosition;
					}
				}
				else
				{
					if (this.Warning != null)
					{
						var warningPosition = this.Warning.transform.position;
						warningPosition.x = this.transform.localPosition.x * -1;
						this.Warning.transform.position = warningPosition;
					}
				}
				
				TheWarningScript.Timer = 1;
				Warned = true;
			}
		}		
	}
	
	virtual public void Main()
	{
        this.Warning = GameObjectCache.Get("Warning");        
	}
}
