/*
 * Shows this object's renderer while Domo's MagnetTimer runs and hides it afterwards. Main fetches
 * Domo from GameObjectCache. Start needs Domo already set so it can read its DomoScript.
 */
using UnityEngine;

public class MagnetSuitScript : MonoBehaviour
{
	public GameObject Domo;
	public DomoScript TheDomoScript;

	virtual public void  Start()
	{
		TheDomoScript = ((DomoScript )Domo.GetComponent(typeof(DomoScript)));
	}
	
	virtual public void Update()
	{
		// display suit if active
		if (this.TheDomoScript.MagnetTimer > 0)
        {
            this.renderer.enabled = true;
        }
		
		// hide after time expires
        if (this.TheDomoScript.MagnetTimer < 1)
        {
            this.renderer.enabled = false;
        }
	}
	
	virtual public void Main()
	{
		this.Domo = GameObjectCache.Get("Domo");
	}

} // class MagnetSuitScript
