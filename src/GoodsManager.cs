/*
 * Loads four item tables (goods, clothes, furniture, collectibles) into dictionaries keyed by
 * goods id the first time the singleton is used, then answers lookups by id. All tables are read
 * in the constructor, so a bad row surfaces on whatever first touches instance. Only goods and
 * clothes also get sorted id lists. Lookups never add entries and give null or false for unknown
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using protocol;

/// <summary>
/// 物品表：道具、衣服、家具、收集品，按物品ID查。第一次访问时从 Resources 读四个表
/// </summary>
public class GoodsManager
{
    //有购买冷却的特殊商品
    public enum specialGoodsID
    {
        BUY_MEMBER_CROWN = 99003,
        BUY_GIFT_BAG = 99005,
    }

    /// <summary>
    /// One row of Config/GoodsInfo. The Data columns are kept as the raw attribute strings,
    /// unparsed.
    /// </summary>
    public class GoodItem
    {
        public int GoodsID;
        public string GoodsName;
        public string Describe;
        public string CNdescribe;
        public string Icon;
        public string ItemType;
        //背包分类 food、toy、other…
        public string BagClass;
        public EnumGoodsClass GoodsClass;
        //可使用的场景编号，逗号分开
        public string Scene;
        public string Data01;
        public string Data02;
        public string Data03;
        public string Data06;
        public int CashPrice;
        public int GoldPrice;
        public int SellPrice;
    }

    /// <summary>
    /// One row of Config/ClothInfo, with its prices parsed as integers.
    /// </summary>
    public class ClothItem
    {
        public int GoodsID;
        public string GoodsName;
        public string Icon;
        //部位 body、foot…
        public string BagClass;
        //Data02 有效秒数，Data03 属性串
        public string Data02;
        public string Data03;
        public int CashPrice;
        public int GoldPrice;
        //修理价格占原价的百分比
        public int RepairPriceRate;
        public int SellPrice;
    }

    /// <summary>
    /// Keeps only the Icon of a Config/FurniInfo row; the goods id is the dictionary key.
    /// </summary>
    public class FurniItem
    {
        public string Icon;
    }

    public class CollectItem
    {
        public string GoodsName;
        public string Icon;
    }

    static GoodsManager sInstance = null;
    public static GoodsManager instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new GoodsManager();
            return sInstance;
        }
    }

    /// <summary>
    /// Each dictionary is keyed by the row's GoodsID attribute, and a repeated id keeps the last
    /// row read.
    /// </summary>
    Dictionary<int, GoodItem> GoodDict = new Dictionary<int, GoodItem>();
    Dictionary<int, ClothItem> ClothDict = new Dictionary<int, ClothItem>();
    Dictionary<int, FurniItem> FurniDict = new Dictionary<int, FurniItem>();
    Dictionary<int, CollectItem> CollectDict = new Dictionary<int, CollectItem>();

    //按物品ID排好序的ID列表
    public int[] Good_StortList;
    /// <summary>
    /// Clothing ids in ascending order, built once after loading.
    /// </summary>
    public int[] Cloth_StortList;

    GoodsManager()
    {
        foreach (XmlElement e in HelperTool.LoadConfigRows("Config/GoodsInfo", "Data"))
        {
            GoodItem item = new GoodItem();
            // GetAttribute returns an empty string for a missing attribute, and Convert.ToInt32
            // throws FormatException on that, as it does on any non-numeric id.
            item.GoodsID = Convert.ToInt32(e.GetAttribute("GoodsID"));
            item.GoodsName = e.GetAttribute("GoodsName");
            item.Describe = e.GetAttribute("Describe");
            item.CNdescribe = e.GetAttribute("CNdescribe");
            item.Icon = e.GetAttribute("Icon");
            item.ItemType = e.GetAttribute("ItemType");
            item.BagClass = e.GetAttribute("BagClass");
            // Enum.Parse takes a member name or a number written as text; a blank or unknown value
            // throws ArgumentException.
            item.GoodsClass = (EnumGoodsClass)Enum.Parse(typeof(EnumGoodsClass), e.GetAttribute("GoodsClass"));
            item.Scene = e.GetAttribute("Scene");
            item.Data01 = e.GetAttribute("Data01");
            item.Data02 = e.GetAttribute("Data02");
            item.Data03 = e.GetAttribute("Data03");
            item.Data06 = e.GetAttribute("Data06");
            // Prices go through HelperTool.ParseInt with 0 passed as the second argument, unlike
            // ids, which use Convert.ToInt32.
            item.CashPrice = HelperTool.ParseInt(e.GetAttribute("CashPrice"), 0);
            item.GoldPrice = HelperTool.ParseInt(e.GetAttribute("GoldPrice"), 0);
            item.SellPrice = HelperTool.ParseInt(e.GetAttribute("SellPrice"), 0);
            GoodDict[item.GoodsID] = item;
        }

        foreach (XmlElement e in HelperTool.LoadConfigRows("Config/ClothInfo", "Data"))
        {
            ClothItem item = new ClothItem();
            item.GoodsID = Convert.ToInt32(e.GetAttribute("GoodsID"));
            item.GoodsName = e.GetAttribute("GoodsName");
            item.Icon = e.GetAttribute("Icon");
            item.BagClass = e.GetAttribute("BagClass");
            item.Data02 = e.GetAttribute("Data02");
            item.Data03 = e.GetAttribute("Data03");
            item.CashPrice = HelperTool.ParseInt(e.GetAttribute("CashPrice"), 0);
            item.GoldPrice = HelperTool.ParseInt(e.GetAttribute("GoldPrice"), 0);
            item.RepairPriceRate = HelperTool.ParseInt(e.GetAttribute("RepairPriceRate"), 0);
            item.SellPrice = HelperTool.ParseInt(e.GetAttribute("SellPrice"), 0);
            ClothDict[item.GoodsID] = item;
        }

        foreach (XmlElement e in HelperTool.LoadConfigRows("Config/FurniInfo", "Data"))
        {
            FurniItem item = new FurniItem();
            item.Icon = e.GetAttribute("Icon");
            FurniDict[Convert.ToInt32(e.GetAttribute("GoodsID"))] = item;
        }

        foreach (XmlElement e in HelperTool.LoadConfigRows("Config/CollectInfo", "Data"))
        {
            CollectItem item = new CollectItem();
            item.GoodsName = e.GetAttribute("GoodsName");
            item.Icon = e.GetAttribute("Icon");
            CollectDict[Convert.ToInt32(e.GetAttribute("GoodsID"))] = item;
        }

        // The keys are copied into an array and sorted, so the list is in ascending order whatever
        // the file order; for example rows 300, 12 and 45 give {12, 45, 300}.
        Good_StortList = new List<int>(GoodDict.Keys).ToArray();
        Array.Sort(Good_StortList);
        Cloth_StortList = new List<int>(ClothDict.Keys).ToArray();
        Array.Sort(Cloth_StortList);
    }

    public bool Good_IsExistDictInfo(int goodsid)
    {
        return GoodDict.ContainsKey(goodsid);
    }

    //没有的返回 null
    public GoodItem Good_GetDictInfo(int goodsid)
    {
        GoodItem item;
        GoodDict.TryGetValue(goodsid, out item);
        return item;
    }

    public bool Cloth_IsExistDictInfo(int goodsid)
    {
        return ClothDict.ContainsKey(goodsid);
    }

    public ClothItem Cloth_GetDictInfo(int goodsid)
    {
        ClothItem item;
        ClothDict.TryGetValue(goodsid, out item);
        return item;
    }

    /// <summary>
    /// Try-style overload: returns whether the id exists and leaves item null when it does not.
    /// </summary>
    public bool Cloth_GetDictInfo(int goodsid, out ClothItem item)
    {
        return ClothDict.TryGetValue(goodsid, out item);
    }

    public bool Furni_IsExistDictInfo(int goodsid)
    {
        return FurniDict.ContainsKey(goodsid);
    }

    public FurniItem Furni_GetDictInfo(int goodsid)
    {
        FurniItem item;
        FurniDict.TryGetValue(goodsid, out item);
        return item;
    }

    /// <summary>
    /// Returns null for an id that is not in Config/CollectInfo.
    /// </summary>
    public CollectItem Collect_GetDictInfo(int goodsid)
    {
        CollectItem item;
        CollectDict.TryGetValue(goodsid, out item);
        return item;
    }
}
