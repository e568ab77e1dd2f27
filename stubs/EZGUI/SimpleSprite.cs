// Stand-in for EZ GUI's SimpleSprite (subclassed by MyPackSprite): a plain sprite with the shared
// sprite members.
public class SimpleSprite : UISpriteBase
{
}
