/*
 * Looks up a pet trait's description and icon prefab path in a config table. The table is read
 * into a static dictionary on the first lookup and kept for the rest of the run. Both public
 * getters go through GetCharacter, so a trait that is not in the table gives an empty string,
 * never null.
 */
using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 宠物性格的说明和图标, 表 Config/DogsCharacterInfo: <Data Traits="1" Icon="" Describe=""/>;
/// 用到时才读表. 表里没有的性格, 说明和图标都是空的
/// </summary>
public static class DogsCharacterShowInfo
{
    const string CharacterConfig = "Config/DogsCharacterInfo";
    // 性格图标 prefab 的目录
    const string IconPath = "New Prefab/dogscharacter/";
    static Dictionary<int, XmlElement> characters;

    /// <summary>
    /// The first call fills the cache, and a repeated Traits value keeps the last row read. Returns
    /// null for a trait the table does not have.
    /// </summary>
    static XmlElement GetCharacter(int traits)
    {
        if (characters == null)
        {
            characters = new Dictionary<int, XmlElement>();
            foreach (XmlElement element in HelperTool.LoadConfigRows(CharacterConfig, "Data"))
            {
                characters[Convert.ToInt32(element.GetAttribute("Traits"))] = element;
            }
        }
        XmlElement character;
        characters.TryGetValue(traits, out character);
        return character;
    }

    public static string GetDogsCharacterDescribe(int traits)
    {
        XmlElement character = GetCharacter(traits);
        return character == null ? string.Empty : character.GetAttribute("Describe");
    }

    // 图标 prefab 的路径
    public static string GetDogsCharacterIcon(int traits)
    {
        XmlElement character = GetCharacter(traits);
        return character == null ? string.Empty : IconPath + character.GetAttribute("Icon");
    }
}
