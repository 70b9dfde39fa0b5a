/*
 * Spins each named orbit object around the Y axis by lowering Spin by a fixed amount chosen from
 * the object's exact name. It then writes Spin as the Y angle.
 */
using UnityEngine;

public class Orbit : MonoBehaviour
{
    public float Spin;

    virtual public void Update()
    {
        // A name that matches none of these leaves Spin unchanged, so the object holds its angle.
        if (this.gameObject.name == "2_Mercury_Orbit")
        {
            // The step is per frame, not per second. At 60 frames per second Mercury turns about
            // 28.7 degrees a second.
            this.Spin -= 0.4787f;
        }
        else if (this.gameObject.name == "3_Venus_Orbit")
        {
            this.Spin -= 0.3502f;
        }
        else if (this.gameObject.name == "5_Mars_Orbit")
        {
            this.Spin -= 0.24077f;
        }
        else if (this.gameObject.name == "6_Jupiter_Orbit")
        {
            this.Spin -= 0.1307f;
        }
        else if (this.gameObject.name == "7_Saturn_Orbit")
        {
            this.Spin -= 0.0959f;
        }
        else if (this.gameObject.name == "8_Uranus_Orbit")
        {
            this.Spin -= 0.0681f;
        }
        else if (this.gameObject.name == "9_Neptune_Orbit")
        {
            this.Spin -= 0.0543f;
        }
        else if (this.gameObject.name == "10_Pluto_Orbit")
        {
            this.Spin -= 0.04666f;
        }

        // X and Z angles are forced to zero each frame.
        transform.eulerAngles = new Vector3(0, Spin, 0);
    }
}
