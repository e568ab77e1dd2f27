// Stand-in for EZ GUI's UIButton (subclassed by MyPackUIButton): a control whose Tap() calls
// methodToInvoke on scriptWithMethodToInvoke.
public class UIButton : UIControlBase
{
}
