/*
 * Releases this object back to ObjectRecycler once its ParticleSystem is no longer alive. Main
 * fills Particles from the component on the same object.
 */
using UnityEngine;

public class ParticleDeath : MonoBehaviour
{
  public ParticleSystem Particles;
  public virtual void Update()
  {
    if (!Particles.IsAlive())
    {
      ObjectRecycler.Release(this.gameObject);
    }
  } // function Update

  public virtual void Main()
  {
    this.Particles = (ParticleSystem)this.GetComponent(typeof(ParticleSystem));
  } // function Main

} // class ParticleDeath
