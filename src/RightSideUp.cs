/*
 * Spins a pickup at 150 degrees per second. While Domo's ChefTimer is positive, it emits particles
 * and moves toward Domo at 5 units per second once Domo comes within 4 units below it.
 */
using UnityEngine;

[System.Serializable]

public class RightSideUp : MonoBehaviour
{
	
	public GameObject Domo;
	public DomoScript TheDomoScript;
	public ParticleSystem Particles;
	
	public bool MoveTowardsDomo;
	
	public bool Resized;
	
	void  Start () {
		
		TheDomoScript = (DomoScript) Domo.GetComponent(typeof(DomoScript));
		
	}
	
	private float Spin;
	
	void  Update () 
	{
		
		Spin += Time.deltaTime * 150;
		transform.eulerAngles = new Vector3(315,Spin,0);
		
		if(TheDomoScript != null)
		{
			
			if(TheDomoScript.ChefTimer > 0)
			{
				if(Particles != null)
				{
					Particles.enableEmission = true;
				}
				if(Domo.transform.position.y > transform.position.y - 4)
				{
					// This flag latches: it stays true until ChefTimer reaches zero or DomoScript
					// is missing, even if Domo moves away.
					MoveTowardsDomo = true;
				}
			}
			else
			{
				if(Particles != null)
				{
					Particles.enableEmission = false;
				}
				MoveTowardsDomo = false;
			}
		}
		else
		{
			if(Particles != null)
			{
				Particles.enableEmission = false;
			}
			MoveTowardsDomo = false;
		}
		
		if(MoveTowardsDomo == true)
		{
			// Raises the spin to 250 degrees per second while homing.
			Spin += Time.deltaTime * 100;
			transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,Domo.transform.position.x,5 * Time.deltaTime),Mathf.MoveTowards(transform.position.y,Domo.transform.position.y,5 * Time.deltaTime),0);
	 	}
	}
	
	void Main()
	{
		Domo = GameObjectCache.Get("Domo");
		Particles = (ParticleSystem) gameObject.GetComponent("ParticleSystem");
		
	}
}
