using UnityEngine;
using System_Collections = System.Collections;

public class NomScript : MonoBehaviour
{
	public UILabel Label;
	
	/// <summary>
	/// Resets scale and alpha each time the pooled object is reused.
	/// </summary>
	virtual public void OnEnable()
	{
		var Temp1 = (Vector3 )(this.transform.localScale);
		Temp1.x = 0.5f;
		this.transform.localScale = Temp1;
		var Temp2 = (Vector3 )(this.transform.localScale);
		Temp2.y = 0.5f;
		this.transform.localScale = Temp2;
		var Temp3 = (Vector3 )(this.transform.localScale);
		Temp3.z = 0.5f;
		this.transform.localScale = Temp3;
		
		var Temp4 = (Color )(this.Label.color);
		// Alpha starts at 2 and loses 2 per second. It drops below 1 after half a second, and the
		// object is released after one second, by which point its scale has grown from 0.5 to 1.
		Temp4.a = 2;
		this.Label.color = Temp4;
	}
	
	virtual public void  Update()
	{		
		this.transform.Translate(0, Time.deltaTime, 0);
		
		var Temp1 = (Vector3 )(this.transform.localScale);
		Temp1.x = this.transform.localScale.x + Time.deltaTime * 0.5f;
		this.transform.localScale = Temp1;
		
		var Temp2 = (Vector3 )(this.transform.localScale);
		Temp2.y = this.transform.localScale.y + Time.deltaTime * 0.5f;
		this.transform.localScale = Temp2;
		
		var Temp3 = (Vector3 )(this.transform.localScale);
		Temp3.z = this.transform.localScale.z + Time.deltaTime * 0.5f;
		this.transform.localScale = Temp3;
		
		var Temp4 = (Color )(this.Label.color);
		Temp4.a = this.Label.color.a - Time.deltaTime * 2;
		this.Label.color = Temp4;		
		
		if (this.Label.color.a < 0)
		{
			ObjectRecycler.Release(this.gameObject);			
		}
	}
}
