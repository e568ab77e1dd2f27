/*
 * Loads the tattoo pattern table once from its XML rows into a list and answers lookups by ID or
 * by name with linear scans. Both lookups return the first match, so a later row with a repeated
 * ID or name is never returned.
 */
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 纹身（pattern）表：<Data PatternID="" PatternName="" PatternType="" OwnSeconds="" UpgradCharm=""/>
/// </summary>
public static class PtPatternInfoConfig
{
    public class PatternInfo
    {
        public int PatternID;
        public string PatternName;
        public byte PatternType;
        //纹身保持的秒数
        public int OwnSeconds;
        //增加的魅力
        public int UpgradCharm;
    }

    public static List<PatternInfo> patternInfoList = new List<PatternInfo>();

    private static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        if (isload)
            return;
        // Only the first call reads rows; the flag is set before reading, so every later call
        // returns at once.
        isload = true;

        foreach (XmlElement element in HelperTool.LoadConfigRows(configFile, "Data"))
        {
            PatternInfo info = new PatternInfo();
            // GetAttribute returns an empty string for a missing attribute, and Convert.ToInt32
            // and Convert.ToByte throw on it. PatternType must also fit in 0..255.
            info.PatternID = Convert.ToInt32(element.GetAttribute("PatternID"));
            info.PatternName = element.GetAttribute("PatternName");
            info.PatternType = Convert.ToByte(element.GetAttribute("PatternType"));
            info.OwnSeconds = Convert.ToInt32(element.GetAttribute("OwnSeconds"));
            info.UpgradCharm = Convert.ToInt32(element.GetAttribute("UpgradCharm"));
            patternInfoList.Add(info);
        }
    }

    //按ID取纹身，没有的返回 null
    public static PatternInfo GetPatternInfoByID(int patternid)
    {
        foreach (PatternInfo info in patternInfoList)
        {
            if (info.PatternID == patternid)
                return info;
        }
        return null;
    }

    //按名字取纹身ID，没有的返回 -1（未选）
    public static int GetPatternItemID(string patternname)
    {
        foreach (PatternInfo info in patternInfoList)
        {
            if (info.PatternName == patternname)
                return info.PatternID;
        }
        return -1;
    }
}
