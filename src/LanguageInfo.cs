/*
 * Fills string fields of CatsGameDefines from an XML resource, taking from each Data entry the
 * attribute picked by the current language, and runs at most once per process.
 */
using System;
using System.Xml;

public class LanguageInfo
{
    public static bool islanguageload;
    public LanguageInfo( )
    {
    }

    /// <summary>
    /// Set before anything is read, so a later call returns at once even if the first load threw
    /// partway.
    /// </summary>
    private static bool isload = false;

    /// <summary>
    /// 读取xml信息
    /// </summary>
    public static void LoadFromXml(string xmlfile)
    {
        if (isload)
        {
            return;  
        }
        isload = true;        
        islanguageload = true;
       
        // Only simplified Chinese gives 1; every other language sets -1.
        if(LocalizationManager.LanguageSign == LocalizationManager.LanguageType.SimplifiedChinese)
        {
            CatsGameDefines.Attribute_IS_CHN_Version = 1;
        }
        else 
        {
            CatsGameDefines.Attribute_IS_CHN_Version = -1;
        }

        UnityEngine.TextAsset bites = (UnityEngine.TextAsset)UnityEngine.Resources.Load(xmlfile);

        string xmltext = bites.text;
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(xmltext);
        XmlNode rootnode = doc.DocumentElement;
        Type fieldtype = typeof(CatsGameDefines);
        object obj = "DogsGameDefines";


        foreach (XmlNode nd in rootnode.ChildNodes)
        {
            if (nd.Name == "Data")
            {
                // Entries whose Info attribute names no field of CatsGameDefines are skipped.
                System.Reflection.FieldInfo info = fieldtype.GetField(nd.Attributes.GetNamedItem("Info").Value);
                if (info == null)
                {
                    continue;
                }
                //设置字段值
                string val = nd.Attributes.GetNamedItem(LocalizationManager.GetLanguageInfoVal()).Value;
                // Turns the two-character backslash-n text from the XML into a real line break.
                if (val.Contains("\\n"))
                {
                    val = val.Replace("\\n", "\n");
                }

                info.SetValue(obj, val); 
            }
        }        
    }
}
