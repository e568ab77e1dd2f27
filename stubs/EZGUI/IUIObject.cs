// Stand-in for EZ GUI's IUIObject: what a value-changed handler receives (the control itself);
// the game reads Data, name, gameObject and transform on it.
using UnityEngine;

public interface IUIObject
{
    object Data { get; }
    string name { get; }
    GameObject gameObject { get; }
    Transform transform { get; }
}
