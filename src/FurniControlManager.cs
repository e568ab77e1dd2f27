/*
 * Holds the scene-wide flag for whether furniture can be clicked. The static instance is the last
 * one awakened, and only that same object clears it when destroyed.
 */
using UnityEngine;

/// <summary>
/// 家具的点击互动开关
/// </summary>
public class FurniControlManager : MonoBehaviour
{
    public static FurniControlManager instance;

    //能否点家具互动
    public bool CanFurniInteract = true;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public void PutOnOffFurniInteract(bool isopen)
    {
        CanFurniInteract = isopen;
    }

    //引导任务“收集家具产出”：打开家具互动
    public void DisposeCollectTask()
    {
        PutOnOffFurniInteract(true);
    }
}
