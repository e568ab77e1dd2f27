// Stand-in for EZ GUI's UIRadioBtn: Value is true when selected; selecting a button deselects the
// others of its group. A button's group is the one SetGroup gave it, else its parent transform
// (the buttons side by side). Each change of Value calls the value-changed handler.
using System.Collections.Generic;

public class UIRadioBtn : UIControlBase
{
    static readonly List<UIRadioBtn> buttons = new List<UIRadioBtn>();
    bool selected;
    object group;

    public UIRadioBtn()
    {
        buttons.Add(this);
    }

    public object radioGroup
    {
        get { return group ?? transform.parent; }
    }

    public void SetGroup(object g)
    {
        group = g;
    }

    public bool Value
    {
        get { return selected; }
        set
        {
            if (selected == value)
                return;
            selected = value;
            if (value)
            {
                buttons.RemoveAll(b => b == null);
                foreach (UIRadioBtn b in buttons.ToArray())
                {
                    if (b != this && b.selected && Equals(b.radioGroup, radioGroup))
                        b.Value = false;
                }
            }
            ValueChanged();
        }
    }

    protected override void OnTap()
    {
        Value = true;
    }
}
