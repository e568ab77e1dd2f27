using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 提示框. A note made with new carries one dialog's texts and handlers; the component on the
/// scene's "UINoteWindow" object (instance) shows the queued notes one at a time: confirm runs
/// UINoteWindowComFirmDele and UINoteActionComFirmDele, cancel runs UINoteWindowCancelDele, and
/// either closes the dialog and shows the next note. A note with an added panel (Add_Panel_Name,
/// an object the caller made) stays open until its handlers destroy that panel.
/// </summary>
public class UINoteWindow : MonoBehaviour
{
    public enum UINoteStyle
    {
        One_ComFirm,
        Two_Button,
    }

    public delegate void UINoteDelegate();
    public delegate void UINoteActionDelegate(UINoteWindow note);

    // 一个提示的内容
    public string note1 = string.Empty;
    public string note2 = string.Empty;
    public UINoteStyle uinote_style = UINoteStyle.One_ComFirm;
    public object Data;
    public bool IsDiamondIconShow = true;
    public string Cur_Show_Name = string.Empty;
    public string Add_Panel_Name = string.Empty;
    public UINoteDelegate UINoteWindowComFirmDele;
    public UINoteDelegate UINoteWindowCancelDele;
    public UINoteActionDelegate UINoteActionComFirmDele;
    // award items shown with the note: (item type, number)
    List<KeyValuePair<int, int>> itemList = new List<KeyValuePair<int, int>>();

    // 显示用的对象 (on the instance)
    public UIPanel NotePanel;
    public SpriteText TitleText;
    public SpriteText NoteText1;
    public SpriteText NoteText2;
    public UIButton ComfirmBtn;
    public UIButton CancelBtn;
    public GameObject DiamondIcon;
    // where an added panel is put
    public Transform AddPanelRoot;
    // one icon per award item: state = item type, text = number
    public UIStateToggleBtn[] ItemIcons = new UIStateToggleBtn[0];

    static UINoteWindow sInstance;
    List<UINoteWindow> noteList = new List<UINoteWindow>();
    // notes made with new are not attached to an object, so they are compared as plain references
    UINoteWindow curNote;

    public static UINoteWindow instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("UINoteWindow");
                if (go != null)
                {
                    sInstance = go.GetComponent<UINoteWindow>();
                }
            }
            return sInstance;
        }
    }

    void Awake()
    {
        sInstance = this;
    }

    void Start()
    {
        HelperTool.SetButtonMethodInScript(ComfirmBtn, "ComfirmClick", this);
        HelperTool.SetButtonMethodInScript(CancelBtn, "CancelClick", this);
        if ((object)curNote == null)
        {
            NotePanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        }
    }

    public void AddAnItemToNoteList(int type, int num)
    {
        itemList.Add(new KeyValuePair<int, int>(type, num));
    }

    public void AddOneShowToNoteList(UINoteWindow note)
    {
        noteList.Add(note);
        if ((object)curNote == null)
        {
            ShowNextNote();
        }
    }

    void ShowNextNote()
    {
        if (noteList.Count == 0)
        {
            curNote = null;
            NotePanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
            return;
        }
        curNote = noteList[0];
        noteList.RemoveAt(0);

        NotePanel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        TitleText.Text = curNote.Cur_Show_Name;
        NoteText1.Text = curNote.note1;
        NoteText2.Text = curNote.note2;
        CancelBtn.Hide(curNote.uinote_style != UINoteStyle.Two_Button);
        CancelBtn.controlIsEnabled = curNote.uinote_style == UINoteStyle.Two_Button;
        DiamondIcon.SetActive(curNote.IsDiamondIconShow);
        for (int i = 0; i < ItemIcons.Length; i++)
        {
            bool hasitem = i < curNote.itemList.Count;
            ItemIcons[i].Hide(!hasitem);
            if (hasitem)
            {
                ItemIcons[i].SetState(curNote.itemList[i].Key);
                ItemIcons[i].Text = curNote.itemList[i].Value.ToString();
            }
        }
        if (curNote.Add_Panel_Name != string.Empty)
        {
            GameObject.Find(curNote.Add_Panel_Name).transform.parent = AddPanelRoot;
        }
    }

    public void ComfirmClick(UIButton btn)
    {
        UINoteWindow note = curNote;
        if ((object)note == null)
        {
            return;
        }
        if (note.UINoteWindowComFirmDele != null)
        {
            note.UINoteWindowComFirmDele();
        }
        if (note.UINoteActionComFirmDele != null)
        {
            note.UINoteActionComFirmDele(note);
        }
        CloseNote(note);
    }

    public void CancelClick(UIButton btn)
    {
        UINoteWindow note = curNote;
        if ((object)note == null)
        {
            return;
        }
        if (note.UINoteWindowCancelDele != null)
        {
            note.UINoteWindowCancelDele();
        }
        CloseNote(note);
    }

    // A note with an added panel waits in Update for the panel to go.
    void CloseNote(UINoteWindow note)
    {
        if (note.Add_Panel_Name == string.Empty)
        {
            ShowNextNote();
        }
    }

    void Update()
    {
        if ((object)curNote != null && curNote.Add_Panel_Name != string.Empty && GameObject.Find(curNote.Add_Panel_Name) == null)
        {
            ShowNextNote();
        }
    }
}
