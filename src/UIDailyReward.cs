using UnityEngine;

/// <summary>
/// 连续登录奖励条: one mark per login day; ShowDay lights the marks up to the days logged in a row
/// and shows the bar, CloseDay hides it.
/// </summary>
public class UIDailyReward : MonoBehaviour
{
    public static UIDailyReward instance;

    public UIPanel DailyRewardPanel;
    public UIStateToggleBtn[] DayMarks = new UIStateToggleBtn[0];

    void Awake()
    {
        instance = this;
    }

    public void ShowDay(int days)
    {
        for (int i = 0; i < DayMarks.Length; i++)
        {
            DayMarks[i].SetState(i < days ? 1 : 0);
        }
        DailyRewardPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
    }

    public void CloseDay()
    {
        DailyRewardPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
    }
}
