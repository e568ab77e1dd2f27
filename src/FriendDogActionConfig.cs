using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 好友宠物互动: the interactions two dogs play together. Each action has a group (the relation
/// level it needs, or the breeding group) and the partner's action played with it.
/// </summary>
public static class FriendDogActionConfig
{
    class ActionInfo
    {
        public int Group;
        public string Relative;
    }

    static Dictionary<string, ActionInfo> actionDict = new Dictionary<string, ActionInfo>();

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
            ActionInfo item = new ActionInfo();
            item.Group = HelperTool.ParseInt(e.GetAttribute("Group"), 0);
            item.Relative = e.GetAttribute("Relative");
            actionDict[e.GetAttribute("Name")] = item;
        }
    }

    /// <summary>
    /// A random action of the group; empty when the group has none.
    /// </summary>
    public static string GetRandomAction(int group)
    {
        List<string> names = new List<string>();
        foreach (KeyValuePair<string, ActionInfo> pair in actionDict)
        {
            if (pair.Value.Group == group)
                names.Add(pair.Key);
        }
        return names.Count == 0 ? string.Empty : names[UnityEngine.Random.Range(0, names.Count)];
    }

    // The action the partner dog plays with actname.
    public static string GetRelativeAction(string actname)
    {
        return actionDict[actname].Relative;
    }
}
