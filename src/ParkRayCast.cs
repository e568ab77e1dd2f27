/*
 * Shows how many catching nets (goods 59001) are in the bag. The count is taken on Start and again
 * whenever UpdateToolNum or DisposeCatchAnimalTask is called, and other code reaches the live
 * component through the static instance.
 */
using UnityEngine;
using protocol;

/// <summary>
/// 公园捕捉小动物：显示捕网（物品 59001）的数量
/// </summary>
public class ParkRayCast : MonoBehaviour
{
    public const int CATCH_TOOL_ID = 59001;

    public static ParkRayCast instance;

    public SpriteText toolNum;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        UpdateToolNum();
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    //背包中捕网的数量
    public void UpdateToolNum()
    {
        // Adds Num over every bag entry with this ID, so split stacks are summed; if there are
        // none the count is 0.
        int num = 0;
        foreach (PtCntUserGoodsInfo goods in GameData.instance.RoleInfo.GoodsBag)
        {
            if (goods.GoodsID == CATCH_TOOL_ID)
                num += goods.Num;
        }
        toolNum.Text = num.ToString();
    }

    //引导任务“捕捉小动物”：刷新捕网数量
    public void DisposeCatchAnimalTask()
    {
        UpdateToolNum();
    }
}
