// Stand-in for EZ GUI's UITextField: a control whose Text is what was typed, shown by its
// spriteText. There is no keyboard: tests write Text.
public class UITextField : UIControlBase
{
}
