using System;
using UnityEngine;

/// <summary>
/// A label that counts CountDownTime down while CountDownEnable is set and shows Format with "X"
/// replaced by the time left, until it reaches zero. With the count off it shows Format as it is.
/// </summary>
public class CountDownSpriteText : SpriteText
{
    public TimeSpan CountDownTime;
    public bool CountDownEnable;
    string format = string.Empty;

    public string Format
    {
        get { return format; }
        set
        {
            format = value;
            Text = CountDownEnable ? ShowText() : format;
        }
    }

    void Update()
    {
        if (!CountDownEnable)
            return;
        CountDownTime -= TimeSpan.FromSeconds(Time.deltaTime);
        if (CountDownTime <= TimeSpan.Zero)
        {
            CountDownTime = TimeSpan.Zero;
            CountDownEnable = false;
        }
        Text = ShowText();
    }

    string ShowText()
    {
        return format.Replace("X", DataAnalysis.GetCountDownShowText(CountDownTime));
    }
}
