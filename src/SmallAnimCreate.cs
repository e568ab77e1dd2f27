/*
 * Keeps at most one small animal under this object. InstanceSmallAnim replaces any existing one
 * with a new object named after the collect item and holding its prefab. GetCapture removes the
 * animal and drops the gold reward at the selected pet.
 */
using UnityEngine;
using protocol;

/// <summary>
/// 家里出现的小动物（收集品，如蝴蝶）：服务器说出现了就放一只，宠物抓到后它消失，金币掉在宠物身边。
/// </summary>
public class SmallAnimCreate : MonoBehaviour
{
    public static SmallAnimCreate instance;

    //家里现在的小动物，没有时为 null
    GameObject mSmallAnim;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    //小动物以收集品的名字出现，模型是 New Prefab/SmallAnim/ 下的收集品图标
    public void InstanceSmallAnim(int gatherItemID)
    {
        // Clears the previous animal first, so two calls in a row never leave two animals.
        DestroySmallAnim();
        GoodsManager.CollectItem item = GoodsManager.instance.Collect_GetDictInfo(gatherItemID);
        mSmallAnim = new GameObject(item.GoodsName);
        mSmallAnim.transform.parent = transform;
        mSmallAnim.transform.localPosition = Vector3.zero;
        HelperTool.AddPrefabToParent(mSmallAnim, "New Prefab/SmallAnim/" + item.Icon);
    }

    //抓到了；掉落的物品由 NetGather 交给 GetDropManager
    public void GetCapture(int gatherItemID, int awardgold, PtCntUserGoodsList dropgoodslist)
    {
        DestroySmallAnim();
        // No coins drop when the reward is zero or there is no GetDropManager, but the animal is
        // removed either way.
        if (GetDropManager.instance != null && awardgold > 0)
        {
            GetDropManager.instance.CreateCoinOfDog(newGameMain.instance.selectPetControl, awardgold, "drop_coin_normal");
        }
    }

    void DestroySmallAnim()
    {
        if (mSmallAnim != null)
            Destroy(mSmallAnim);
        mSmallAnim = null;
    }
}
