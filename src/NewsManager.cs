/*
 * Survives scene loads and shows the first news message from TextData in a news window found by
 * name, then slides the window in. ShowNews finds the window object and its two components on
 * demand and caches them for later calls.
 */
using System;
using UnityEngine;

[Serializable]
public class NewsManager : MonoBehaviour
{
	GameObject m_NewsWindowGO;
	TextDataScript TextData;
	SlideInScript m_NewsWindowSlide;
	NewsWindow m_NewsWindow;

	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
		TextData = (TextDataScript) GameObject.Find("TextData").GetComponent(typeof(TextDataScript));
	}

	public virtual void Init()
	{
		// Only fills the component caches if the window object was already found; before the first
		// ShowNews call it does nothing.
		if (m_NewsWindowGO)
		{
			m_NewsWindowSlide = (SlideInScript) m_NewsWindowGO.GetComponent(typeof(SlideInScript));
			m_NewsWindow = (NewsWindow) m_NewsWindowGO.GetComponent(typeof(NewsWindow));
		}
	}

	public virtual void ShowNews()
	{
		if (m_NewsWindowGO == null)
		{
			m_NewsWindowGO = GameObject.Find("NewsWindow");
		}
		if (m_NewsWindowSlide == null)
		{
			m_NewsWindowSlide = (SlideInScript) m_NewsWindowGO.GetComponent(typeof(SlideInScript));
		}
		if (m_NewsWindow == null)
		{
			m_NewsWindow = (NewsWindow) m_NewsWindowGO.GetComponent(typeof(NewsWindow));
		}
		// Only entry 0 of NewsMessages is shown, so that array must not be empty.
		m_NewsWindow.SetMessage(TextData.NewsMessages[0].Title, TextData.NewsMessages[0].Message);
		m_NewsWindowSlide.SlideIn();
	}
}
