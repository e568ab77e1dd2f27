// Stand-in for EZ GUI's UIPanelManager; the game only uses it as the holder of SHOW_MODE, the
// transitions it passes to UIPanel.StartTransition. Each mode is the index of its transition in
// UIPanelBase.Transitions.list: STM_BRING_FORWARD is list[0] and STM_BRING_BACK list[1], as
// UIHouse reads them.
public static class UIPanelManager
{
    public enum SHOW_MODE
    {
        STM_BRING_FORWARD,
        STM_BRING_BACK,
        ACTIVE,
        INACTIVE,
        App_show,
        Left_Hide,
        Right_Hide,
        BringInForward,
        BringInBack,
        SHOW_TOP,
        DISAPPEARD_TOP,
        SHOWUP_ALPHA,
        DISAPPEAR_ALPHA,
        FLY_IN_LEFT_TO_RIGHT,
        FLY_OUT_RIGHT_TO_LEFT
    }
}
