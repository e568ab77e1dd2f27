using UnityEngine;

/// <summary>
/// 列表中的一行: a row component that shows one record of type T (records may be structs).
/// index is the row's place in its list, counted from 0.
/// </summary>
public class BaseMyListDateItem<T> : MonoBehaviour
{
    public int index;

    public virtual void ShowInfo(T info)
    {
    }
}
