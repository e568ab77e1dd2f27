/*
 * Shows a dog's marriage and pregnancy details and related dog panels. UIDogsMateContent checks
 * whether the current dog from InfoExChange is married. If so, it queues a request for the mate's
 * dog record, and when the reply arrives it fills the mate panels and offers divorce only when the
 * shown dog's mate matches the selected dog's mate. UIDogsMateInfo prints marriage and pregnancy
 * text and runs a once-per-second birth countdown, stopped on new data, on reaching the birth time
 * or on disable. UIDogsMoreInfo adds extended attributes and a personality icon to
 * UIDogsAttribute, and UIDogsOwnerContent shows the current dog's attributes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIDogsMateContent : BaseUIContent
{
    public MyPackSpriteText VisitBtnText;
    public MyPackSpriteText DivorceBtnText;
    public SpriteText character_show_text;
    public UIDogsMateInfo DogsMateUI;
    public UIDogsAttribute DogsUI;
    public GameObject HasMateObj;
    public GameObject NoMateObj;
    public MyPackSpriteText NoMateNote;
    private DogsLShowInfo MateShowInfo = new DogsLShowInfo();
    public DogsLShowInfo CurDogShowInfo
    {
        get
        {
            return InfoExChange.instance.CurDogShowInfo;
        }
    }

    protected override void Start()
    {
        VisitBtnText.mText = CatsGameDefines.Visit_Btn_Show_Text;
        DivorceBtnText.mText = CatsGameDefines.DIVORCE_BTN_SHOW_TEXT;
        character_show_text.Text = CatsGameDefines.CharacterValue;
        base.Start();
    }

    public override void Show(object mood)
    {
        // Clears the note before deciding which panel to show.
        NoMateNote.mText = " ";
        DogsMatePreShow();
    }

    public override void Hide(object mood)
    {
        base.Hide(mood);
    }

    void DogsMatePreShow()
    {
        if (!CurDogShowInfo.HasMarry)
        {
            HelperTool.EnableGameObj(NoMateObj, true);
            HelperTool.EnableGameObj(HasMateObj, false);
            NoMateNote.mText = CatsGameDefines.DOGNOMATE;
        }
        else
        {
            HelperTool.EnableGameObj(NoMateObj, false);
            // HasMateObj is left as it is here, and the reply handler turns it on or off.
            MyRequestChecker.AddOneRequest(ReqMateInfo);
        }
    }


    void DogsHasMateShow()
    {
        // The reply can come back after the content is closed, and in that case nothing is drawn.
        if (!IsON)
            return;
        HelperTool.EnableGameObj(HasMateObj, true);
        DogsMateUI.ShowInfo(MateShowInfo);
        DogsUI.ShowInfo(MateShowInfo);
        protocol.PtCntUserDogInfo mydogInfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        // The divorce button is shown only when both the mate user ID and the mate dog ID equal
        // those of the player's selected dog.
        if (CurDogShowInfo.info.MateUserID == mydogInfo.MateUserID && CurDogShowInfo.info.MateUserDogID == mydogInfo.MateUserDogID)
        {
            DivorceBtnText.gameObject.transform.parent.gameObject.SetActive(true);
        }
        else
        {
            DivorceBtnText.gameObject.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A two-step request run through MyRequestChecker. The first step sends the mate lookup and
    /// yields false. The second step reads the outcome stored in data: on success with a dog record
    /// it fills MateShowInfo and draws the panels, otherwise it hides the mate panel. It then
    /// yields true.
    /// </summary>
    IEnumerable<bool> ReqMateInfo(MyRequestChecker data)
    {
        if (NetControl.instance != null)
        {
            NetControl.instance.netbase.GetOthersDogInfo(CurDogShowInfo.info.MateUserID, CurDogShowInfo.info.MateUserDogID, string.Empty);
        }
        yield return false;
        if (data.IsSucess && data.ReData is protocol.PtCntUserDogInfo)
        {
            MateShowInfo.SetNewData((protocol.PtCntUserDogInfo)data.ReData);
            DogsHasMateShow();
        }
        else
        {
            HelperTool.EnableGameObj(HasMateObj, false);
        }
        yield return true;
    }

    /// <summary>
    /// Repeats the check from DogsHasMateShow before asking for confirmation. The break request
    /// itself is sent only from DivorceConfirm.
    /// </summary>
    public void DogDivorceBtn(UIButton button)
    {
        protocol.PtCntUserDogInfo mydogInfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        if (CurDogShowInfo.info.MateUserID == mydogInfo.MateUserID && CurDogShowInfo.info.MateUserDogID == mydogInfo.MateUserDogID)
        {//可以离婚
            UINoteWindow note = new UINoteWindow();
            note.note1 = CatsGameDefines.DISCOVICE_CONFIRM;
            note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            note.UINoteWindowComFirmDele = DivorceConfirm;
            UINoteWindow.instance.AddOneShowToNoteList(note);
        }
    }

    public void DivorceConfirm()
    {
        // Switching the first tab off and back on fires its change handler again with the button
        // on, so that tab's state is selected anew before the break request goes out.
        UIL2TypeWindow.instance.L2Type_rb[0].Value = false;
        UIL2TypeWindow.instance.L2Type_rb[0].Value = true;

        protocol.PtCntUserDogInfo mydogInfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        // Uses the selected dog's own IDs, not those of the shown record.
        NetControl.instance.netbase.DogBreakMarriage(mydogInfo.UserDogID, mydogInfo.MateUserID, mydogInfo.MateUserDogID);
    }
    public void VisitMateHouse(UIButton button)
    {
        UIHouse.instance.VisitRoleInfoHouse(CurDogShowInfo.info.MateUserID);
    }
}


public class UIDogsMateInfo : UIBaseShowObj<DogsLShowInfo>
{
    public MyPackSpriteText MarryData;
    public MyPackSpriteText MarryDay;
    public MyPackSpriteText PregnancyState;
    public MyPackSpriteText PregnancyInfo;
    public MyPackSpriteText MarryInfo;
    public MyPackSpriteText PregnanyHealth;
    public MyPackSpriteText BirthPuppyCounter;

    public System.DateTime BirthPuppyTime;

    void Start()
    {
        PregnancyInfo.mText = CatsGameDefines.PREGNANCY_INFO;
        MarryInfo.mText = CatsGameDefines.DOG_MARRY_INFO;
    }

    public override void ShowInfo(DogsLShowInfo DogsInfo)
    {
        MarryData.mText = DogsInfo.MarryData;
        MarryDay.mText = DogsInfo.MarryDay;
        PregnancyState.mText = DogsInfo.PregnancyState;
        PregnanyHealth.mText = " ";
        // A previous dog's countdown stops here; a pregnant dog starts its own below.
        ShowOrHideBirthPuppyTime(false);
        if (DogsInfo.HasPregDog)
        {
            PregnanyHealth.mText = CatsGameDefines.PregnantHealthValue + DogsInfo.PregFetation.ToString();
            // The countdown starts only when LastParturitionTime parses as a date. Otherwise only
            // the health value appears.
            if (System.DateTime.TryParse(DogsInfo.info.LastParturitionTime, out BirthPuppyTime))
            {
                ShowOrHideBirthPuppyTime(true);
            }
        }
    }

    /// <summary>
    /// true starts ShowCurrentLeftEnergyRusumeTime at once and every second after. false cancels it
    /// and blanks the counter text.
    /// </summary>
    void ShowOrHideBirthPuppyTime(bool ishow)
    {
        if (ishow)
        {
            InvokeRepeating("ShowCurrentLeftEnergyRusumeTime", 0, 1);
        }
        else
        {
            CancelInvoke("ShowCurrentLeftEnergyRusumeTime");
            BirthPuppyCounter.mText = " ";
        }
    }

    void ShowCurrentLeftEnergyRusumeTime()
    {
        // Once game time reaches the birth time, the repeat cancels itself. Otherwise the
        // remaining span is written after PregnantCountDownValue.
        if (BirthPuppyTime <= DataAnalysis.GetGameTime())
        {
            ShowOrHideBirthPuppyTime(false);
        }
        else
        {
            BirthPuppyCounter.Text = CatsGameDefines.PregnantCountDownValue + DataAnalysis.GetCountDownShowText((BirthPuppyTime - DataAnalysis.GetGameTime()));
        }
    }

    /// <summary>
    /// Stops the repeating countdown when the object is disabled, so it doesn't keep writing while
    /// hidden.
    /// </summary>
    void OnDisable()
    {
        ShowOrHideBirthPuppyTime(false);
    }
}

public class UIDogsMoreInfo : UIDogsAttribute
{
    public SpriteText DogsObeyText;
    public SpriteText DogsSkillText;
    public SpriteText DogsTiredText;
    public SpriteText DogsAgileText;
    public SpriteText DogsStaminaText;

    public SpriteText CharacterDescribeText;

    public SpriteText MaturityText;

    public GameObject IconPosi;
    GameObject CharacterIconObj;
    /// <summary>
    /// 服务器传过来的性格图标名
    /// </summary>
    string charactericon = string.Empty;
    /// <summary>
    /// Only a changed name rebuilds the icon: the old instance is destroyed and the named prefab is
    /// added under IconPosi. The stored name starts empty, so the first non-empty name creates an
    /// icon.
    /// </summary>
    public string CharacterICon
    {
        set
        {
            if (charactericon != value)
            {
                if (CharacterIconObj != null)
                {
                    Destroy(CharacterIconObj);
                }
                CharacterIconObj = HelperTool.AddPrefabToParent(IconPosi, value);
                charactericon = value;
            }
        }
    }
    protected override void Start()
    {
        base.Start();
        PlentyTextObject.FindChild("obey_show_text").GetComponent<SpriteText>().Text = CatsGameDefines.ObeyWordValue;
        PlentyTextObject.FindChild("skill_show_text").GetComponent<SpriteText>().Text = CatsGameDefines.SkillWordValue;
        PlentyTextObject.FindChild("health_show_text").GetComponent<SpriteText>().Text = CatsGameDefines.HealthWordValue;
        PlentyTextObject.FindChild("tired_show_text").GetComponent<SpriteText>().Text = CatsGameDefines.TiredWordValue;
    }
    public override void ShowInfo(DogsLShowInfo data)
    {
        base.ShowInfo(data);
        MaturityText.Text = data.DogsMatrity;
        DogsObeyText.Text = data.info.Obedience.ToString();
        DogsSkillText.Text = PtDogMotionInfoConfig.GetMotionDescribe(data.info.BornMotion);
        DogsAgileText.Text = data.AttackValue;
        DogsStaminaText.Text = data.info.C_Stamina.ToString();
        DogsTiredText.Text = DogsShowInfo.GetDogTiredValue(data.info.RobFatigue);
        CharacterDescribeText.Text = DogsCharacterShowInfo.GetDogsCharacterDescribe(data.info.Traits1);
        CharacterICon = DogsCharacterShowInfo.GetDogsCharacterIcon(data.info.Traits1);

        // The mate ID is written only for a married dog owned by the current player.
        if (DogsStatus != null && data.HasMarry && data.UserID == GameData.instance.RoleInfo.UserID)
        {
            //商城进来会没配偶信息
            DogsStatus.mText = data.info.MateUserID.ToString();
        }
    }
}

public class UIDogsOwnerContent : MyDataContent<PlayerLShowInfo>
{
    public UIDogsAttribute DogsUI;

    protected override void Start()
    {
        base.Start();
    }
    public DogsLShowInfo CurDogShowInfo
    {
        get
        {
            return InfoExChange.instance.CurDogShowInfo;
        }
    }
    public override void Show(object mood)
    {
        base.Show(mood);
        // Fills the attribute panel from the current dog before the base refresh.
        DogsUI.ShowInfo(CurDogShowInfo);
        OnRefresh();
    }
}
