/*
 * Holds the level and retry button anchors. SetAnchor turns both UIAnchor components on or off
 * together from one flag.
 */
using System;

[Serializable]
public class ResultsButtonsControl : UnityEngine.MonoBehaviour
{
	public UIAnchor level_anchor;

	public UIAnchor retry_anchor;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void SetAnchor(bool flag)
	{
		this.level_anchor.enabled = flag;
		this.retry_anchor.enabled = flag;
	}

	public virtual void Main()
	{
	}
}
