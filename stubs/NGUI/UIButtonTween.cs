// Stands in for NGUI's UIButtonTween: a click on its object plays it; playing shows, hides or flips the target as the finished tween would leave it.
using UnityEngine;

namespace AnimationOrTween
{
	public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
}

public class UIButtonTween : MonoBehaviour
{
	public GameObject tweenTarget;
	public AnimationOrTween.Direction playDirection = AnimationOrTween.Direction.Forward;

	void OnClick()
	{
		if (enabled) Play(true);
	}

	public void Play(bool forward)
	{
		GameObject go = tweenTarget == null ? gameObject : tweenTarget;
		if (playDirection == AnimationOrTween.Direction.Toggle) NGUITools.SetActive(go, !go.activeSelf);
		else NGUITools.SetActive(go, forward == (playDirection == AnimationOrTween.Direction.Forward));
	}
}
