using System;
using System.Collections;
using System.Xml;

/// <summary>
/// 免费体力: the ad channels of the free-strength shop tab in table order, each with its text.
/// A channel's name is also its ad flag on the server.
/// </summary>
public static class FreeStrengthInfoConfig
{
    public class ChannelInfo
    {
        public EChannelType ChannelType;
        public string ChannelDesc;
    }

    public static ArrayList FreeStrengthInfoList = new ArrayList();

    private static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        foreach (XmlElement node in HelperTool.LoadConfigRows(configFile, "Data"))
        {
            ChannelInfo item = new ChannelInfo();
            item.ChannelType = GetChannelEnumWithString(node.Attributes.GetNamedItem("Channel").Value);
            item.ChannelDesc = node.Attributes.GetNamedItem("Desc").Value;
            FreeStrengthInfoList.Add(item);
        }
    }

    /// <summary>
    /// The channel named by an ad flag, in any letter case; UnKnow for any other text.
    /// </summary>
    public static EChannelType GetChannelEnumWithString(string channel)
    {
        foreach (EChannelType type in Enum.GetValues(typeof(EChannelType)))
        {
            if (string.Equals(type.ToString(), channel, StringComparison.OrdinalIgnoreCase))
                return type;
        }
        return EChannelType.UnKnow;
    }
}
