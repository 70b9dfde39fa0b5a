using UnityEngine;

[System.Serializable]
public class CloudSpawnerBackupScript : MonoBehaviour {
	public GameObject Domo;
	public DomoScript TheDomoScript;
	public GameObject EmptyPlatform;
	public int PlatformsDetected;
	
	public virtual void Start() {
		TheDomoScript = ((DomoScript)(Domo.GetComponent(typeof(DomoScript))));
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if ((other.gameObject.CompareTag("Cloud"))) {
			// Counts Cloud colliders by enter and exit events. A platform that is disabled or
			// released while inside the trigger fires no exit, so the count may stay too high.
			PlatformsDetected = (PlatformsDetected + 1);
		}
	}
	
	public virtual void OnTriggerExit(Collider other) {
		if ((other.gameObject.CompareTag("Cloud"))) {
			PlatformsDetected = (PlatformsDetected - 1);
		}
	}
	
	public virtual void FixedUpdate() {
		if ((!(TheDomoScript.DisablePlatforms))) {
			if ((transform.position.y > 15)) {
				// Runs every physics step while the count is 0. It stops once the new platform raises
				// the count through OnTriggerEnter in the step that follows.
				if ((PlatformsDetected == 0)) {
					ObjectRecycler.GOInstantiate(EmptyPlatform, new Vector3((-3 + (Random.value * 6)), transform.position.y, transform.position.z), transform.rotation);
				}
			}
		}
	}
	
	public virtual void Main() {
		// Start reads Domo, so it must already be assigned before Start runs.
		Domo = GameObjectCache.Get("Domo");
	}
}
