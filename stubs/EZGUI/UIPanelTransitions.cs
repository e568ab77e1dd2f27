// Stand-in for the transition list of an EZ GUI panel (UIPanelBase.Transitions): list holds one
// transition per UIPanelManager.SHOW_MODE, at the mode's index.
public class UIPanelTransitions
{
    public UIPanelTransition[] list;
}
