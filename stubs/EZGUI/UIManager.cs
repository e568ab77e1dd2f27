// Stand-in for EZ GUI's UIManager; the game only asks UIManager.instance.DidAnyPointerHitUI().
public class UIManager
{
    static readonly UIManager manager = new UIManager();

    public static UIManager instance
    {
        get { return manager; }
    }

    // The engine stand-in has no pointer input, so no pointer is ever over a widget.
    public bool DidAnyPointerHitUI()
    {
        return false;
    }
}
