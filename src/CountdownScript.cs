/*
 * Plays the intro before launch: once PlayIntro is true, Update walks the Letter phase counter
 * through stretching the four letters in turn, pulsing them together twice and fading them. It
 * then sets Launch on the DomoScript and removes its own object. Start needs Domo already set, as
 * Main does through GameObjectCache.
 */
using UnityEngine;


[System.Serializable]
public class CountdownScript : MonoBehaviour
{

public int Letter;
public float Alpha;
public bool AudioPlayed;
public bool PlayIntro;

public GameObject Domo;
public DomoScript TheDomoScript;
public GameObject DomoModel;
public BoostGroupScript BoostGroup;

public GameObject Tutorial;

public GameObject D;
public GameObject O1;
public GameObject M;
public GameObject O2;


public CountdownScript ()
{
	Letter = 1;
	Alpha = 1;
}

public virtual void Main (){
	Domo = GameObjectCache.Get("Domo");
	DomoModel = GameObjectCache.Get("DomoModel");
}

public virtual void Start (){
	// The integer setting is used directly as the volume, so 1 plays at full volume and 0 is
	// silent.
	audio.volume = PlayerPrefs.GetInt("SFXVolume");
	TheDomoScript = Domo.GetComponent<DomoScript>();
}

public virtual void Update (){

	// Nothing happens until PlayIntro is true, and this class never sets it.
	if(PlayIntro==true)
	{
		// move ahead if not tutorial
		if(AudioPlayed == false && Tutorial.activeInHierarchy == false)
		{
			// The flag makes the sound play once; while Tutorial is active the sound waits, yet
			// the letters below still animate.
			AudioPlayed = true;
			audio.Play();
		}


		// The pose is replayed every frame; after it, at most one branch of the chain runs per
		// frame, and a letter grows at half a unit of z per second, so every 0.1 of z takes 0.2
		// seconds.
		DomoModel.animation.Play("domo_pose");



		// move the letters along
		if(Letter == 1 && D.transform.localScale.z < 0.2f) StretchLetter(D, Time.deltaTime*0.5f);
		else if(Letter == 1 && D.transform.localScale.z > 0.2f) Letter = 2;

		else if(Letter == 2 && O1.transform.localScale.z < 0.2f) StretchLetter(O1, Time.deltaTime*0.5f);
		else if(Letter == 2 && O1.transform.localScale.z > 0.2f) Letter = 3;
		
		else if(Letter == 3 && M.transform.localScale.z < 0.2f) StretchLetter(M, Time.deltaTime*0.5f);
		else if(Letter == 3 && M.transform.localScale.z > 0.2f) Letter = 4;

		else if(Letter == 4 && O2.transform.localScale.z < 0.2f) StretchLetter(O2, Time.deltaTime*0.5f);
		else if(Letter == 4 && O2.transform.localScale.z > 0.2f) Letter = 5;


		else if(Letter == 5 && D.transform.localScale.z < 0.3f) StretchAll(Time.deltaTime*0.5f);
		else if(Letter == 5 && D.transform.localScale.z > 0.3f) Letter = 6;


		else if(Letter == 6 && D.transform.localScale.z > 0.2f) StretchAll(-Time.deltaTime*0.5f);
		else if(Letter == 6 && D.transform.localScale.z < 0.21f) Letter = 7;

		// do the loop again
		else if(Letter == 7 && D.transform.localScale.z < 0.3f) StretchAll(Time.deltaTime*0.5f);
		else if(Letter == 7 && D.transform.localScale.z > 0.3f) Letter = 8;


		else if(Letter == 8 && D.transform.localScale.z > 0.2f) StretchAll(-Time.deltaTime*0.5f);
		else if(Letter == 8 && D.transform.localScale.z < 0.21f) Letter = 9;

		// fade out
		else if(Letter == 9)
		{	
			// Alpha drops 0.1 per frame, not per second, so starting from 1 the fade ends in about
			// ten frames.
			Alpha -= 0.1f;
			FadeLetter(D, Alpha);
			FadeLetter(O1, Alpha);
			FadeLetter(M, Alpha);
			FadeLetter(O2, Alpha);
		}


		// begin game
		if(Alpha < 0.1f)
		 { 
			// This check runs every frame outside the chain, but Alpha only falls in phase 9.
			TheDomoScript.Launch = true;
			ObjectRecycler.GODestroy(this.gameObject);
		}
	}
	
}

// narrows x and grows y and z by the amount (a negative amount reverses it)
void StretchLetter ( GameObject letter, float amount ){
	Vector3 scale = letter.transform.localScale;
	scale.x -= amount;
	scale.y += amount;
	scale.z += amount;
	letter.transform.localScale = scale;
}

void StretchAll ( float amount ){
	StretchLetter(D, amount);
	StretchLetter(O1, amount);
	StretchLetter(M, amount);
	StretchLetter(O2, amount);
}

void FadeLetter ( GameObject letter, float alpha ){
	Color color = letter.renderer.material.color;
	color.a = alpha;
	letter.renderer.material.color = color;
}
}
