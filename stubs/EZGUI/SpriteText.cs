// Stand-in for EZ GUI's SpriteText (subclassed by MyPackSpriteText): a text label with Text/text,
// Password/password, Color, Hide, alignment and Anchor. Nothing is drawn.
public class SpriteText : UISpriteBase
{
    public enum Alignment_Type
    {
        Left
    }

    public enum Anchor_Pos
    {
        Middle_Left
    }

    public string text = "";
    public bool password;
    public Alignment_Type alignment;

    public string Text
    {
        get { return text; }
        set { text = value; }
    }

    // Masks the text when shown; Text still holds the real text.
    public bool Password
    {
        get { return password; }
        set { password = value; }
    }

    public Anchor_Pos Anchor { get; set; }
}
