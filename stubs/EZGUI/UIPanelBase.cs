// Stand-in for EZ GUI's panel base (type of UIBase.Panel.uiPanelBase): StartTransition(mode) runs
// that mode's transition at once, showing or hiding the panel's object, and Transitions lists the
// transitions. The modes pair up as the game uses them, the first showing and the second hiding:
// ACTIVE/INACTIVE, App_show/Left_Hide (and Right_Hide), BringInForward/BringInBack,
// SHOW_TOP/DISAPPEARD_TOP, SHOWUP_ALPHA/DISAPPEAR_ALPHA, FLY_IN_LEFT_TO_RIGHT/FLY_OUT_RIGHT_TO_LEFT,
// STM_BRING_FORWARD/STM_BRING_BACK; the two STM_ modes also move the panel to their vec. A hidden
// panel stays active unless its deactivateAllOnDismiss is on (off by default).
using System;
using UnityEngine;

public class UIPanelBase : MonoBehaviour
{
    UIPanelTransitions transitions;
    bool hidden;
    public bool deactivateAllOnDismiss;

    public UIPanelTransitions Transitions
    {
        get
        {
            if (transitions == null)
            {
                UIPanelManager.SHOW_MODE[] modes = Enum.GetValues<UIPanelManager.SHOW_MODE>();
                transitions = new UIPanelTransitions { list = new UIPanelTransition[modes.Length] };
                foreach (UIPanelManager.SHOW_MODE m in modes)
                {
                    UIPanelTransition t = new UIPanelTransition { animParams = new UIPanelTransitionParams[0], shows = Shows(m) };
                    if (m == UIPanelManager.SHOW_MODE.STM_BRING_FORWARD || m == UIPanelManager.SHOW_MODE.STM_BRING_BACK)
                        t.animParams = new UIPanelTransitionParams[] { new UIPanelTransitionParams { vec = transform.localPosition } };
                    transitions.list[(int)m] = t;
                }
            }
            return transitions;
        }
    }

    public void StartTransition(UIPanelManager.SHOW_MODE mode)
    {
        UIPanelTransition t = Transitions.list[(int)mode];
        foreach (UIPanelTransitionParams p in t.animParams)
            transform.localPosition = p.vec;
        hidden = !t.shows;
        if (t.shows || deactivateAllOnDismiss)
            gameObject.SetActive(t.shows);
    }

    // 最后一次过渡是否把面板隐藏了
    public bool IsHidden()
    {
        return hidden;
    }

    static bool Shows(UIPanelManager.SHOW_MODE mode)
    {
        switch (mode)
        {
            case UIPanelManager.SHOW_MODE.ACTIVE:
            case UIPanelManager.SHOW_MODE.App_show:
            case UIPanelManager.SHOW_MODE.BringInForward:
            case UIPanelManager.SHOW_MODE.SHOW_TOP:
            case UIPanelManager.SHOW_MODE.SHOWUP_ALPHA:
            case UIPanelManager.SHOW_MODE.FLY_IN_LEFT_TO_RIGHT:
            case UIPanelManager.SHOW_MODE.STM_BRING_FORWARD:
                return true;
            default:
                return false;
        }
    }
}
