/*
 * Moves a diamond after it is enabled. It eases up to ten units above its spawn height or, if
 * Domo's SpaceSuitTimer was positive at that moment, toward one unit above Domo, spinning all the
 * while. SpawnChildren swaps it for eight small diamonds.
 */
using System;
using UnityEngine;

[Serializable]
public class DiamondScript : MonoBehaviour
{
	public GameObject Domo;
	public DomoScript TheDomoScript;
	public GameObject SmallDiamond;
	public SphereCollider MyCollider;
	public bool FollowDomo;
	public int StartPosition;
	public float Smooth;
	private float Velocity;
	private float Spin;
	public DiamondScript()
	{
		this.Smooth = 1f;
		this.Spin = 90f;
	}

	public virtual void OnEnable()
	{
		this.Domo = GameObjectCache.Get("Domo");
		this.TheDomoScript = (DomoScript)this.Domo.GetComponent(typeof(DomoScript));
		// The start height is truncated to an int, so a diamond enabled at y 5.7 rises toward 15
		// and turns its collider on above 7.
		this.StartPosition = (int)this.transform.position.y;
		this.FollowDomo = false;
		if (this.TheDomoScript.SpaceSuitTimer > 0)
		{
			this.FollowDomo = true;
		}
		this.MyCollider.enabled = false;
	}

	public virtual void Update()
	{
		this.Spin += Time.deltaTime * 10;
		if (this.transform.position.y > this.StartPosition + 2)
		{
			this.MyCollider.enabled = true;
		}
		this.transform.eulerAngles = new Vector3(270, this.Spin, 0);
		// This unbraced if takes only the inner if as its body. The rise toward StartPosition + 10
		// therefore happens only outside follow mode, and it stops adjusting once y is no longer
		// below that height.
		if (this.FollowDomo == false)
        if (this.transform.position.y < this.StartPosition + 10)
        {
            float y = Mathf.SmoothDamp(this.transform.position.y, this.StartPosition + 10, ref this.Velocity, this.Smooth);
            Vector3 v = this.transform.position;
            v.y = y;
            this.transform.position = v;
        }
		if (this.FollowDomo == true)
		{
			// Follow mode smooths over Smooth * 0.2, which is 0.2 by default, so it tracks Domo
			// faster than the rise.
			float y = Mathf.SmoothDamp(this.transform.position.y, this.Domo.transform.position.y + 1, ref this.Velocity, this.Smooth * 0.2f);
			Vector3 v = this.transform.position;
			v.y = y;
			this.transform.position = v;
		}
	}

	public virtual void SpawnChildren()
	{
		int i = 1;
		for (; i < 9; i++)
		{
            GameObject smallDiamond = ObjectRecycler.Fetch(this.SmallDiamond, this.transform.position, Quaternion.identity);
			SmallDiamondScript smallDiamondScript = (SmallDiamondScript)smallDiamond.GetComponent(typeof(SmallDiamondScript));
			// IDs run from 1 to 8, one per small diamond, before this diamond is passed to
			// ObjectRecycler.Release.
			smallDiamondScript.ID = i;
		}
		ObjectRecycler.Release(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
