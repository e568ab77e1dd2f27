/*
 * Runs the level-2 dog detail window. It sets up the tab buttons, switches between the owner,
 * action, mate and change-info contents, and reports each state change to the tutorial trigger. An
 * int mood gives the three-tab view with default dog info, while a dog info record gives an
 * owner-only view of that dog. IME composition is on only while editing in the change-info
 * content. A soul counter appears on the action tab and is updated through a callback given to the
 * network layer.
 */
using UnityEngine;

public class UIDogsDetail : MyL2BaseContent
{

    public enum DogsDetailState
    {
        Empty_State,
        Doginfo_State,
        DogsAction_State,
        DogsMate_State,
        DogsChange_State
    }
    private DogsDetailState dogstate;


    private GameObject DogSoulNumObj;

    //战魂数量
    private SpriteText DogSoulNumTxt;


    //主要用于新手指导两用一的函数，如果为true则之前已经Open_DogActionContent，如果为false则之前没有Open_DogActionContent
    private static bool _beOpen = false;

    void ChangeDogsDetailState(DogsDetailState state)
    {
        dogstate = state;
        UITutorial.instance.TutorialTrigger((int)UIHouse.cur_showstate, (int)state);
    }

    protected override  void Start()
    {
        base.Start();

        // Routes the house's change-info request to L2_Change.
        UIHouse.instance.ReturnDogsChangeInfoEvnet = L2_Change;

        DogSoulInit();
    }

    public override void Show(object mood)
    {
        base.Show(mood);
        _beOpen = true;
    }

    protected override void L2_SetupPre()
    {
        this.CurShowName = CatsGameDefines.DogsDetailTitile;
        // An int mood gets three tabs. Any other mood is cast to PtCntUserDogInfo and shown with
        // the owner tab only.
        if (BaseUIContent.mooddata.GetType() == typeof(int))
        {
            UIL2TypeWindow.instance.SetUpRadioButton(this.ChangeDogsDetialRadioFunction, "Label_DogsOwner|Label_DogsAction|Label_DogsMate", CatsGameDefines.DogDetailLabelText);
            UIL2TypeWindow.instance.ShowExtraRadioButton(6, "Label_DogsHelp", string.Empty);
            InfoExChange.instance.SetDogsInfo();
        }
        else
        {
            UIL2TypeWindow.instance.SetUpRadioButton(this.ChangeDogsDetialRadioFunction, "Label_DogsOwner", CatsGameDefines.DogDetailLabelText);
            UIL2TypeWindow.instance.ShowExtraRadioButton(6, "Label_DogsHelp", string.Empty);
            InfoExChange.instance.SetDogsInfo(0, (protocol.PtCntUserDogInfo)BaseUIContent.mooddata);
        }
    }

    public void ChangeDogsDetialRadioFunction(IUIObject obj)
    {
        UIRadioBtn radioBtn = (UIRadioBtn)obj;
        // Radio buttons also report being switched off, and only the one switched on acts.
        if (!radioBtn.Value)
            return;

        this.ChangeDogsDetailState((DogsDetailState)(int)radioBtn.Data);
        Input.imeCompositionMode = IMECompositionMode.Off;//在狗狗页面不可以切换语言

        // Drops the first six characters of the button name, so "Label_DogsOwner" selects
        // "DogsOwner".
        BaseUIContent.SelectOne(obj.name.Substring(6), CatsGameDefines.DogsHelpInfo);
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
        {
            // The change button shows only on the owner tab, and only in the house or backyard
            // scenes.
            UIL2TypeWindow.instance.ShowHideChangeBtn(obj.name == "Label_DogsOwner");
        }
        else
        {
            UIL2TypeWindow.instance.ShowHideChangeBtn(false);
        }

        ShowHideDogSoulNum(obj.name == "Label_DogsAction");

    }

    public override void L2_Change()
    {
        base.L2_Change();
        BaseUIContent.SelectOne("DogsChange");
        ChangeDogsDetailState(DogsDetailState.DogsChange_State);
        UIL2TypeWindow.instance.Cur_Show_Name = CatsGameDefines.ChangeInfoTitile;
        Input.imeCompositionMode = IMECompositionMode.On;//在用户改名和性别的时候可以切换语言
    }

    public override void L2_Back()
    {
        base.L2_Back();
        BaseUIContent.SelectOne("DogsOwner");            
        ChangeDogsDetailState(DogsDetailState.Doginfo_State);
        UIL2TypeWindow.instance.ShowHideChangeBtn(true);
        UIL2TypeWindow.instance.Cur_Show_Name = CatsGameDefines.DogsDetailTitile;
        Input.imeCompositionMode = IMECompositionMode.Off;//在狗狗页面不可以切换语言
    }

    public override void L2_Close()
    {
        ChangeDogsDetailState(DogsDetailState.Empty_State);
        Input.imeCompositionMode = IMECompositionMode.Off;
        base.L2_Close();
        Hide(null);
        InfoExChange.instance.SetDogsInfo();
    }

    /// <summary>
    /// Only a UIDogsActionItem caller reads the flag. Any other caller gets false, and Set_beOpen
    /// ignores such callers in the same way.
    /// </summary>
    public static bool Get_beOpen(object item)
    {
        if (item is UIDogsActionItem)
        {            
            return _beOpen;
        }
        else
        { return false; }
    }

    public static void Set_beOpen(object item, bool value)
    {
        if (item is UIDogsActionItem)
        {
            _beOpen = value;
        }
    }

    #region 战魂
    private void DogSoulInit()
    {
        // Needs a child named DogSoulNum. This runs from Start, and until then the counter can't
        // be shown or hidden.
        DogSoulNumObj = base.transform.FindChild("DogSoulNum").gameObject;
        DogSoulNumTxt = DogSoulNumObj.GetComponent<SpriteText>();
    }

    private void ShowHideDogSoulNum(bool isShow)
    {
        if (isShow)
        {
            DogSoulNumObj.SetActive(true);
            DogSoulNumTxt.Text = CatsGameDefines.DogSoulTxt + GameData.instance.RoleInfo.DogSoul;
        }
        else
        {
            DogSoulNumObj.SetActive(false);
        }

        // Registered on every tab switch, whether the counter is shown or hidden, so a server
        // update still rewrites the text while the counter is hidden.
        NetBehavior.instance.FunctionRefreshDogSoulNum = RefreshDogSoulNum;
    }

    public void RefreshDogSoulNum(int dogSoulNum)
    {
        DogSoulNumTxt.Text = CatsGameDefines.DogSoulTxt + dogSoulNum;
    }


    #endregion

}
