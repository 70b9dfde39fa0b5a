/*
 * Holds two UIAnchor references; SetAnchor and Main have empty bodies and do nothing.
 */
using UnityEngine;

[System.Serializable]
public class ResultsTextControl : MonoBehaviour
{
	public UIAnchor text_anchor ;
	public UIAnchor score_anchor ;

	public virtual void SetAnchor ( bool flag )
	{
	}
	
	public virtual void Main (  )
	{
	}
}
