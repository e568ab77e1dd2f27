// Stand-in for EZ GUI's UIListItemContainer: a UIScrollList item holding Data and Text; Index is
// its place in its list.
using UnityEngine;

public class UIListItemContainer : MonoBehaviour, IUIListObject
{
    public object Data { get; set; }

    public string Text { get; set; } = "";

    public int Index { get; internal set; }
}
