using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Texts for the keys the servers answer with (the Value of a reply's error info, or the body of a
/// web reply), in the current language; loaded once per run from XML.
/// </summary>
public static class ServerLanguageInfoConfig
{
    private static Dictionary<string, string> infoDict = new Dictionary<string, string>();

    private static bool isload = false;

    public static void LoadConfig(string configFile)
    {
        if (isload)
        {
            return;
        }
        isload = true;

        string textAsset = HelperTool.LoadTextAsset(configFile);
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(textAsset);
        string lang = LocalizationManager.GetLanguageInfoVal();
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            if (node.Name != "Data")
                continue;
            XmlElement element = (XmlElement)node;
            infoDict[element.GetAttribute("ID")] = element.GetAttribute(lang).Replace("\\n", "\n");
        }
    }

    /// <summary>
    /// The text of a key from a game-server reply; a key not in the table is shown as it came.
    /// </summary>
    public static string ParseInfo(string key)
    {
        string text;
        if (key != null && infoDict.TryGetValue(key, out text))
        {
            return text;
        }
        return key;
    }

    /// <summary>
    /// The text of an error key from a web reply (same table, keys prefixed "Web").
    /// </summary>
    public static string GetWebErrParseText(string key)
    {
        string text;
        if (infoDict.TryGetValue("Web" + key, out text))
        {
            return text;
        }
        return key;
    }
}
