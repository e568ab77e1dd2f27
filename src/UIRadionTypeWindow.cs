using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base for windows with a row of radio tabs; Data on each button holds its 1-based index.
/// </summary>
public class UIRadionTypeWindow : MonoBehaviour 
{
    //num of radio button that will appear in L2 Type Window
    protected int actucial_rb_num = 0;
    // the RadioButtons relate to L2 Type Window
    public UIRadioBtn[] L2Type_rb = new UIRadioBtn[0];//Watch out!   initialized default value is empty
    //name of current radiobutton
    string cur_rb_statename;
    //whether Deal with delegate?
    bool IsDealDelegate = true;// your can add the Extend Properties 
    // the method to Deal with RB change state
    event EZValueChangedDelegate ChangeRBStateDele;
	// Use this for initialization
	protected virtual void Start () 
    {
        ChangeRBStateDele = null;
        for(int i = 0;i < L2Type_rb.Length;++i)
        {
            L2Type_rb[i].SetValueChangedDelegate(RadioBtnChangeStateFunction);
            L2Type_rb[i].Data = i+1;
        }
	}
    public void RadioBtnChangeStateFunction(IUIObject obj)
    {
        UIRadioBtn target = (UIRadioBtn)obj;
        //if the RB is not pressed,then do nothing
        if(!target.Value)
        {
            return;
        }
        if(target.name != cur_rb_statename)
        {
            cur_rb_statename = target.name;
        }
        // Skipped while SelectRadioButton sets a value, so a selection made in code does not fire
        // the handler.
        if(ChangeRBStateDele != null && IsDealDelegate)
        {
            ChangeRBStateDele(obj);
        }
    }
    //to help Seperate the  button texts from the arrg
    IEnumerable<string> GetTexts(string[] txts)
    {
        for (int i = 0; i < txts.Length; i++)
        {
            yield return txts[i];
        }
    }
    /// <summary>
    /// setup the RadioButtons in L2 Type Window
    /// </summary>
    /// <param name="del">the EZValueChangedDelegate method</param>
    /// <param name="LableNames">the Lables that rows on each Button</param>
    public virtual void SetUpRadioButton(EZValueChangedDelegate del,string LableNames)
    {
        // Replaces rather than adds to any earlier handler, so only del is called afterwards.
        ChangeRBStateDele = null;//Watch out
        actucial_rb_num = 0;
        ChangeRBStateDele += del;
        string[] lables_arr = LableNames.Split('|');
        int index = 0;
        #region setup show active button
        for(index = 0;index < L2Type_rb.Length;++index)
        {
            if(index < lables_arr.Length)
            {
                actucial_rb_num ++;
                L2Type_rb[index].Hide(false);
            }
            else
            {
                L2Type_rb[index].Hide(true);
            }
        }
        #endregion
        #region setup Button's Name
        index = 0;
        foreach(string str in GetTexts(lables_arr))
        {
            L2Type_rb[index].name = str;
            // Text is blanked here; the three-argument overload fills it in afterwards.
            L2Type_rb[index].Text = " ";
            index ++;
        }
        #endregion
    }
    public void SetUpRadioButton(EZValueChangedDelegate del,string LableNames,string Lable_Text)
    {
        SetUpRadioButton(del,LableNames);
        int index = 0;
        string[] txts_lables = Lable_Text.Split('|');
        #region setup Button Text
        foreach(string str in GetTexts(txts_lables))
        {
            L2Type_rb[index].Text = str;
            index ++;
        }
        #endregion
    }
    /// <summary>
    /// Clears the handler and hides every tab, for windows that have no tabs.
    /// </summary>
    public void SetUpRadioButton()
    {
        ChangeRBStateDele = null;
        actucial_rb_num = 0;
        for(int i = 0;i < L2Type_rb.Length;++i)
        {
            L2Type_rb[i].Hide(true);
        }
    }
    public void ClearRBSelection()
    {
        for(int i = 0;i < L2Type_rb.Length;++i)
        {
            if(L2Type_rb[i].Value)
            {
                L2Type_rb[i].Value = false;
            }
        }
    }
    public void SelectRadioButton(int index)
    {
        IsDealDelegate = false;
        L2Type_rb[index].Value = true;
        IsDealDelegate = true;
    }
}
