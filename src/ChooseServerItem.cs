/*
 * Parses a server list string of entries separated by '|', each made of four comma fields: server,
 * port, name and language sign. The latest parse is kept in the static ServerList. The current
 * item is the entry whose Server equals the choice stored in PlayerPrefs. When no entry matches,
 * SetNewerstServer stores a default. It picks that default by a "cn" or "en" index, which
 * SetGameServerDefaultSelectOptions must have loaded beforehand.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChooseServerItem
{
    public string Server;
    public short Port;
    string mName;

    public string Name
    {
        get
        {
            // Under either Chinese setting the third field is shown; otherwise the fourth field,
            // LanguageSign, serves as the display name.
            if(LocalizationManager.LanguageSign == LocalizationManager.LanguageType.chinese|| LocalizationManager.LanguageSign == LocalizationManager.LanguageType.chinese_Tranditional)                
                return mName;
                            
            return LanguageSign;
        }
        private set
        {
            mName = value;
        }
    }
    public string OrginalData;
    public string LanguageSign;

    public bool IsCurChoice
    {
        get
        {
            return NativeDataManager.TypeGetServerChoice()==Server;
        }
    }

    static Dictionary<string, int> DEFAULT_SERVER_INDEX=new Dictionary<string,int>();
    static List<ChooseServerItem> ServerList = new List<ChooseServerItem>();

    /// <summary>
    /// Expects "key:int" pairs such as "cn:1|en:0", which store cn→1 and en→0. A later duplicate
    /// key overwrites an earlier one. Each malformed pair, including the single empty piece from an
    /// empty string, shows one error message and is skipped.
    /// </summary>
    public static void SetGameServerDefaultSelectOptions(string result)
    {
        string[] pairs = result.Split('|');
        for (int i = 0; i < pairs.Length; i++)
        {
            string[] pair = pairs[i].Split(':');
            if (pair.Length == 2)
            {
                int index = 0;
                if (int.TryParse(pair[1], out index))
                {
                    DEFAULT_SERVER_INDEX[pair[0]] = index;
                    continue;
                }               
            }
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.GET_GAME_DEFAULT_SERVER_INDEX_FAIL);
        }
    }

    public static ChooseServerItem CurChooseServerItem
    {
        get
        {
            // Linear scan that returns the first match, or null when the list is empty or nothing
            // matches the stored choice.
            for (int i = 0; i < ServerList.Count; i++)
            {
                if (ServerList[i].Server == NativeDataManager.TypeGetServerChoice())
                {
                    return ServerList[i];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Reparses data and then keeps any existing valid choice; a default is stored only when no
    /// parsed server matches.
    /// </summary>
    public static void SetNewerstServer(System.Object data)
    {
        GetChooseServerList(data);
        if (CurChooseServerItem!=null)
        {
            return;
        }
        if (ServerList.Count > 0)
        {
            int index = 0;
            if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.chinese || LocalizationManager.LanguageSign == LocalizationManager.LanguageType.chinese_Tranditional)
            {
                if (DEFAULT_SERVER_INDEX.ContainsKey("cn"))
                {
                    index = DEFAULT_SERVER_INDEX["cn"];
                }
            }
            else
            {
                if (DEFAULT_SERVER_INDEX.ContainsKey("en"))
                {
                    index = DEFAULT_SERVER_INDEX["en"];
                }
            }

            // Out-of-range indexes clamp to the last server. With three servers, an index of 5 or
            // -1 both become 2. A missing language key leaves the index at 0, the first server.
            if (index + 1 > ServerList.Count || index < 0)
            {
                index = ServerList.Count-1;
            }
            NativeDataManager.SetServerChoice(ServerList[index].Server);
        }

    }
    public static ChooseServerItem ConvertChooseServerItem(System.Object mood)
    {
        string data = (string)mood;
        Debuger.Log(" info "+data);
        string[] fields = data.Split(',');
        ChooseServerItem item = new ChooseServerItem();
        // "alpha,8000,NameA,SignA" parses, while any entry with more or fewer than four fields
        // yields null and is dropped by the caller.
        if (fields.Length == 4)
        {
            item.Server = fields[0];
            // Non-numeric ports throw; values above 32767 wrap when cast to short, and NetBase reads
            // the port back unsigned.
            item.Port = (short)(int.Parse(fields[1]));
            item.Name = fields[2];
            item.LanguageSign = fields[3];
            item.OrginalData = data;
            return item;
        }
        return null;
    }

    public static List<ChooseServerItem> GetChooseServerList(System.Object info)
    {
        string data = (string)info;        
        // A null input returns null and leaves the previous list intact. Otherwise the shared
        // static list is cleared and refilled, and that same list is returned, so an earlier
        // caller's reference changes on the next parse.
        if (data!=null)
        {
            ServerList.Clear();
            string[]  datas = data.Split('|');
            for (int i = 0; i < datas.Length; i++ )
            {
                ChooseServerItem item = ConvertChooseServerItem(datas[i]);
                if (item != null)
                    ServerList.Add(item);
            }
            return ServerList;
        }
        return null;
    }
    public static string GetServerItemName()
    {
        // Returns a single space when nothing is chosen; otherwise it picks the field the same way
        // as Name.
        if (CurChooseServerItem == null)
            return " ";
        if (LocalizationManager.LanguageSign == LocalizationManager.LanguageType.chinese || LocalizationManager.LanguageSign == LocalizationManager.LanguageType.chinese_Tranditional)
            return CurChooseServerItem.mName;
        return CurChooseServerItem.LanguageSign;
    }
}
