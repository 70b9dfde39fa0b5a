/*
 * Destroys its own object through ObjectRecycler on the first frame when any key is held or any
 * touch is present.
 */
using UnityEngine;
using System_Collections = System.Collections;

public class LogoScript : MonoBehaviour
{
	virtual public void  Update()
	{
		if (Input.anyKey || Input.touchCount > 0)
		{
			ObjectRecycler.GODestroy(this.gameObject);
		}
	} // function Update
}
