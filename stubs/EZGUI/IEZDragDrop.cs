// Stand-in for EZ GUI's IEZDragDrop: the game casts a toggle button to it to read its Data.
public interface IEZDragDrop
{
    object Data { get; }
}
