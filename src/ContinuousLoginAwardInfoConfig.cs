using System.Collections;
using System.Xml;

/// <summary>
/// 连续登录奖励: the award of each day logged in a row, keyed and ordered by the day. The last day's
/// AwardGoodsID lists the goods of its random roll, separated by ';'.
/// </summary>
public static class ContinuousLoginAwardInfoConfig
{
    public class ContinuousLoginAwardInfo
    {
        public int ContinuousDay;
        public int AwardGem;
        public int AwardGold;
        public int AwardCash;
        public string AwardGoodsID = string.Empty;
    }

    public static SortedList ContinuousLoginAwardList = new SortedList();

    private static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        foreach (XmlElement e in HelperTool.LoadConfigRows(configFile, "Data"))
        {
            ContinuousLoginAwardInfo item = new ContinuousLoginAwardInfo();
            item.ContinuousDay = HelperTool.ParseInt(e.GetAttribute("ContinuousDay"), 0);
            item.AwardGem = HelperTool.ParseInt(e.GetAttribute("AwardGem"), 0);
            item.AwardGold = HelperTool.ParseInt(e.GetAttribute("AwardGold"), 0);
            item.AwardCash = HelperTool.ParseInt(e.GetAttribute("AwardCash"), 0);
            item.AwardGoodsID = e.GetAttribute("AwardGoodsID");
            ContinuousLoginAwardList[item.ContinuousDay] = item;
        }
    }
}
