/*
 * Tilts a costume-change effect -90 degrees about x at start, then fades its material alpha down
 * from 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class CostumeChangeEffect : UnityEngine.MonoBehaviour
{
	public float Alpha;


public CostumeChangeEffect()
{
	this.Alpha = 0.5f;
}


public virtual void Start()
{
	this.transform.eulerAngles = new UnityEngine.Vector3(-90, 0, 0);
}


public virtual void Update()
{
	UnityEngine.Color color = this.renderer.material.color;
	color.a = this.Alpha;
	this.renderer.material.color = color;
	// Alpha is applied before it is reduced, so the first frame shows 0.5, and it reaches zero
	// after about one second.
	this.Alpha -= UnityEngine.Time.deltaTime * 0.5f;
}


public virtual void Main()
{
}

}
