using UnityEngine;

public class LightningFadeScript : MonoBehaviour
{
  // script to make lightning fade in and out
  public float Alpha;
  public bool FadeIn = true;
  /// <summary>
  /// Alpha steps by 0.1 per frame, not scaled by time, so the pulse rate follows the frame rate. It
  /// reverses at the 0.1 and 0.9 thresholds.
  /// </summary>
  public virtual void Update()
  {
    // fade in (lighten)
    if (this.Alpha < 0.1f)
    {
      this.FadeIn = true;
    }
    if (true == this.FadeIn)
    {
      this.Alpha += 0.1f;
    }                    
    
    // fade out (darken)
    if (this.Alpha > 0.9f)
    {
      this.FadeIn = false;
    }
    if (false == this.FadeIn)
    {
      this.Alpha -= 0.1f;      
    }
    
    // set the alpha value
    Color color = this.renderer.material.color;
    color.a = this.Alpha;
    this.renderer.material.color = color;
  } // function Update
}
