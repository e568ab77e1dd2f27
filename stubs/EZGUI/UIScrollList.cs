// Stand-in for EZ GUI's UIScrollList: keeps its items in order, as children of the list.
// Nothing is drawn, so ScrollListTo only keeps the position and UpdateCamera has nothing to do.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour
{
    public bool touchScroll = true;
    protected float scrollPosition;
    // Replaced, never changed in place, so a copy made by Instantiate does not share later changes.
    IUIListObject[] items = new IUIListObject[0];

    public int Count
    {
        get { return items.Length; }
    }

    public void AddItem(IUIListObject item)
    {
        InsertItem(item, items.Length);
    }

    public void InsertItem(IUIListObject item, int index)
    {
        List<IUIListObject> list = new List<IUIListObject>(items);
        list.Insert(index, item);
        item.transform.parent = transform;
        SetItems(list);
    }

    public IUIListObject GetItem(int index)
    {
        return items[index];
    }

    // destroy: the item's object is destroyed too, else it stays where it is.
    public void RemoveItem(int index, bool destroy)
    {
        List<IUIListObject> list = new List<IUIListObject>(items);
        list.RemoveAt(index);
        if (destroy)
            Destroy(items[index].gameObject);
        SetItems(list);
    }

    public void ClearList(bool destroy)
    {
        if (destroy)
        {
            foreach (IUIListObject item in items)
                Destroy(item.gameObject);
        }
        items = new IUIListObject[0];
    }

    // pos: 0 = start, 1 = end.
    public void ScrollListTo(float pos)
    {
        scrollPosition = Math.Clamp(pos, 0f, 1f);
    }

    public void UpdateCamera()
    {
    }

    void SetItems(List<IUIListObject> list)
    {
        items = list.ToArray();
        for (int i = 0; i < items.Length; i++)
        {
            UIListItemContainer c = items[i] as UIListItemContainer;
            if (c != null)
                c.Index = i;
        }
    }
}
