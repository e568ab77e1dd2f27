/*
 * Stores the street's tenant dog list as it is handed in and turns a street event's reward into
 * drops around the selected pet through GetDropManager. Without a GetDropManager the whole reward
 * is skipped, including the goods tally.
 */
using UnityEngine;
using protocol;

/// <summary>
/// 街道场景里的宠物和突发事件：服务器发来的房客宠物，触发事件后的奖励掉在选中的宠物身边。
/// </summary>
public class StreetBehaviourManager : MonoBehaviour
{
    public static StreetBehaviourManager instance;

    //街上房客的宠物
    public PtCntStreetDogList StreetDogList = new PtCntStreetDogList();

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public void SetStreetDogList(PtCntStreetDogList streetdoglist)
    {
        // Replaces the list reference; the old list isn't merged in.
        StreetDogList = streetdoglist;
    }

    //突发事件的奖励：金币、经验、成熟度和物品掉在选中的宠物身边，拾取时加到角色上
    public void TriggerStreetEvent(int gold, int exp, int maturity, PtCntUserGoodsList dropgoodslist)
    {
        if (GetDropManager.instance == null)
            return;
        GameObject pet = newGameMain.instance.selectPetControl;
        // Zero or negative amounts drop nothing.
        if (gold > 0)
            GetDropManager.instance.CreateCoinOfDog(pet, gold, "drop_coin_normal");
        if (exp > 0)
            GetDropManager.instance.CreateExpForDog(pet, exp, "drop_exp_normal");
        if (maturity > 0)
            GetDropManager.instance.Drop2DMaturity(pet, maturity, "drop_maturity_normal");
        // Goods are tallied by GoodsID before they drop. For example, entries for goods 7 with Num
        // 3 and Num 2 add 5 under key 7.
        foreach (PtCntUserGoodsInfo good in dropgoodslist)
        {
            if (GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(good.GoodsID))
                GetDropManager.instance.Get_FurniCollect_AllGoods[good.GoodsID] += good.Num;
            else
                GetDropManager.instance.Get_FurniCollect_AllGoods.Add(good.GoodsID, good.Num);
        }
        GetDropManager.instance.NormalDropGoods(pet, dropgoodslist);
    }
}
