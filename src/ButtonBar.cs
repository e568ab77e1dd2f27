/*
 * Drives a pop-up bar of four buttons. The caller labels each button and binds it to a method
 * named by string, attaches the bar to a parent through loacl_parent_transfrom, and then sets pos,
 * which places and shows it. Each show starts a four-second coroutine that hides the bar.
 * Assigning true to Dis_Enalbe hides it at once. Hiding either destroys the object, when
 * IsHideMoodDestroy is set, or parks it inactive under Hide_Parent so it can be shown again.
 */
using UnityEngine;
using System.Collections;

public class ButtonBar : MonoBehaviour {
    public GameObject Hide_Parent;
    public UIButton _1_Button;
    public UIButton _2_Button;
    public UIButton _3_Button;
    public UIButton _4_Button;
    public System.Object Date = null;
    public bool IsHideMoodDestroy = false;
    private Vector3 _pos = new Vector3(0, 260, -50);
    bool IsShow;

    /// <summary>
    /// Write-only: assigning true hides the bar now, and assigning false does nothing.
    /// </summary>
    public bool Dis_Enalbe
    {
        set
        {
            if (value)
            {
                HideButtonBar();
            }
        }
    }
    public Transform loacl_parent_transfrom
    {
        set
        {
            this.gameObject.transform.parent = value;
        }
    }
    /// <summary>
    /// The value is offset by _pos, so (10,0,0) lands at local (10,260,-50). Setting it also
    /// restarts the four-second auto-hide.
    /// </summary>
    public Vector3 pos
    {
        set
        {
            this.gameObject.transform.localPosition = value + _pos;
            ShowButtonBar();
        }
    }
    /// <summary>
    /// Sets the label and the target method, named by string on script, for the first button; the
    /// next three setters do the same for their own buttons.
    /// </summary>
    public void SetButtonMethod_1(MonoBehaviour script, string method, string show)
    {
        _1_Button.Text = show;
        _1_Button.scriptWithMethodToInvoke = script;
        _1_Button.methodToInvoke = method;
    }
    public void SetButtonMethod_2(MonoBehaviour script, string method, string show)
    {
        _2_Button.Text = show;
        _2_Button.scriptWithMethodToInvoke = script;
        _2_Button.methodToInvoke = method;
    }
    public void SetButtonMethod_3(MonoBehaviour script, string method, string show)
    {
        _3_Button.Text = show;
        _3_Button.scriptWithMethodToInvoke = script;
        _3_Button.methodToInvoke = method;
    }
    public void SetButtonMethod_4(MonoBehaviour script, string method, string show)
    {
        _4_Button.Text = show;
        _4_Button.scriptWithMethodToInvoke = script;
        _4_Button.methodToInvoke = method;
    }
    public void SetButtonMethod_5(MonoBehaviour script, string method, string show)
    {
    }
    private void HideButtonBar()
    {
        // Unity's equality operator makes a destroyed component compare equal to null, so a call
        // after Destroy returns here.
        if (this == null)
            return;

        if (IsHideMoodDestroy)
        {
            IsShow = false;
            Destroy(this.gameObject);
        }
        else
        {
            IsShow = false;
            // Parked far above view and inactive, so a later pos assignment can bring the same
            // object back.
            this.gameObject.transform.parent = Hide_Parent.transform;
            this.gameObject.transform.localPosition = new Vector3(0, 1000, 0);
            this.gameObject.SetActive(false);
        }
    }
    private void ShowButtonBar()
    {
        // A repeat show stops the pending timer first, so only the newest show's four seconds
        // count.
        if (IsShow)
        {
            CanceLastShow();
        }
        IsShow = true;
        this.gameObject.SetActive(true);
        StartCoroutine("AutoHideBar");

    }
    /// <summary>
    /// Re-enables, whitens and unhides all four buttons, undoing whatever state a caller left on
    /// them.
    /// </summary>
    public void ResetButton()
    {
        _1_Button.controlIsEnabled = true;
        _1_Button.Color = Color.white;
        _1_Button.Hide(false);

        _2_Button.controlIsEnabled = true;
        _2_Button.Color = Color.white;
        _2_Button.Hide(false);

        _3_Button.controlIsEnabled = true;
        _3_Button.Color = Color.white;
        _3_Button.Hide(false);

        _4_Button.controlIsEnabled = true;
        _4_Button.Color = Color.white;
        _4_Button.Hide(false);
    }
   
    void Start()
    {
        if (Hide_Parent == null)
            Hide_Parent = GameObject.Find("UI Container");
    }
    private void CanceLastShow()
    {
        StopCoroutine("AutoHideBar");
    }
    IEnumerator AutoHideBar()
    {
        yield return new WaitForSeconds(4);
        HideButtonBar();
    }
}
