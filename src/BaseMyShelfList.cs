using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 列表: 每条数据一行, 行由 ItemPrefab 复制, 行上的 TItem 显示数据; 行的 index 是数据在整个排行里的位置
/// </summary>
public class BaseMyShelfList<TItem, TData> : MonoBehaviour where TItem : BaseMyListDateItem<TData>
{
    public UIScrollList ShelfList;
    public GameObject ItemPrefab;

    private List<TData> datalist = new List<TData>();
    // 第一条数据的位置
    private int startindex;

    // 只记下数据, PullRefreshForOpen 时才显示
    public void SetListData(List<TData> list, int start)
    {
        datalist = list;
        startindex = start;
    }

    // 打开时刷新: 清掉旧行, 按数据重建, 回到顶上
    public void PullRefreshForOpen(object mood)
    {
        ClearShelf();
        for (int i = 0; i < datalist.Count; i++)
        {
            GameObject go = (GameObject)Instantiate(ItemPrefab);
            TItem item = go.GetComponent<TItem>();
            item.index = startindex + i;
            item.ShowInfo(datalist[i]);
            ShelfList.AddItem(go.GetComponent<UIListItemContainer>());
        }
        ShelfList.ScrollListTo(0);
    }

    public void ClearShelf()
    {
        ShelfList.ClearList(true);
    }
}
