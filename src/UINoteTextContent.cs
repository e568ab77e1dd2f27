/*
 * Displays a text note passed to Show and records in a static flag whether a note has been shown
 * since the last Awake.
 */
using UnityEngine;

public class UINoteTextContent : BaseUIContent
{
     private static bool hasOpened = false;
  
    public static bool HasOpened{
        get{
            return hasOpened;
        }
    }
    public SpriteText NoteText;
    public UIScrollList ScrollerList;
    private string note = " ";
	protected override void Awake ()
	{
		base.Awake ();
		hasOpened = false;
	}
    /// <summary>
    /// A non-null mood must be a string: it replaces the note, enables the text and, when
    /// ScrollerList is set, adds the text's parent container to it. A null mood leaves the previous
    /// text. HasOpened becomes true only after base.Show.
    /// </summary>
    public override void Show(object mood)
    {
        if (mood != null)
        {
            note = (string)mood;
            NoteText.Text = note;
            HelperTool.EnableGameObjWithChild(NoteText.gameObject, true);

            if (ScrollerList != null)
            {
                ScrollerList.AddItem(NoteText.transform.parent.GetComponent<UIListItemContainer>());
            }
        }
        base.Show(mood);
        
        hasOpened = true;
    }

    /// <summary>
    /// Empties ScrollerList before hiding, so the next Show starts from an empty list.
    /// </summary>
    public override void Hide(object mood)
    {
        if (ScrollerList != null)
        {
            ScrollerList.ClearList(false);
        }
        base.Hide(mood);
    }
}
