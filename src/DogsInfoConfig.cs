using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 宠物种类表: each dog kind (DogItemID) with its breed name, its rarity (0: common) and whether it
/// can wear body clothes.
/// The table is read on first use.
/// </summary>
public class DogsInfoConfig
{
    public class DogInfo
    {
        public int DogItemID;
        public string Describe;
        public int RareLevel;
        public bool ClothFlag;
    }

    public Dictionary<int, DogInfo> DogDict = new Dictionary<int, DogInfo>();

    static DogsInfoConfig sInstance;
    public static DogsInfoConfig instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new DogsInfoConfig();
                sInstance.LoadConfig("Config/DogsInfo");
            }
            return sInstance;
        }
    }

    void LoadConfig(string configFile)
    {
        foreach (XmlElement e in HelperTool.LoadConfigRows(configFile, "Data"))
        {
            DogInfo item = new DogInfo();
            item.DogItemID = HelperTool.ParseInt(e.GetAttribute("DogItemID"), 0);
            item.Describe = e.GetAttribute("Describe");
            item.RareLevel = HelperTool.ParseInt(e.GetAttribute("RareLevel"), 0);
            item.ClothFlag = e.GetAttribute("ClothFlag") == "1";
            DogDict[item.DogItemID] = item;
        }
    }

    public bool Dog_IsExistDictInfo(int dogitemid)
    {
        return DogDict.ContainsKey(dogitemid);
    }

    // Null for a kind not in the table.
    public DogInfo GetDogInfo(int dogitemid)
    {
        DogInfo info;
        DogDict.TryGetValue(dogitemid, out info);
        return info;
    }
}
