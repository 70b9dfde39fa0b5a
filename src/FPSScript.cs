/*
 * While show is set, writes the frame rate as 1 / deltaTime with one decimal into the UILabel, or
 * 0 when time scale is zero; otherwise it blanks the label.
 */
using System;
using UnityEngine;

[Serializable]
public class FPSScript : MonoBehaviour
{
	bool show;
	UILabel Label;
	public void Start()
	{
		Label = (UILabel)GetComponent(typeof(UILabel));
		Application.targetFrameRate = 300;
	}

	public void Update()
	{
		if (show)
		{
			if (Time.timeScale != 0)
			{
				float framesPerSecond = 1f / Time.deltaTime;
				Label.text = framesPerSecond.ToString("f1");
			}
			else
			{
				Label.text = "0";
			}
		}
		else
		{
			Label.text = string.Empty;
		}
	}

	public void Main()
	{
	}
}
