/*
 * Spins a gem, drifts it sideways by a decaying Direction, and throws it up then down, destroying
 * its parent once it has fallen long enough.
 */
using UnityEngine;

[System.Serializable]
public class DamageGemScript : MonoBehaviour
{
// a silly script!

public float Direction;
public float Speed;
public float Spin;

public DamageGemScript () {
	Speed = 1;
}

public virtual void Start (){
	
	this.Spin = Random.Range(-360, 361);

}

public virtual void Update (){
	
	this.Spin += Time.deltaTime*300;

	transform.eulerAngles = new Vector3(Spin,Spin,0);
	
	// side to side
	Vector3 position = this.transform.position;
	position.x += (Direction*0.01f);
	this.transform.position = position;
	if(Direction > 0) Direction -= Time.deltaTime; else if(Direction < 0) Direction += Time.deltaTime; 

	// up
	position = this.transform.position;
	position.y += (Speed*0.1f);
	this.transform.position = position;
	// Speed starts at 1 and loses 1 per second, so the gem rises for about one second and is
	// destroyed after about three.
	Speed -= Time.deltaTime;


	if(Speed < -2) ObjectRecycler.GODestroy(this.transform.parent.gameObject);

}

}
