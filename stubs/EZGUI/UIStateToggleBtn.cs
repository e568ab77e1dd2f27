// Stand-in for EZ GUI's UIStateToggleBtn (subclassed by MyPackUIStateToggleBtn, which hides Start
// and Update, so nothing here runs in them): StateNum, SetState, SetToggleState, ToggleState.
public class UIStateToggleBtn : UIControlBase
{
    int state;

    public int StateNum
    {
        get { return state; }
    }

    // Only shows the state: the game calls it inside the toggle's own handler
    // (UILogin.ShowOrHidePassword), so it does not call the handler.
    public void SetState(int s)
    {
        state = s;
    }

    // Sets the state as a toggle would and calls the value-changed handler, even when the state
    // stays the same (UIGameSupport counts one change per call; UIHouse's close button runs the
    // task toggle's handler through SetToggleState(0)).
    public void SetToggleState(int s)
    {
        state = s;
        ValueChanged();
    }

    public void ToggleState()
    {
        SetToggleState(state == 0 ? 1 : 0);
    }

    protected override void OnTap()
    {
        ToggleState();
    }
}
