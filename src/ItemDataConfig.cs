/*
 * Loads item definitions from an XML resource into the static ItemDataList, once per run. The root
 * element must be ItemData. Each non-comment child becomes an ItemData, and each attribute keeps
 * only its first comma-separated entry.
 */
using UnityEngine;
using System.Collections;

using System.Xml;

public class ItemDataConfig
{
    public ItemDataConfig()
    {
    }
	
	public class ItemData
	{
		public int ID;
		public string type;
		public string displayName;
		public string usetype;
		public string texture;
	}
	
	
	public static ArrayList ItemDataList = new ArrayList();
	
	private static bool isload = false;
	
	public static void LoadConfig(string configFile)
    {
        // isload is set before any parsing, so every later call returns at once.
        if(isload)
		{
			return;
		}
		else
		{
			isload = true;	
		}
        string textAsset = HelperTool.LoadTextAsset(configFile);
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(textAsset);
        XmlNode node = doc.SelectSingleNode("ItemData");
        if (node.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement root = (XmlElement)node;
        XmlNodeList nodeList = root.ChildNodes;

        for (int i = 0; i < nodeList.Count; ++i)
        {
            if (nodeList[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement element = (XmlElement)nodeList[i];
            ItemData item = new ItemData();
            item.ID = HelperTool.ParseInt(element.GetAttribute("ID"), 0);
            // A missing attribute reads as "", which splits into one empty entry, so that field
            // becomes empty; a missing or bad ID becomes 0.
            string[] types = HelperTool.SplitterString(element.GetAttribute("type"));
            string[] displayNames = HelperTool.SplitterString(element.GetAttribute("displayName"));
			string[] usetypes = HelperTool.SplitterString(element.GetAttribute("usetype"));
			string[] textures = HelperTool.SplitterString(element.GetAttribute("texture"));
            item.type = types[0];
            item.displayName = displayNames[0];
            item.usetype = usetypes[0];
			item.texture = textures[0];
			ItemDataList.Add(item);

        }
	
	}
}
