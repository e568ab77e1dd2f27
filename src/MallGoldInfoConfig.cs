/*
 * Loads gold-pack entries from an XML resource into MallGoldInfoList once per run. Each Data child
 * of the root gives a GoldNum from its GoldNum attribute and a GoldPrice from its CashPrice
 * attribute.
 */
using System;
using System.Collections;
using System.Xml;
using UnityEngine;

public static class MallGoldInfoConfig
{
    public class MallGoldInfo
    {
        public int GoldNum;
        public float GoldPrice;
    }
	
	
	public static ArrayList MallGoldInfoList = new ArrayList();
	
	private static bool isload = false;

    public static void LoadConfig(string configFile)
    {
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
        XmlNode root = doc.DocumentElement;
        foreach (XmlNode node in root.ChildNodes)
        {
            // Any other child, comments included, is skipped by name.
            if (node.Name != "Data")
                continue;
            MallGoldInfo item = new MallGoldInfo();
			
            item.GoldNum = System.Convert.ToInt32(node.Attributes.GetNamedItem("GoldNum").Value);
			
			// float.Parse reads the price using the current culture's decimal separator.
			item.GoldPrice = float.Parse(node.Attributes.GetNamedItem("CashPrice").Value);
			
            MallGoldInfoList.Add(item);
        }
    }
}
