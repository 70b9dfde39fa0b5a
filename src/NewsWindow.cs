/*
 * Writes a title and message into two labels, skipping any label that is not assigned.
 */
using System;
using UnityEngine;

[Serializable]
public class NewsWindow : MonoBehaviour
{
	public UILabel m_Title;
	public UILabel m_TextMessage;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void SetMessage(string Title, string Message)
	{
		if (m_Title)
		{
			m_Title.text = Title;
		}
		if (m_TextMessage)
		{
			m_TextMessage.text = Message;
		}
	}
}
