using UnityEngine;

[System.Serializable]
public class AnimationDeath : MonoBehaviour {
	
	// Update is called once per frame
	public void Update () 
	{
		// Removes the object once its animation finishes.
		if(!animation.isPlaying)
			ObjectRecycler.GODestroy(gameObject);
	}
}
