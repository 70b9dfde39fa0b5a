/*
 * Animates a store panel sliding horizontally into and out of view, and destroys or creates an ad
 * banner in the free version around those moves. Slide puts the panel at x = 1.5, refreshes the
 * store manager's buttons and text, and clears Done, so Update moves it each frame until Done is
 * set again.
 */
using UnityEngine;

[System.Serializable]
public class StoreScript : MonoBehaviour
{
	public StoreManagerScript StoreManager;

	public GameObject Panel;
	public GameObject Itemname;
	public GameObject oo;
	public bool SlideIn;
	public bool Done;
	
	/// <summary>
	/// Done starts true so Update leaves the object still until Slide is called.
	/// </summary>
	public StoreScript () {
		Done = true;
	}
	
	public virtual void  Start () {
		Debug.Log ("H: StoreScript Start()");
	}
	
	public virtual void  Update () {
		if (!Done) {
			if (SlideIn==true) {
				// Eases x toward 0 by a fraction deltaTime*3 of the remaining gap, about 5% per
				// frame at 60 fps, so the motion slows near the end.
				transform.position = new Vector3(Mathf.Lerp(transform.position.x, 0, Time.deltaTime * 3),transform.position.y,transform.position.z);
				if (transform.position.x<0.01f) {
					if (TSGame.IsFreeVersion()) {
						AdBinding.createAdBanner(true);
						
					}
					
					transform.position = new Vector3(0,transform.position.y,transform.position.z);
					Done = true;
				}
			} else {
				if (transform.position.x>1.5f) {
					if (TSGame.IsFreeVersion()) {
						AdBinding.destroyAdBanner();
						AdBinding.createAdBanner(false);
					}
					
					
					this.gameObject.SetActive(false);
					
					
					Done = true;
				}
				else {
					// The step grows with x: at x = 0.5 and deltaTime 0.02 it moves 0.12, so the
					// exit speeds up until x passes 1.5.
					transform.position = new Vector3(transform.position.x + (Time.deltaTime + transform.position.x/5),transform.position.y,transform.position.z);
				}
			}
		}
	}
	
	public virtual void  Slide () {
		Done = false;
		SlideIn = true;
		transform.position = new Vector3(1.5f,transform.position.y,transform.position.z);
		Panel.SetActive(true);
		StoreManager.UpdateButtons();
		StoreManager.UpdateText();
		
		if (TSGame.IsFreeVersion())
			AdBinding.destroyAdBanner();
	}
	
	public virtual void  Main () {
	}
}
