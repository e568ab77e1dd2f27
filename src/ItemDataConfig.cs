using UnityEngine;
using System.Collections;

using System.Xml;

/// <summary>
/// Holds the item table parsed once from XML into the static ItemDataList.
/// </summary>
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
        // Loads once per run; later calls return even if the first load failed part-way.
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
        // A missing root element leaves node null and throws here.
        if (node.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement element1 = (XmlElement)node;
        XmlNodeList nodeList = element1.ChildNodes;

        for (int i = 0; i < nodeList.Count; ++i)
        {
            if (nodeList[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement element2 = (XmlElement)nodeList[i];
            ItemData item1 = new ItemData();
            item1.ID = HelperTool.ParseInt(element2.GetAttribute("ID"), 0);
            // Each attribute keeps only the text before its first comma; missing attributes read
            // as empty strings.
            string[] data1 = HelperTool.SplitterString(element2.GetAttribute("type"));
            string[] data2 = HelperTool.SplitterString(element2.GetAttribute("displayName"));
			string[] data3 = HelperTool.SplitterString(element2.GetAttribute("usetype"));
			string[] data4 = HelperTool.SplitterString(element2.GetAttribute("texture"));
            item1.type = data1[0];
            item1.displayName = data2[0];
            item1.usetype = data3[0];
			item1.texture = data4[0];
			ItemDataList.Add(item1);

        }
	
	}
}
