/*
 * A single UIContest registers itself as the static instance. Other code fills the Obtain* reward
 * fields and ReturnSceneType, then calls ChangeState, which shows one result window, copies the
 * rewards into the labels and points the return button at ReturnScene.
 */
using UnityEngine;

/// <summary>
/// 比赛场景的界面（争霸、街道对战、抢夺）。上报比赛结果后，服务器的回复（NetPremier、NetStreet）
/// 填入奖励，ChangeState 打开胜、平、负的结果窗口；结果窗口的返回按钮回到比赛前的场景。
/// </summary>
public class UIContest : MonoBehaviour
{
    //比赛结果
    public enum CONTEST_ROUND
    {
        BONUS,
        DRAW,
        FAIL,
    }

    public static UIContest instance;

    //服务器给的奖励
    public int ObtainGoldNum;
    public int ObtainHeartExp;
    public int ObtainMaturityNum;
    public int ObtainTrophyNum;
    public int ObtainScore;
    //1 争霸、3 抢夺：回到好友家；2 街道对战：回到街道
    public int ReturnSceneType;
    //结果已经上报，在等服务器的回复
    public bool StartCheck;

    //胜、平、负三个结果窗口，按 CONTEST_ROUND 的顺序
    public GameObject[] RoundWindows;
    public SpriteText GoldText;
    public SpriteText ExpText;
    public SpriteText MaturityText;
    public SpriteText TrophyText;
    public SpriteText ScoreText;
    public UIButton ReturnBtn;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        // The field is cleared only while it still points at this object, so destroying an older
        // screen does not undo a newer screen's Awake.
        if (instance == this)
            instance = null;
    }

    //打开 round 的结果窗口，显示奖励
    public void ChangeState(CONTEST_ROUND round)
    {
        for (int i = 0; i < RoundWindows.Length; i++)
        {
            // The enum value is used as the array index: DRAW (1) turns on RoundWindows[1] and
            // turns off every other window.
            RoundWindows[i].SetActive(i == (int)round);
        }
        GoldText.Text = ObtainGoldNum.ToString();
        ExpText.Text = ObtainHeartExp.ToString();
        MaturityText.Text = ObtainMaturityNum.ToString();
        TrophyText.Text = ObtainTrophyNum.ToString();
        ScoreText.Text = ObtainScore.ToString();
        ReturnBtn.scriptWithMethodToInvoke = this;
        ReturnBtn.methodToInvoke = "ReturnScene";
    }

    void ReturnScene()
    {
        // Only type 2 returns to the street; every other value, including an unset 0, goes to the
        // friend's house.
        if (ReturnSceneType == 2)
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMESTREET);
        else
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._FRIENDSHOUSE);
    }
}
