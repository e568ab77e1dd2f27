/*
 * Shows a multi-line text note as one scroll-list row per line. Each row is cloned from a template
 * loaded by path, left-aligned and filled with its line. It then registers this panel with
 * UIL2TypeWindow and opens that window.
 */
using System.Collections.Generic;
using UnityEngine;


public class UIL2Broad : BaseUIContent
{
    public UIScrollList NoteScroller;
    public string CurShowName = string.Empty;
    public override void Show(object mood)
    {
        // Without the shared window nothing happens, not even the base show.
        if (UIL2TypeWindow.instance == null)
            return;
        base.Show(mood);
        // A non-string mood becomes null here.
        string note = mood as string;
        // true destroys the old rows, so they do not pile up.
        NoteScroller.ClearList(true);
        GameObject mPrefag =  HelperTool.NewGameObject("New Prefab/MainHouseUI/SettingDetailText");

        List<string> notelist = HelperTool.StringSplitReturnList(note, '\n');

        foreach (string str in notelist)
        {
            GameObject go = Instantiate(mPrefag) as GameObject;
            go.transform.FindChild("SettingText1").GetComponent<SpriteText>().alignment = SpriteText.Alignment_Type.Left;
            go.transform.FindChild("SettingText1").GetComponent<SpriteText>().Text = str;
            NoteScroller.AddItem(go.GetComponent<UIListItemContainer>());
        }
        // The template itself is no row.
        Destroy(mPrefag);
        L2_Setting();
    }
    /// <summary>
    /// Makes UIL2TypeWindow treat this panel as its current content, using CurShowName, with the
    /// back button hidden; subclasses may override it.
    /// </summary>
    protected virtual void L2_Setting()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = CurShowName;
        UIL2TypeWindow.instance.CurShowWindow = GetComponent<UIPanel>();
        UIL2TypeWindow.instance.SetUpRadioButton();
        UIL2TypeWindow.instance.ShowHideBackBtn(false);
        UIL2TypeWindow.instance.L2WindowShow();
    }
}
