/*
 * Spawns pickup objects next to a pet and keeps a tally of the experience and goods the player has
 * not collected yet. Each create method tracks the object it spawns, and the experience method
 * adds to the tally only while sending to the server is on. CollectAllDrops applies the tallies to
 * GameData.RoleInfo, destroys the objects, turns sending back on and refreshes the player view
 * through InfoExChange.
 */
using System.Collections.Generic;
using UnityEngine;
using protocol;

/// <summary>
/// 家里宠物身边的掉落物（经验、成熟度、金币、物品）。服务器已经算进去、但玩家还没拾取的经验和物品
/// 记在这里，GameData 显示时先扣掉，拾取时再加回。
/// </summary>
public class GetDropManager : MonoBehaviour
{
    public static GetDropManager instance;

    //未拾取的经验
    public int Get_NormalExp_AllValue;
    //未拾取的物品：物品ID -> 数量
    public Dictionary<int, int> Get_FurniCollect_AllGoods = new Dictionary<int, int>();

    //关掉时（洗澡、护理时）掉落只做显示，数值由使用物品的请求一起交给服务器
    bool mSendToServer = true;
    /// <summary>
    /// Every spawned drop, kept so CollectAllDrops can destroy them; entries that were already
    /// destroyed are skipped there.
    /// </summary>
    List<GameObject> mDropObjs = new List<GameObject>();

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public void PutOnOffSendToServer(bool isopen)
    {
        mSendToServer = isopen;
    }

    //在宠物身边放一个掉落物
    void CreateDropObj(GameObject dog, string prefab)
    {
        GameObject drop = HelperTool.NewGameObject("New Prefab/Drop/" + prefab);
        // A prefab that fails to load spawns nothing and is not tracked.
        if (drop == null)
            return;
        if (dog != null)
            drop.transform.position = dog.transform.position;
        mDropObjs.Add(drop);
    }

    public void CreateExpForDog(GameObject dog, int exp, string prefab)
    {
        // While sending is off the experience is only shown, so it is not added to the uncollected
        // total.
        if (mSendToServer)
            Get_NormalExp_AllValue += exp;
        CreateDropObj(dog, prefab);
    }

    public void Drop2DMaturity(GameObject dog, int maturity, string prefab)
    {
        CreateDropObj(dog, prefab);
    }

    public void CreateCoinOfDog(GameObject dog, int gold, string prefab)
    {
        CreateDropObj(dog, prefab);
    }

    //物品掉落；数量已由调用者记进 Get_FurniCollect_AllGoods
    public void NormalDropGoods(GameObject dog, PtCntUserGoodsList dropgoodslist)
    {
        foreach (PtCntUserGoodsInfo goods in dropgoodslist)
        {
            GoodsManager.GoodItem item = GoodsManager.instance.Good_GetDictInfo(goods.GoodsID);
            // A goods id that GoodsManager does not know spawns no object; the prefab name used is
            // the item's Icon.
            if (item != null)
                CreateDropObj(dog, item.Icon);
        }
    }

    /// <summary>
    /// 拾取全部掉落：未拾取的经验和物品加回角色数据，掉落物消失，恢复正常掉落
    /// </summary>
    public void CollectAllDrops()
    {
        GameData data = GameData.instance;
        if (Get_NormalExp_AllValue > 0)
        {
            DataAnalysis.ExpForChange(true, ref data.RoleInfo.Level, ref data.RoleInfo.Exp, Get_NormalExp_AllValue);
            Get_NormalExp_AllValue = 0;
        }

        foreach (KeyValuePair<int, int> kvp in Get_FurniCollect_AllGoods)
        {
            // Only goods that already have an entry in the bag get their count raised; an id with
            // no bag entry adds nothing.
            for (int i = 0; i < data.RoleInfo.GoodsBag.Count; ++i)
            {
                PtCntUserGoodsInfo goods = (PtCntUserGoodsInfo)data.RoleInfo.GoodsBag[i];
                if (goods.GoodsID == kvp.Key)
                {
                    goods.Num += kvp.Value;
                    // The loop stops at the first matching entry, so if an id appears twice in the
                    // bag only the first entry gets the amount.
                    data.RoleInfo.GoodsBag[i] = goods;
                    break;
                }
            }
        }
        Get_FurniCollect_AllGoods.Clear();

        foreach (GameObject drop in mDropObjs)
        {
            if (drop != null)
                Destroy(drop);
        }
        mDropObjs.Clear();

        // Turning sending back on ends the display-only mode set for bath or care.
        mSendToServer = true;
        InfoExChange.instance.SetPlayerInfo();
    }
}
