/*
 * Static helpers used across the game. ExpForChange is the only stateful part: on first use it
 * loads the role level table into RoleUpgradeExp, keyed by level, then carries experience up or
 * down across levels. The other helpers parse item property strings, compare times against
 * GameTimeManager's clock, fill message templates, check email form and sort bag lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using protocol;

/// <summary>
/// 数据解析和计算的工具：物品属性串、经验升级、时间、文字替换、排序
/// </summary>
public static class DataAnalysis
{
    //角色每一级升到下一级要的经验，表 Config/RoleLevelInfo：<Data Level="1" UpgradeExp="100"/>
    const string RoleLevelConfig = "Config/RoleLevelInfo";
    /// <summary>
    /// Null until LoadRoleLevel first runs; after that, it is loaded once for the whole run.
    /// </summary>
    static Dictionary<int, int> RoleUpgradeExp;

    static void LoadRoleLevel()
    {
        if (RoleUpgradeExp != null)
            return;
        RoleUpgradeExp = new Dictionary<int, int>();
        foreach (XmlElement node in HelperTool.LoadConfigRows(RoleLevelConfig, "Data"))
        {
            // A repeated Level keeps the last row's UpgradeExp. A row missing either attribute
            // throws NullReferenceException, and non-numeric text throws FormatException.
            RoleUpgradeExp[Convert.ToInt32(node.Attributes.GetNamedItem("Level").Value)]
                = Convert.ToInt32(node.Attributes.GetNamedItem("UpgradeExp").Value);
        }
    }

    /// <summary>
    /// 经验增加(isadd)或扣除 value，按升级表进位或退位；表里没有的等级不再升级，经验不低于 0
    /// </summary>
    public static void ExpForChange(bool isadd, ref byte level, ref int exp, int value)
    {
        LoadRoleLevel();
        if (isadd)
        {
            exp += value;
            // With Level 1 = 100 and Level 2 = 200, level 1 with exp 50 plus 300 gives 350. That
            // becomes 250 at level 2, then 50 at level 3. level is a byte, so ++ past 255 wraps to
            // 0.
            while (RoleUpgradeExp.ContainsKey(level) && exp >= RoleUpgradeExp[level])
            {
                exp -= RoleUpgradeExp[level];
                level++;
            }
        }
        else
        {
            exp -= value;
            // level - 1 is computed as an int, so at level 0 the lookup is for -1. With the same
            // table, level 3 exp 50 minus 120 gives -70, then level 2 with 130.
            while (exp < 0 && RoleUpgradeExp.ContainsKey(level - 1))
            {
                level--;
                exp += RoleUpgradeExp[level];
            }
            if (exp < 0)
                exp = 0;
        }
    }

    //游戏时间
    public static DateTime GetGameTime()
    {
        return GameTimeManager.instance.Local_Time;
    }

    public static DateTime ConvertDateTime(string time)
    {
        return DateTime.Parse(time);
    }

    //时间是否已到
    public static bool IsTimeArrive(string time)
    {
        // Equal times count as arrived. DateTime.Parse follows the current culture and throws
        // FormatException on text it cannot read.
        return ConvertDateTime(time) <= GetGameTime();
    }

    //倒计时显示 时:分:秒
    public static string GetCountDownShowText(TimeSpan span)
    {
        return HelperTool.TimeDisplay(span, HelperTool.TimeDisplayFormat.HOURS);
    }

    /// <summary>
    /// 物品的属性串 "属性,是否百分比,数值"，如 "EDP_Clean,0,30"；属性可写名字或编号
    /// </summary>
    public static AddDogsProp DataAnalysis_1(string prop)
    {
        string[] parts = HelperTool.SplitterString(prop);
        AddDogsProp result = new AddDogsProp();
        result.dog_prop = (EnumDogProp)Enum.Parse(typeof(EnumDogProp), parts[0].Trim());
        // Fewer than three parts throws IndexOutOfRangeException. A number with no matching member
        // still parses.
        result.percent = Convert.ToInt32(parts[1]);
        result.value = Convert.ToInt32(parts[2]);
        return result;
    }

    /// <summary>
    /// 消息模板中的 {0}、{1}… 换成参数串里用 '|' 分开的各段
    /// </summary>
    public static string GetMessageText(string text, string param)
    {
        string[] parts = param.Split('|');
        for (int i = 0; i < parts.Length; i++)
        {
            // Replacement runs in index order, so a part that itself contains {1} is expanded by
            // the next pass. For example, parts A{1}|5 turn {0} {1} into A5 5. Placeholders with
            // no matching part stay unchanged.
            text = text.Replace("{" + i + "}", parts[i]);
        }
        return text;
    }

    public static bool CheackEmailFormat(string email)
    {
        return Regex.IsMatch(email, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
    }

    public static string GetMoneySign(EnumMoneySign sign)
    {
        // Every sign other than English gets ¥.
        return sign == EnumMoneySign.English ? "$" : "¥";
    }

    //稀有宠物：宠物表里稀有等级大于 0
    public static bool IsRareDog(int dogitemid)
    {
        DogsInfoConfig.DogInfo info = DogsInfoConfig.instance.GetDogInfo(dogitemid);
        // An id missing from the pet table counts as not rare.
        return info != null && info.RareLevel > 0;
    }

    /// <summary>
    /// 背包列表排序。0：物品 PtCntUserGoodsInfo 按物品ID；1：衣服 ClothCompareItem，穿着的在前，再按物品ID
    /// </summary>
    public static void ListSort(ArrayList list, int type)
    {
        if (type == 0)
        {
            // ArrayList.Sort is unstable, so items with equal keys may change order. An element of
            // the wrong type throws InvalidCastException.
            list.Sort(Comparer<object>.Create((a, b) =>
                ((PtCntUserGoodsInfo)a).GoodsID.CompareTo(((PtCntUserGoodsInfo)b).GoodsID)));
        }
        else
        {
            list.Sort(Comparer<object>.Create((a, b) =>
            {
                ClothCompareItem x = (ClothCompareItem)a;
                ClothCompareItem y = (ClothCompareItem)b;
                if (x.used != y.used)
                    return y.used.CompareTo(x.used);
                return x.good_id.CompareTo(y.good_id);
            }));
        }
    }
}
