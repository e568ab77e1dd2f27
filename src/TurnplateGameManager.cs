/*
 * Snaps the wheel to the server's slot on the first Update after WaitForServer is set, then clears
 * the flag so each result is applied once.
 */
using UnityEngine;

/// <summary>
/// 街道的幸运转盘：抽奖请求发出后转盘等服务器的结果，结果到了（WaitForServer）就停到抽中的格子。
/// </summary>
public class TurnplateGameManager : MonoBehaviour
{
    public static TurnplateGameManager instance;

    //转盘和它的格子数
    public Transform Plate;
    public int SlotCount = 8;
    //服务器抽中的格子
    public int TurnplateGameID;
    //服务器的结果到了
    public bool WaitForServer;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    void Update()
    {
        if (!WaitForServer)
            return;
        WaitForServer = false;
        // Each slot spans 360/SlotCount degrees, turned clockwise. For example, 8 slots and slot 3
        // give -135 degrees about Z.
        Plate.eulerAngles = new Vector3(0f, 0f, -360f / SlotCount * TurnplateGameID);
    }
}
