using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 技能熟练度: the skill experience a dog's motion needs at each level to reach the next one, and
/// how the progress is shown.
/// </summary>
public static class DogsActionInfo
{
    // level -> experience to the next level
    static Dictionary<int, int> levelExpDict = new Dictionary<int, int>();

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
            levelExpDict[HelperTool.ParseInt(e.GetAttribute("Level"), 0)] = HelperTool.ParseInt(e.GetAttribute("Exp"), 0);
        }
    }

    /// <summary>
    /// Progress of the level from 0 to 1; a level with no next level in the table is full.
    /// </summary>
    public static float GetSkillPercent(int skillexp, byte level, short motionid)
    {
        int needexp;
        if (!levelExpDict.TryGetValue(level, out needexp) || needexp <= 0)
            return 1f;
        return skillexp >= needexp ? 1f : (float)skillexp / needexp;
    }

    // At the top level the skill shows full.
    public static string GetSkillPercentText(float percent, byte level)
    {
        if (level >= CatsGameDefines.DogMotionLevelLimited)
            percent = 1f;
        return (int)(percent * 100) + "%";
    }
}
