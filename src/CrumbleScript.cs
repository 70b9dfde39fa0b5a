/*
 * Drives a pooled platform that may slide from side to side and, when a falling player lands on
 * it, dips, bobs back, then crumbles into dust, particles and an optional sound before returning
 * itself to the ObjectRecycler pool. OnEnable prepares each reuse, OnTriggerEnter arms Spring, and
 * Update plays out the dip.
 */
using UnityEngine;

[System.Serializable]
public class CrumbleScript : MonoBehaviour
{

public GameObject Domo;
public DomoScript TheDomoScript;
public GameObject CrumbleDustCloud;
public GameObject CrumbleParticles;
public AudioClip CrumbleSound;

public bool Moving;
public int Direction;

public float Spring;
public int Speed;

public virtual void OnEnable (){

	// Each use starts unhit; a crumbled platform goes back to the pool with Spring below 0.
	Spring = 0;

	if(Domo == null){ Domo = GameObjectCache.Get("Domo"); if ( Domo == null ) { return; } TheDomoScript = Domo.GetComponent<DomoScript>(); }
	
	// Higher platforms move faster: y 450 gives 3, y 300 gives 2, and anything at or below 200
	// gives 1.
	if(this.transform.position.y > 400) Speed = 3;
	else if(this.transform.position.y > 200) Speed = 2;
	else Speed = 1;

	// Random.Range with ints excludes the top value, so Direction is 1 (left) or 2 (right).
	if(Moving == true) Direction = Random.Range(1,3);

}

public virtual void Update (){

	// move from side to side
	if(Moving == true)
	{
		if(Direction == 1)
		{
			Vector3 position = this.transform.position;
			position.x -= (Speed * Time.deltaTime);
			this.transform.position = position;
		}
		else if(Direction == 2)
		{
			Vector3 position = this.transform.position;
			position.x += (Speed * Time.deltaTime);
			this.transform.position = position;
		}

		// do direction switch

		if(this.transform.position.x < -3) Direction = 2;
		if(this.transform.position.x > 3) Direction = 1;
	}


	if(Spring > 0)
	{
		// Spring falls 10 per second: from 2 the platform sinks for about 0.1 s, rises for about
		// 0.1 s, then crumbles.
		Spring -= (Time.deltaTime*10);
		
		if(Spring > 1)
		{
			Vector3 position = this.transform.position;
			position.y -= Time.deltaTime*2;
			this.transform.position = position;
		}
		else if(Spring > 0)
		{
			Vector3 position = this.transform.position;
			position.y += Time.deltaTime*2;
			this.transform.position = position;
		}

		if(Spring < 0)
		{
			ObjectRecycler.Fetch(CrumbleDustCloud, this.transform.position, Quaternion.identity );
			ObjectRecycler.Fetch(CrumbleParticles, this.transform.position, Quaternion.identity );

			if(PlayerPrefs.GetInt("SFXVolume") == 1) AudioSource.PlayClipAtPoint(CrumbleSound, this.transform.position);

			ObjectRecycler.Release(this.gameObject);
		}

	}
		

}

public virtual void OnTriggerEnter ( Collider other  ){

	// Requiring Spring to be 0 lets only the first landing from above arm the platform.
	if(Spring == 0 && other.gameObject.CompareTag("Player") )
	{
		if(other.rigidbody.velocity.y < 0) 
		{
			Spring = 2;
		}
	}

}

}
