/*
 * Makes a Nom label float up, grow and fade. It rises one unit per second, grows 0.5 per second
 * and loses alpha at 2 per second. Once the alpha falls below zero it releases itself to
 * ObjectRecycler.
 */
using UnityEngine;

public class NomScript : MonoBehaviour
{
	public UILabel Label;
	
	virtual public void OnEnable()
	{
		var scale = this.transform.localScale;
		scale.x = 0.5f;
		scale.y = 0.5f;
		scale.z = 0.5f;
		this.transform.localScale = scale;
		
		var color = this.Label.color;
		// With alpha starting at 2 and falling 2 per second, the label passes below zero after
		// about one second. By then the scale has grown from 0.5 to about 1.
		color.a = 2;
		this.Label.color = color;
	}
	
	virtual public void  Update()
	{		
		this.transform.Translate(0, Time.deltaTime, 0);
		
		var scale = this.transform.localScale;
		scale.x += Time.deltaTime * 0.5f;
		scale.y += Time.deltaTime * 0.5f;
		scale.z += Time.deltaTime * 0.5f;
		this.transform.localScale = scale;
		
		var color = this.Label.color;
		color.a -= Time.deltaTime * 2;
		this.Label.color = color;		
		
		if (this.Label.color.a < 0)
		{
			ObjectRecycler.Release(this.gameObject);			
		}
	}
}
