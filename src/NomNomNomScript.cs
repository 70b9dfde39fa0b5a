/*
 * Spawns a burst of three Nom objects once other code sets SpawnNoms. They come left, top and
 * right at about 0, 0.333 and 0.667 seconds, each parented to this object. The state then resets
 * for the next burst.
 */
using UnityEngine;

public class NomNomNomScript : MonoBehaviour
{
	public DomoScript TheDomoScript;
	public GameObject NewNom;
	public bool SpawnNoms;
	public GameObject Nom;
	public int Spawned;
	public float Timer;
	
	/// <summary>
	/// Clearing the state here keeps a recycled instance from resuming a half-finished burst.
	/// </summary>
	virtual public void OnEnable()
	{
		Timer = 0;
		SpawnNoms = false;
		Spawned = 0;
	}
	
	virtual public void  Update()
	{				
		if (this.SpawnNoms == true)
		{
			this.Timer += Time.deltaTime;
			
			// Timer has already grown by deltaTime, so this passes on the first frame. The left
			// Nom is tilted 45 degrees.
			if (this.Timer > 0 && this.Spawned == 0)
			{
				this.NewNom = ObjectRecycler.Fetch(this.Nom, new Vector3(this.transform.position.x - 0.5f, this.transform.position.y, this.transform.position.z), Quaternion.identity);
				var angles = this.NewNom.transform.localEulerAngles;
				angles.z = 45;
				this.NewNom.transform.localEulerAngles = angles;
				this.NewNom.transform.parent = this.transform;
				this.Spawned++;
			}
			
			// Each check reads the Spawned value from the check before it, so a single frame
			// longer than 0.667 seconds spawns all three Noms at once.
			if (this.Timer > 0.333f && this.Spawned == 1)
			{
				this.NewNom = ObjectRecycler.Fetch(this.Nom, new Vector3(this.transform.position.x, this.transform.position.y + 0.5f, this.transform.position.z), Quaternion.identity);
				this.NewNom.transform.parent = this.transform;
				this.Spawned++;
			}
			
			if (this.Timer > 0.667f && this.Spawned == 2)
			{
				this.NewNom = ObjectRecycler.Fetch(this.Nom, new Vector3(this.transform.position.x + 0.5f, this.transform.position.y, this.transform.position.z), Quaternion.identity);							
				var angles = this.NewNom.transform.localEulerAngles;
				angles.z = -45;
				this.NewNom.transform.localEulerAngles = angles;
				this.NewNom.transform.parent = this.transform;
				this.Spawned++;
				// The burst ends here, and the next one needs SpawnNoms set to true again.
				this.SpawnNoms = false;
				this.Spawned = 0;
				this.Timer = 0;
			}
		}				
	}
}
