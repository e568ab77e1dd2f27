// Stand-in for EZ GUI's IUIListObject: an item of a UIScrollList (GetItem's result); the game
// also reads its Text.
public interface IUIListObject : IUIObject
{
    string Text { get; }
}
