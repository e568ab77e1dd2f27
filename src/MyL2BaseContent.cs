using UnityEngine;

/// <summary>
/// 二级窗口内容: shown inside the shared L2 window (UIL2TypeWindow), which gives it a title, tabs
/// and close, back and change buttons. The window's buttons call L2_Close, L2_Back and L2_Change.
/// </summary>
public class MyL2BaseContent : BaseUIContent
{
    // 窗口标题; empty leaves the title that L2_SetupPre set
    public string CurShowName = string.Empty;

    public override void Show(object mood)
    {
        base.Show(mood);
        L2_Setting();
    }

    /// <summary>
    /// Puts this content into the L2 window and opens it.
    /// </summary>
    protected void L2_Setting()
    {
        UIL2TypeWindow window = UIL2TypeWindow.instance;
        window.CurContent = this;
        window.CurShowWindow = GetComponent<UIPanel>();
        window.ShowHideBackBtn(false);
        window.ShowHideChangeBtn(false);
        L2_SetupPre();
        if (CurShowName != string.Empty)
        {
            window.Cur_Show_Name = CurShowName;
        }
        window.L2WindowShow();
    }

    // 设置标题和标签页; by default a window with no tabs
    protected virtual void L2_SetupPre()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = CurShowName;
        UIL2TypeWindow.instance.SetUpRadioButton();
    }

    // 关闭按钮: 关闭二级窗口和本界面
    public virtual void L2_Close()
    {
        UIL2TypeWindow.instance.L2WindowClose();
        Hide(null);
    }

    // 返回按钮
    public virtual void L2_Back()
    {
        UIL2TypeWindow.instance.ShowHideBackBtn(false);
    }

    // 修改按钮: 进入修改页, 可以返回
    public virtual void L2_Change()
    {
        UIL2TypeWindow.instance.ShowHideChangeBtn(false);
        UIL2TypeWindow.instance.ShowHideBackBtn(true);
    }
}
