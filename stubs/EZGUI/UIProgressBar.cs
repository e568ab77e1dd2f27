// Stand-in for EZ GUI's UIProgressBar (subclassed by MyPackUIProcessBar): Value is the filled
// fraction, 0..1.
using System;

public class UIProgressBar : UIControlBase
{
    float value;

    public float Value
    {
        get { return value; }
        set { this.value = Math.Clamp(value, 0f, 1f); }
    }
}
