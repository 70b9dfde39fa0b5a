// Stands in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture): they only hold the colour, text and sprite name the scripts set.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	Color mColor = Color.white;
	public Color color { get { return mColor; } set { mColor = value; } }
}

public class UILabel : UIWidget
{
	string mText = "";
	public string text { get { return mText; } set { mText = value; } }
}

public class UISprite : UIWidget
{
	string mSpriteName;
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public class UITexture : UIWidget
{
}
