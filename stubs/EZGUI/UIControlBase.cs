// Stand-in for the members that the game calls on every EZ GUI control (UIButton, UIStateToggleBtn,
// UIRadioBtn, UISlider, UIProgressBar, UITextField): Text, Data/data, controlIsEnabled, spriteText,
// scriptWithMethodToInvoke/methodToInvoke/whenToInvoke and SetValueChangedDelegate.
// There is no pointer input: a test taps a control by calling Tap().
using System.Reflection;
using UnityEngine;

public class UIControlBase : UISpriteBase, IUIObject, IEZDragDrop
{
    public object data;
    public MonoBehaviour scriptWithMethodToInvoke;
    public string methodToInvoke = "";
    public POINTER_INFO.INPUT_EVENT whenToInvoke;
    string text = "";
    SpriteText label;
    EZValueChangedDelegate changeDelegate;

    public object Data
    {
        get { return data; }
        set { data = value; }
    }

    // A disabled control ignores taps.
    public bool controlIsEnabled { get; set; } = true;

    // The label: the SpriteText on the control's object or under it.
    public SpriteText spriteText
    {
        get
        {
            if (label == null)
                label = GetComponentInChildren<SpriteText>();
            return label;
        }
    }

    // Shown by the label when there is one, else kept by the control.
    public string Text
    {
        get { return spriteText != null ? spriteText.Text : text; }
        set
        {
            text = value;
            if (spriteText != null)
                spriteText.Text = value;
        }
    }

    public void SetValueChangedDelegate(EZValueChangedDelegate del)
    {
        changeDelegate = del;
    }

    protected void ValueChanged()
    {
        if (changeDelegate != null)
            changeDelegate(this);
    }

    // What a tap does to the control itself (toggle, select) before the method is invoked.
    protected virtual void OnTap()
    {
    }

    // A tap: the control reacts, then scriptWithMethodToInvoke's method named methodToInvoke is
    // called, with this control when that method takes one parameter.
    public void Tap()
    {
        if (!controlIsEnabled)
            return;
        OnTap();
        if (scriptWithMethodToInvoke == null || string.IsNullOrEmpty(methodToInvoke))
            return;
        MethodInfo method = FindMethod(scriptWithMethodToInvoke.GetType(), methodToInvoke);
        if (method == null)
        {
            Debug.LogError(name + ": no method " + methodToInvoke + " on " + scriptWithMethodToInvoke.GetType().Name);
            return;
        }
        object[] args = method.GetParameters().Length == 1 ? new object[] { this } : null;
        method.Invoke(scriptWithMethodToInvoke, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    // Looked up by name on the target's own type and its bases; an overload taking this control
    // wins over one taking nothing.
    MethodInfo FindMethod(System.Type type, string methodName)
    {
        MethodInfo noArgs = null;
        for (System.Type t = type; t != null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (m.Name != methodName)
                    continue;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(this))
                    return m;
                if (ps.Length == 0 && noArgs == null)
                    noArgs = m;
            }
        }
        return noArgs;
    }
}
