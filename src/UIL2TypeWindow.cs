using System;
using UnityEngine;

/// <summary>
/// 共用的二级窗口: a frame with a title, a row of tabs (UIRadionTypeWindow), and close, back and
/// change buttons, showing one window panel (CurShowWindow) at a time.
/// </summary>
public class UIL2TypeWindow : UIRadionTypeWindow
{
    public enum L2WindowMood
    {
        Normal,
        // opened on its own: the screens' related UI (protect windows) is left as it is
        Independ,
    }

    static UIL2TypeWindow sInstance;

    /// <summary>
    /// Set in Awake; falls back to a lookup of the "UIL2TypeWindow" object. Null without one.
    /// </summary>
    public static UIL2TypeWindow instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("UIL2TypeWindow");
                if (go != null)
                {
                    sInstance = go.GetComponent<UIL2TypeWindow>();
                }
            }
            return sInstance;
        }
    }

    // 窗口框, 标题, 按钮
    public UIPanel L2Window;
    public SpriteText TitleText;
    public UIButton CloseBtn;
    public UIButton BackBtn;
    public UIButton ChangeBtn;

    // 当前显示的窗口面板
    public UIPanel CurShowWindow;
    public L2WindowMood CurMood = L2WindowMood.Normal;
    // the content shown, whose L2_Close/L2_Back/L2_Change the buttons call
    public MyL2BaseContent CurContent;

    // called once when the close button is tapped, then cleared
    public event EZValueChangedDelegate ColseButtonActionDele;

    // 二级窗口打开(true)或关闭(false)时通知的界面
    Action<bool> relateUIOpCloseDele;
    bool isShow;

    public bool IsStart { get; private set; }

    public string Cur_Show_Name
    {
        get { return TitleText.Text; }
        set { TitleText.Text = value; }
    }

    void Awake()
    {
        sInstance = this;
    }

    protected override void Start()
    {
        base.Start();
        HelperTool.SetButtonMethodInScript(CloseBtn, "CloseBtnClick", this);
        HelperTool.SetButtonMethodInScript(BackBtn, "BackBtnClick", this);
        HelperTool.SetButtonMethodInScript(ChangeBtn, "ChangeBtnClick", this);
        ShowHideBackBtn(false);
        ShowHideChangeBtn(false);
        if (!isShow)
        {
            L2Window.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        }
        IsStart = true;
    }

    public void AddL2RelateUIOpCloseDele(Action<bool> dele)
    {
        relateUIOpCloseDele += dele;
    }

    public void L2WindowShow()
    {
        L2Window.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        if (CurShowWindow != null)
        {
            CurShowWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        }
        if (!isShow)
        {
            isShow = true;
            if (CurMood == L2WindowMood.Normal && relateUIOpCloseDele != null)
            {
                relateUIOpCloseDele(true);
            }
        }
    }

    public void L2WindowClose()
    {
        if (!isShow)
        {
            return;
        }
        isShow = false;
        if (CurShowWindow != null)
        {
            CurShowWindow.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        }
        L2Window.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        if (CurMood == L2WindowMood.Normal && relateUIOpCloseDele != null)
        {
            relateUIOpCloseDele(false);
        }
        CurMood = L2WindowMood.Normal;
        CurShowWindow = null;
        CurContent = null;
        // 下一个窗口的页签从未选中开始, 点哪个都会触发
        ClearRBSelection();
    }

    public void ShowHideBackBtn(bool isshow)
    {
        BackBtn.Hide(!isshow);
        BackBtn.controlIsEnabled = isshow;
    }

    public void ShowHideChangeBtn(bool isshow)
    {
        ChangeBtn.Hide(!isshow);
        ChangeBtn.controlIsEnabled = isshow;
    }

    /// <summary>
    /// Shows the tab at index beside the ones SetUpRadioButton set up, with its name and text.
    /// </summary>
    public void ShowExtraRadioButton(int index, string name, string text)
    {
        L2Type_rb[index].Hide(false);
        L2Type_rb[index].name = name;
        L2Type_rb[index].Text = text;
    }

    public void CloseBtnClick(UIButton btn)
    {
        if (ColseButtonActionDele != null)
        {
            EZValueChangedDelegate dele = ColseButtonActionDele;
            ColseButtonActionDele = null;
            dele(btn);
        }
        if (CurContent != null)
        {
            CurContent.L2_Close();
        }
        L2WindowClose();
    }

    public void BackBtnClick(UIButton btn)
    {
        if (CurContent != null)
        {
            CurContent.L2_Back();
        }
    }

    public void ChangeBtnClick(UIButton btn)
    {
        if (CurContent != null)
        {
            CurContent.L2_Change();
        }
    }
}
