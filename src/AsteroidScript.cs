using UnityEngine;

[System.Serializable]
public class AsteroidScript : MonoBehaviour {
	
	public GameObject MainCamera;
	// Use this for initialization
	public void Start () 
	{
		// One-off push at spawn: slightly up and strongly along negative z.
		rigidbody.AddForce(0, 130, -5000);
	}
	
	// Update is called once per frame
	public float Spin;
	public void Update () 
	{
		// Angle keeps growing without wrapping; it spins 1000 degrees per second on all axes.
		Spin += Time.deltaTime * 1000;
		transform.eulerAngles = new Vector3(Spin,Spin,Spin);
	}
	
	public void Main ()
	{
		MainCamera = GameObjectCache.Get("Main Camera");
	}
}
