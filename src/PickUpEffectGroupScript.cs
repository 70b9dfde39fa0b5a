/*
 * Returns a pickup effect to ObjectRecycler once its particle system is no longer alive.
 */
using UnityEngine;

[System.Serializable]

public class PickUpEffectGroupScript : MonoBehaviour
{
	
	public ParticleSystem Particles;
	
	void  Update () {
		
		if (!Particles.IsAlive())
		{
			ObjectRecycler.Release(gameObject);
		}
		
	}
	
	void Main()
	{
		Particles = (ParticleSystem) this.GetComponent(typeof(ParticleSystem));
	}
	
}
