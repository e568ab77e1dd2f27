/*
 * Starts a street contest by setting the contest type and moving to the contest scene, and marks
 * the guided street-event task in GameData.
 */
using UnityEngine;

/// <summary>
/// 街道场景：街道对战开始时进入比赛场景
/// </summary>
public class StreetManager : MonoBehaviour
{
    public static StreetManager instance;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    //街道对战：比赛类型 2
    public void StartChallengeStreetDog()
    {
        // Written before ChangeGameScene, so it already holds 2 when the scene switches.
        GameData.instance.DogContestType = 2;
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMECONTEST);
    }

    //引导任务“街道事件”：下一次街道事件放在自己家门口
    public void DisposeEventTask()
    {
        GameData.instance.StreetFristFlag = true;
    }
}
