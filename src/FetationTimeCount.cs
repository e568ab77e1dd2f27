/*
 * Runs a countdown label that updates once a second. CountTime parses the target time, finds the
 * text and starts the repeat, and ShowLeftTime stops itself once the target is reached.
 */
using System;
using UnityEngine;

/// <summary>
/// 育婴室宝宝的倒计时：每秒把到 CountTime 给的时间还剩多久（时:分:秒）写到本物体（或子物体）的文字上，到点显示 00:00:00 并停止
/// </summary>
public class FetationTimeCount : MonoBehaviour
{
    DateTime countTime;
    SpriteText timeText;

    public void CountTime(string time)
    {
        countTime = DataAnalysis.ConvertDateTime(time);
        timeText = GetComponentInChildren<SpriteText>();
        // The first tick runs at once, so the label does not wait a second before showing a value.
        InvokeRepeating("ShowLeftTime", 0, 1);
    }

    void ShowLeftTime()
    {
        TimeSpan left = countTime - DataAnalysis.GetGameTime();
        timeText.Text = DataAnalysis.GetCountDownShowText(left);
        if (left <= TimeSpan.Zero)
        {
            CancelInvoke("ShowLeftTime");
        }
    }
}
