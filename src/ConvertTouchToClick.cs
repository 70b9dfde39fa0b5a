using UnityEngine;

[System.Serializable]
public class ConvertTouchToClick : MonoBehaviour {

	/// <summary>
	/// Only touches that begin this frame are turned into OnMouseDown on the first collider hit by
	/// a ray from this camera.
	/// </summary>
	public virtual void Update () {
	  RaycastHit hit = default(RaycastHit);
	  for (int i = 0; i < Input.touchCount; i++) {
	    // If it's not the touch started, then we don't need to call OnMouseDown.
	    if (Input.GetTouch(i).phase == TouchPhase.Began) {
		      Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(i).position);
		      if (Physics.Raycast(ray, out hit)) {
			        // SendMessage requires a receiver by default, so the hit object needs an
			        // OnMouseDown method.
			        hit.transform.gameObject.SendMessage("OnMouseDown");
			      }
		    }
	  }
	}

	public virtual void Main () {

	}
}
