/*
 * Panel that lists the servers parsed from the string passed to Show, one UIServerChoiceItem row
 * each, and records the player's pick. Show makes sure a default choice exists before building
 * rows. SelectServer stores the pick, refreshes every row and passes the item to the login screen.
 * Rows are removed and destroyed only by Hide.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIChooseServer :MyL2BaseContent
{
    static UIChooseServer sInstance;
    public UIScrollList NoteScroller;
    public MyPrefabObj ItemPrefab;
    List<UIServerChoiceItem> serveruilist = new List<UIServerChoiceItem>();
    public static UIChooseServer instance
    {
        get
        {
            // Falls back to a scene search by object name until Start has registered this
            // component.
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("UIChooseServer");
                if (go != null)
                    sInstance = go.GetComponent<UIChooseServer>();
            }
            return sInstance;
        }
    }
    protected override void Start()
    {
        sInstance = this;
        base.Start();
    }
    public override  void Show(object mood)
    {
        L2_Setting();
        // This parses mood once to pick a default, and the next call parses it again for the rows.
        if (ChooseServerItem.CurChooseServerItem == null)
        {
            ChooseServerItem.SetNewerstServer(mood);
        }
        // Only the tracked list is reset here; rows already in NoteScroller stay until Hide clears
        // them.
        serveruilist= new List<UIServerChoiceItem>();
        List<ChooseServerItem> Items= ChooseServerItem.GetChooseServerList(mood);
        foreach(ChooseServerItem it in Items)
        {
            UIServerChoiceItem row = ItemPrefab.InstantiatePrefab().GetComponent<UIServerChoiceItem>();
            row.Show(it);
            NoteScroller.AddItem(row);
            serveruilist.Add(row);
        }
    }
    public override  void Hide(object mood)
    {
        NoteScroller.ClearList(true);
        base.Hide(mood);
    }

    /// <summary>
    /// The choice is stored before rows are refreshed and before the login screen is told.
    /// </summary>
    public void SelectServer(UIServerChoiceItem item)
    {
        NativeDataManager.SetServerChoice(item.Info.Server);
        for(int i=0;i<serveruilist.Count;i++)
        {
            serveruilist[i].Refresh();
        }
        UILogin.instance.SetServerChoice(item.Info);
    }

}
