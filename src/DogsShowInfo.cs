using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 宠物信息的显示: breed name, tiredness, and how many failed pregnancies a pair may have, which
/// grows with the pair's charm (table rows: from a charm on, the number of times).
/// </summary>
public static class DogsShowInfo
{
    // charm -> times, in table order (charm rising)
    static List<KeyValuePair<int, int>> fetationLossList = new List<KeyValuePair<int, int>>();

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
            fetationLossList.Add(new KeyValuePair<int, int>(HelperTool.ParseInt(e.GetAttribute("Charm"), 0), HelperTool.ParseInt(e.GetAttribute("LossTimes"), 0)));
        }
    }

    public static string GetDogsBreed(int dogitemid)
    {
        DogsInfoConfig.DogInfo info = DogsInfoConfig.instance.GetDogInfo(dogitemid);
        return info == null ? string.Empty : info.Describe;
    }

    // Fatigue runs from 0 to 100.
    public static string GetDogTiredValue(byte fatigue)
    {
        return fatigue + "%";
    }

    /// <summary>
    /// The times of the last row whose charm the pair reaches, e.g. charm 250 with rows 0 and 200
    /// gives the 200 row's times.
    /// </summary>
    public static string GetDogMaxFetationlosstimes(int charm)
    {
        int times = 0;
        foreach (KeyValuePair<int, int> row in fetationLossList)
        {
            if (charm >= row.Key)
                times = row.Value;
        }
        return times.ToString();
    }
}
