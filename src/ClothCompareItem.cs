using System;

/// <summary>
/// One clothing entry of the clothes window, worn (used = 1) or in the bag (used = 0). A class, so
/// the window can change used in place after reading it back from its ArrayList.
/// </summary>
public class ClothCompareItem
{
    public GoodsManager.ClothItem iteminfo;
    public DateTime expiretime;
    public int good_id;
    public string unique;
    public int used;
}
