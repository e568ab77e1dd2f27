// Stand-in for EZ GUI's UIPanel (subclassed by MyPackUIPanel); all it does is in UIPanelBase.
public class UIPanel : UIPanelBase
{
}
