using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 宠物技能: each motion's prefab name (icon and action) and its shown name, keyed by motion id.
/// </summary>
public static class PtDogMotionInfoConfig
{
    public class MotionInfo
    {
        public string Name;
        public string Describe;
    }

    public static Dictionary<int, MotionInfo> motionInfoDict = new Dictionary<int, MotionInfo>();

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
            MotionInfo item = new MotionInfo();
            item.Name = e.GetAttribute("Name");
            item.Describe = e.GetAttribute("Describe");
            motionInfoDict[HelperTool.ParseInt(e.GetAttribute("MotionID"), 0)] = item;
        }
    }

    // A motion not in the table shows as an empty text.
    public static string GetMotionDescribe(int motionid)
    {
        MotionInfo info;
        return motionInfoDict.TryGetValue(motionid, out info) ? info.Describe : string.Empty;
    }
}
