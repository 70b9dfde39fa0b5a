/*
 * A coin cluster reused through ObjectRecycler. Each activation shrinks it to three quarters of
 * its authored scale and records its child count as Reward, and once its child count is at or
 * below the number recorded in Awake it is swapped for a Diamond. Of two overlapping groups, the
 * one further right is released.
 */
using UnityEngine;

[System.Serializable]
public class CoinGroupScript : MonoBehaviour
{
    public GameObject Domo;
    public DomoScript TheDomoScript;
    public GameObject Value;
    public ValueScript TheValueScript;
    public GameObject Platform;
    public GameObject Level02_Platform;
    public GameObject Level03_Platform;
    public GameObject BigParticleEffect;
    public GameObject Diamond;
    public int Reward;
    public Vector3 originalScale;
    public int originalCount;
	
    public virtual void Awake() //Called upon initialization
    {
        // Recorded once, so the 0.75 shrink in OnEnable is always taken from the authored scale
        // and does not compound across reuses.
        originalScale = this.transform.localScale;
        originalCount = this.transform.childCount;
    }
	
    public virtual void OnEnable()
    {
        Domo = GameObjectCache.Get("Domo");
        Value = GameObjectCache.Get("Value");
        this.transform.localScale = this.transform.localScale.With(x: originalScale.x*0.75f);
        this.transform.localScale = this.transform.localScale.With(y: originalScale.y*0.75f);
        this.transform.localScale = this.transform.localScale.With(z: originalScale.z*0.75f);
        TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
        TheValueScript = (ValueScript)Value.GetComponent(typeof(ValueScript));
        Reward = this.transform.childCount;
    }
	
    public virtual void Update()
    {
        if (this.transform.childCount <= originalCount)
        {
            ObjectRecycler.Fetch(Diamond, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), Quaternion.identity);
            ObjectRecycler.Release(this.gameObject);
        }
    }

    public virtual void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.CompareTag("CoinGroup"))
        {
            // Equal x releases neither group.
            if (other.gameObject.transform.position.x > this.transform.position.x)
            {
                ObjectRecycler.Release(other.gameObject);
            }
        }
    }
}
