/*
 * Turns the object one degree per frame about y, so its speed follows the frame rate.
 */
using UnityEngine;

[System.Serializable]

public class SaucerSpin : MonoBehaviour
{

	public int Spin;
	
	void  Update () {
		
		Spin--;
		transform.eulerAngles = new Vector3(0,Spin,0);	
	}
}
