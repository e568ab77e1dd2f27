/*
 * Static helpers for goods. Two of them queue a two-button confirmation that uses or buys one unit
 * of an item, and two look up an item's price text. Both lookups find the item in GoodsManager's
 * sorted list and prefer GameData's mall prices when that ID is present, falling back to the
 * item's own prices.
 */
using UnityEngine;
using System.Collections.Generic;

public class UseORBuyGoodsByID
{

    /// <summary>
    /// 使用物品
    /// </summary>
    public static void UseGoodsByID(int id, string info)
    {
        UINoteWindow note = new UINoteWindow();
        note.note1 = info;
        note.UINoteWindowComFirmDele = delegate
        {
            // Uses one unit of the item on the player's selected dog, with the remaining arguments
            // 0.
            GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, id, 1, 0, 0, 0);
        };
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    /// <summary>
    /// 购买物品
    /// </summary>
    public static void BuyGoodsByID(int id, string info, protocol.EnumMoneyType enumMoneyType)
    {
        UINoteWindow note = new UINoteWindow();
        note.note1 = info;
        note.UINoteWindowComFirmDele = delegate
        {
            // The purchase request goes out only if CheckRoleAccount passes for this item.
            if (MyExceptionManager.instance.CheckRoleAccount(id))
            {
                NetControl.instance.netbase.ShopBuyGoods(0, id, 1, enumMoneyType);
            }
        };
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    public static string NewGetPriceByID(int id)
    {
        string price = string.Empty;
        Dictionary<int, protocol.PtCntGoodsMallInfo> dict = GameData.instance.MallInfoList;
        for (int i = 0; i < GoodsManager.instance.Good_StortList.Length; i++)
        {
            // Only items in Good_StortList can be priced. An unknown ID leaves price empty and
            // logs an error.
            GoodsManager.GoodItem temp = GoodsManager.instance.Good_GetDictInfo(GoodsManager.instance.Good_StortList[i]);
            if (temp.GoodsID == id)
            {
                if (dict.ContainsKey(id))
                {
                    //先钻石购买
                    if (dict[id].CurrCashPrice != 0)
                    {
                        price = dict[id].CurrCashPrice + CatsGameDefines.DiamondWord;
                    }
                    else
                    {
                        price = dict[id].CurrGoldPrice + CatsGameDefines.GoldWord;
                    }
                }
                else
                {
                    // The same rule applies to the base prices: cash 0 and gold 300 gives 300
                    // followed by the gold word.
                    if (temp.CashPrice != 0)
                    {
                        price = temp.CashPrice + CatsGameDefines.DiamondWord;
                    }
                    else
                    {
                        price = temp.GoldPrice + CatsGameDefines.GoldWord;
                    }
                }
                break;
            }
        }

        if (string.IsNullOrEmpty(price))
        {
            Debug.LogError("the price is empty");
        }
        return price;
    }

    /// <summary>
    /// Returns one numeric total as a string with no currency word. An ID not found in the list
    /// gives "0".
    /// </summary>
    public static string GetPriceByID(int id)
    {
        int price = 0;
        Dictionary<int, protocol.PtCntGoodsMallInfo> dict = GameData.instance.MallInfoList;
        for (int i = 0; i < GoodsManager.instance.Good_StortList.Length; i++)
        {
            GoodsManager.GoodItem temp = GoodsManager.instance.Good_GetDictInfo(GoodsManager.instance.Good_StortList[i]);
            if (temp.GoodsID == id)
            {
                if (dict.ContainsKey(id))
                {
                    if (GameData.instance.CheckUserMember())
                    {
                        // Members pay 80% of the gold part, using integer division: cash 0 and
                        // gold 250 gives 250 * 80 / 100 = 200. Cash and gold are then added into
                        // one number.
                        price = dict[id].CurrCashPrice + dict[id].CurrGoldPrice * 80 / 100;
                    }
                    else
                    {
                        price = dict[id].CurrCashPrice + dict[id].CurrGoldPrice;
                    }
                }
                else
                {
                    if (GameData.instance.CheckUserMember())
                    {
                        price = temp.CashPrice + temp.GoldPrice * 80 / 100;
                    }
                    else
                    {
                        price = temp.CashPrice + temp.GoldPrice;
                    }
                }
                break;
            }
        }

        if (string.IsNullOrEmpty(price.ToString()))
        {
            Debug.LogError("the price is empty");
        }
        return price.ToString();
    }
}
