using UnityEngine;

/// <summary>
/// 
/// tracks Domo's distance in the game
/// </summary>
/// 
public class MeterScript : MonoBehaviour
{
    public UILabel Label;
	public int Distance;
	
	virtual public void  Update()
	{
		// Distance only grows. The cast truncates, so a height of 12.9 shows as 12.
		if (base.transform.position.y > this.Distance)
        {
            this.Distance = (int)base.transform.position.y;
        }
		Label.text = string.Empty + this.Distance;
	}
	
} // class MeterScript
