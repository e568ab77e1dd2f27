using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Scrolls a list from top to bottom at a steady rate, then reloads the same items and starts again
/// from the top, forever.
/// </summary>
public class AutoScrooller : MonoBehaviour
{
    public UIScrollList Mover_List;
    private float Extra_Empty=-900;
    private bool IsScroll;
    private bool IsneedDetroy;
    private float wmessagescroll_pos;
    private float delta_pos;
    private GameObject mGo;
    List<UIListItemContainer> ScroList=new List<UIListItemContainer>();
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(IsScroll)
        {
            ScrollerShowMode();
        }
	}

    /// <summary>
    /// speed is the fraction of the list scrolled per second, so 0.1 takes about ten seconds per
    /// pass; the first reload destroys the old items, later ones keep them.
    /// </summary>
    public void SetupScroller(List<UIListItemContainer> list, float speed)
    {
        ScroList.Clear();
        ScroList = new List<UIListItemContainer>(list);
        wmessagescroll_pos = 1f;
        delta_pos = speed;
        IsneedDetroy = true;
        AddSCrollList();
        IsScroll = true;   
    }
    void AddSCrollList()
    {
        Mover_List.ScrollListTo(0);
        Mover_List.ClearList(IsneedDetroy);
        for (int i = 0; i < ScroList.Count; i++ )
        {
            Mover_List.AddItem(ScroList[i]);
        }
        // Starting just above zero keeps the position below the 0.999 reload threshold.
        wmessagescroll_pos = 0.01f;
        IsneedDetroy = false;
    }
    void ScrollerShowMode()
    {
        // At the bottom the list is rebuilt and scrolled back to 0 instead of stopping.
        if(wmessagescroll_pos>0.999f)
        {
            AddSCrollList();
           return;
        }
        if (Mover_List.Count > 0)
        {         
            wmessagescroll_pos += delta_pos * Time.deltaTime;
            Mover_List.ScrollListTo(wmessagescroll_pos);
        }
    }
}
