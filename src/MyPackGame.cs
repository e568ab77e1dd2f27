/*
 * Thin subclasses of UI and sprite components. The text and progress-bar ones add mText and
 * mValue, which read and write the inherited Text and Value properties directly.
 */
using UnityEngine;

public class MyPackSprite : SimpleSprite {
	
}

public class MyPackSpriteText : SpriteText {
    public string mText
    {
        set { Text = value; }
        get { return Text;}
    }
}

public class MyPackUIButton : UIButton
{

}

public class MyPackUIPanel : UIPanel
{

}

public class MyPackUIProcessBar : UIProgressBar
{
    public float mValue
    {
        set { Value = value; }
        get { return Value; }
    }
}

public class MyPackUIStateToggleBtn : UIStateToggleBtn {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
