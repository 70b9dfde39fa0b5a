using System;

/// <summary>
/// One row of the news table (TextDataScript.NewsMessages, filled by TextDataScript.NewsData).
/// </summary>
[Serializable]
public class NewsMessage
{
	public string MessageID;
	public string Title;
	public string Message;
	public string Action;
	public int GemReward;
	public int Frequency;
	public int Priority;
}
