// Stand-in for one transition of an EZ GUI panel: whether it shows or hides the panel, and its
// animParams (a move to animParams[i].vec, for the two STM_ modes).
public class UIPanelTransition
{
    public UIPanelTransitionParams[] animParams;
    internal bool shows;
}
