/*
 * Loads the diamond shop packs from a config file into the shared DiamondInfoList, one DiamondInfo
 * per Data row. Loading happens only on the first call; later calls return at once, whatever file
 * they name.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace DiamondInfoConfig
{
    /// <summary>
    /// The diamond shop's packs, parsed once per run in table order.
    /// </summary>
    public static class DiamondInfoTable
    {
        public static List<DiamondInfo> DiamondInfoList = new List<DiamondInfo>();

        private static bool isload = false;

        public static void LoadConfig(string configFile)
        {
            if (isload)
            {
                return;
            }
            // Set before parsing, so a row that fails leaves only the earlier rows in the list,
            // and later calls still skip loading.
            isload = true;

            foreach (XmlElement e in HelperTool.LoadConfigRows(configFile, "Data"))
            {
                DiamondInfo item = new DiamondInfo();
                item.ItemName = e.GetAttribute("ItemName");
                // An unknown Type name throws ArgumentException.
                item.Type = (DiamondType)Enum.Parse(typeof(DiamondType), e.GetAttribute("Type"));
                item.Num = HelperTool.ParseInt(e.GetAttribute("Num"), 0);
                // float.Parse follows the current culture and throws on empty or unreadable text,
                // while Num falls back through ParseInt with 0.
                item.Price = float.Parse(e.GetAttribute("Price"));
                item.GoodsName = e.GetAttribute("GoodsName");
                item.GoodsDesc = e.GetAttribute("GoodsDesc");
                item.ProductId_IOS = e.GetAttribute("ProductId_IOS");
                item.ProductId_Ali = e.GetAttribute("ProductId_Ali");
                item.ProductId_Aibei = e.GetAttribute("ProductId_Aibei");
                item.ProductId_GooglePlay = e.GetAttribute("ProductId_GooglePlay");
                DiamondInfoList.Add(item);
            }
        }
    }
}
