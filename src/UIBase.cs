using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面基类: Start 时调用 Init; 按名字查找面板、列表和按钮, 把按钮的点击接到本脚本的方法上.
/// </summary>
public abstract class UIBase : MonoBehaviour
{
    /// <summary>
    /// 一个面板: 场景中的对象与它的 UIPanel.
    /// </summary>
    public class Panel
    {
        public GameObject gameObject;
        public Transform transform;
        public UIPanel uiPanelBase;

        public Panel(GameObject go)
        {
            gameObject = go;
            transform = go.transform;
            uiPanelBase = go.GetComponent<UIPanel>();
        }
    }

    // 已找到的面板, 按名字
    Dictionary<string, Panel> panels = new Dictionary<string, Panel>();

    protected virtual void Start()
    {
        Init();
    }

    // 子类在这里查找界面对象、接按钮
    public virtual void Init()
    {
    }

    /// <summary>
    /// Finds the panel object by name once and keeps it, so a panel that a transition has hidden
    /// is still found later. Null when there is no such object.
    /// </summary>
    public Panel FindPanel(string name)
    {
        Panel panel;
        if (!panels.TryGetValue(name, out panel))
        {
            GameObject go = GameObject.Find(name);
            if (go == null)
            {
                return null;
            }
            panel = new Panel(go);
            panels[name] = panel;
        }
        return panel;
    }

    public UIScrollList FindScrollList(string panel, string list)
    {
        return HelperTool.FindChildGameObject(FindPanel(panel).gameObject, list).GetComponent<UIScrollList>();
    }

    public UIStateToggleBtn FindStateToggleBtn(string name)
    {
        return GameObject.Find(name).GetComponent<UIStateToggleBtn>();
    }

    // 面板里名为 button 的按钮点击时调用本脚本的 method
    public void SetButtonMedthod(string panel, string button, string method)
    {
        SetButtonMedthod(FindPanel(panel).gameObject, button, method);
    }

    public void SetButtonMedthod(GameObject panel, string button, string method)
    {
        HelperTool.SetButtonMethodInScript(HelperTool.FindChildGameObject(panel, button).GetComponent<UIButton>(), method, this);
    }

    // 场景中名为 button 的按钮点击时调用本脚本的 method
    public void SetButtonMethodInCurScript(string button, string method)
    {
        HelperTool.SetButtonMethodInScript(button, method, this);
    }

    public void SetButtonText(string button, string text)
    {
        HelperTool.SetButtonText(button, text);
    }

    /// <summary>
    /// Shows or hides the "connecting" wait window and, with it, the protect window that blocks
    /// input behind it.
    /// </summary>
    public void OPCloseConectingWaiting(bool isshow, bool isneedprotect)
    {
        Panel waiting = FindPanel("WaitConectingWindow");
        if (waiting != null)
        {
            waiting.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.FLY_IN_LEFT_TO_RIGHT : UIPanelManager.SHOW_MODE.FLY_OUT_RIGHT_TO_LEFT);
        }
        Panel protect = FindPanel("ConnectProtect Window");
        if (protect != null)
        {
            protect.uiPanelBase.StartTransition(isneedprotect ? UIPanelManager.SHOW_MODE.FLY_IN_LEFT_TO_RIGHT : UIPanelManager.SHOW_MODE.FLY_OUT_RIGHT_TO_LEFT);
        }
    }

    public void OPCloseConectingWaiting()
    {
        OPCloseConectingWaiting(false, false);
    }
}
