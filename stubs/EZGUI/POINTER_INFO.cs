// Stand-in for EZ GUI's POINTER_INFO; the game only names INPUT_EVENT.TAP (UIButton.whenToInvoke).
public struct POINTER_INFO
{
    public enum INPUT_EVENT
    {
        TAP
    }
}
