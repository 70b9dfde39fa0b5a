/*
 * A collectible letter: when the Player touches it, it spawns NextLetter 20 units higher at x = 0,
 * adds one to DomoLetterScript.Letter and recycles itself. The Floating_O2 clone spawns no
 * follower. Awake looks up the Shiny shader before Start fetches the letter counter.
 */
using System;
using UnityEngine;

[Serializable]
public class FloatingLetterScript : MonoBehaviour
{
	public GameObject DomoLetters;
	public DomoLetterScript TheDomoLetterScript;
	public GameObject NextLetter;
	public Shader Shiny;
	public void Awake()
	{
		Shiny = Shader.Find("Reflective/Bumped Specular");
	}

	public void Start()
	{
		TheDomoLetterScript = (DomoLetterScript)DomoLetters.GetComponent(typeof(DomoLetterScript));
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			if (gameObject.name != "Floating_O2(Clone)")
			{
				ObjectRecycler.GOInstantiate(NextLetter, new Vector3(0, transform.position.y + 20, transform.position.z), Quaternion.identity);
			}
			TheDomoLetterScript.Letter = TheDomoLetterScript.Letter + 1;
			ObjectRecycler.GODestroy(gameObject);
		}
	}

	public void Main()
	{
		DomoLetters = GameObjectCache.Get("DomoLetters");
	}
}
