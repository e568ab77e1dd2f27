// Stand-in for EZ GUI's UISlider: Value 0..1, the value-changed handler called on each change,
// and stopKnobFromEdge, the knob's inset from each end of the bar.
using System;

public class UISlider : UIControlBase
{
    public float stopKnobFromEdge;
    float value;

    public float Value
    {
        get { return value; }
        set
        {
            float v = Math.Clamp(value, 0f, 1f);
            if (v == this.value)
                return;
            this.value = v;
            ValueChanged();
        }
    }
}
