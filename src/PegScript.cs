/*
 * When the object named MinigamePuck collides with the peg, the peg spawns a Sparkle at its
 * position, tints its material white at 0.9 alpha, and raises the gem counter's target.
 */
using System;

[Serializable]
public class PegScript : UnityEngine.MonoBehaviour
{
	public GemCounterScript GemCounterScript;

	public UnityEngine.GameObject Sparkle;

	public virtual void OnCollisionEnter(UnityEngine.Collision collision)
	{
		if (collision.gameObject.name == "MinigamePuck")
		{
			ObjectRecycler.GOInstantiate(this.Sparkle, this.transform.position, UnityEngine.Quaternion.identity);
			this.renderer.material.color = new UnityEngine.Color(1, 1, 1, 0.9f);
			// Each collision adds a gem, including repeat hits on the same peg.
			this.GemCounterScript.Gems = this.GemCounterScript.Gems + 1;
		}
	}

	public virtual void Main()
	{
	}

	public PegScript()
	{
	}
}
