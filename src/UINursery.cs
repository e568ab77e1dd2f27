/*
 * Runs the nursery screen: it wires scene buttons to its own public methods by name, shows the
 * current baby pet with a countdown, and sends take-in, exchange and dog-soul requests through
 * NetControl. Init must run first, since it caches the objects every other method uses and creates
 * the pet when GameData already holds a baby with an ID of 0 or more. BabyDogID, exchangeCode,
 * hasBabyDog and currentBabby describe the baby on display and are updated in CreateBabyDog,
 * SwitchNextCatFun and TakeInDogSoulOK. Confirmations go through UINoteWindow, with dog-soul
 * actions resumed by a stored iterator, and one exchange panel serves two flows by repointing its
 * confirm button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using protocol;
using UnityEngine;

public class UINursery : UIBase
{
    private static UINursery sInstance;
    /// <summary>
    /// Number of rooms the switch button cycles through; currentRoomIndex stays in 0..MAXCOUNT-1.
    /// </summary>
    public static readonly int MAXCOUNT = 2;
    /// <summary>
    /// Lazily looks up the UINursery component on the object named "UI Container"; returns null
    /// while that object or component is absent, and retries the lookup on the next access.
    /// </summary>
    public static UINursery instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("UI Container");
                if (go!= null)
                {
                    sInstance = go.GetComponent<UINursery>();
                }
            }
            return sInstance;
        }
    }

    private GameObject ReturnHouseBtn;
    private Camera EZGUI_Camera; //the camera that control EZGUI
    private long BabyDogID = -1L;
    private GameObject mBabyDog;
    private string exchangeCode;
    private string ExchangeInviteNote;
    public UIButton PhotoBG;
    public Panel PhotoWindow;
    public Panel ProtectWindow;
    private UIStateToggleBtn CameraBtn;
    private GameObject takeInObj;
    private GameObject giveObj;
    private GameObject timeObj;
    private GameObject photoClose;
    private GameObject gohomeBtn;
    private MyDogsShareItem DogsShareItem;
    /// <summary>
    /// Set true only right after DogsShareItem has been fetched, so ShowGiveDogWindow can use
    /// DogsShareItem whenever this flag passes.
    /// </summary>
    private bool hasBabyDog;
    public int currentRoomIndex;
    private GameObject UI_loadingroll;
    private UIPanel ConectingWaitingWindow;
    private UIPanel ConnectProtectWindow;
    /// <summary>
    /// Static callbacks assigned by TakeInDogFun and HintNotTakeInBaby; this class stores them but
    /// does not call them itself.
    /// </summary>
    public static HintNotTakeInBabyHandler HintNotTakeInBabyFunction;
    public static ReFreshAfterTakeInHandler ReFreshAfterTakeInFunction;
    public delegate void HintNotTakeInBabyHandler();
    public delegate void ReFreshAfterTakeInHandler();
    private GameObject currentBabby;
    public override void Init()
    {
        // The instance is registered before base.Init so the static accessor works even without
        // the "UI Container" lookup.
        if(sInstance == null)
        {
            sInstance = gameObject.GetComponent<UINursery>();
        }
        base.Init();
        PhotoWindow = FindPanel("Photo Window");
        PhotoBG = PhotoWindow.uiPanelBase.transform.Find("PhotoBG").GetComponent<UIButton>();

        CameraBtn = FindStateToggleBtn("CameraBtn");
        
        CameraBtn.SetValueChangedDelegate(TakePhoto);
       
        timeObj = GameObject.Find("BabyDogTime");
        // A zero scale hides an object while keeping it active, so GameObject.Find can still reach
        // it; CreateBabyDog sets the countdown back to scale 1 when a baby is shown.
        timeObj.transform.localScale = new Vector3(0, 0, 0);

        newGameMain.instance.selectDogManager.transform.parent.position = new Vector3(1000f, 1000f, 1000f);
        SetButtonMedthod("ChgSceneWindow", "GoHome", "GoHome");
        takeInObj = GameObject.Find("TakeInButton");
        UIButton takeInBtn = takeInObj.GetComponent<UIButton>();
        // Buttons here call back by method name through scriptWithMethodToInvoke and
        // methodToInvoke, so renaming TakeInBabyDog or the other target methods unhooks the
        // button.
        takeInBtn.scriptWithMethodToInvoke = this;
        takeInBtn.methodToInvoke = "TakeInBabyDog";
        
        SpriteText takeInBtnTxt = GameObject.Find("TakeInButtonTxt").GetComponent<SpriteText>();
        takeInBtnTxt.Text = CatsGameDefines.AdoptDogShowText;
        GameObject exchangeObj = GameObject.Find("ExchangeDogBt");
        SpriteText exbtnTxt = exchangeObj.GetComponentInChildren<SpriteText>();
        exbtnTxt.Text = CatsGameDefines.EXCHANGEDOG;
        UIButton exBtn = exchangeObj.GetComponent<UIButton>();
        exBtn.scriptWithMethodToInvoke = this;
        exBtn.methodToInvoke = "ShowExChangeWindow";

        SpriteText exConfigBtnTxt = GameObject.Find("ExchangeDogConfigBtnTxt").GetComponent<SpriteText>();
        exConfigBtnTxt.Text = CatsGameDefines.EXCHANGEDOG;
        SpriteText exCodeTxt = GameObject.Find("ExChangeTxtContex").GetComponent<SpriteText>();
        exCodeTxt.Text = CatsGameDefines.EXCHANGEDOGCODE;

        GameObject giveBtn = GameObject.Find("GiveDogButton");
        UIButton giveDogBtn = giveBtn.GetComponent<UIButton>();
        SpriteText giveDogtxt = GameObject.Find("GiveDogButtonTxt").GetComponent<SpriteText>();
        giveDogtxt.Text = CatsGameDefines.BABYDOG_EXCHANGE;
        giveDogBtn.scriptWithMethodToInvoke = this;
        giveDogBtn.methodToInvoke = "ShowGiveDogWindow";
        SpriteText givedognotetxt = GameObject.Find("GiveDogCodeNoteTxt").GetComponent<SpriteText>();
        givedognotetxt.Text = CatsGameDefines.GIVEDOGNOTE;

        photoClose = GameObject.Find("PhotoCloseBtn");
        photoClose.transform.localScale = new Vector3(0, 0, 0);
        UIButton photocloseBtn = photoClose.GetComponent<UIButton>();
        photocloseBtn.scriptWithMethodToInvoke = this;
        photocloseBtn.methodToInvoke = "PhotoWindowCloseBtnFuc";
        gohomeBtn = GameObject.Find("GoHome");
        gohomeBtn.transform.localScale = new Vector3(1f, 1f, 1f);
        // An ID of 0 or more means GameData already holds a baby on entry; the share note, pet and
        // countdown are set up and the player is prompted to take it in.
        if(GameData.instance.BabyDogInfo.BabyDogID >= 0)
        {
            DogsShareItem = GameObject.Find("DogsShareItem").GetComponent<MyDogsShareItem>();
            DogsShareItem.ShareNote = CatsGameDefines.SENDDOGCODE_F
                + GameData.instance.BabyDogInfo.ExchangeCode
                    + CatsGameDefines.SENDDOGCODE_B;
            CreateBabyDog(GameData.instance.BabyDogInfo);
            UrgeToGetDog();
            hasBabyDog = true;
        }
        else
        {
            hasBabyDog = false;
        }
        ProtectWindow = FindPanel("Protect Window");
        // Registration with the L2 window is deferred because that window may not have started
        // yet.
        StartCoroutine(SetUpL2WindowRelateUIOp());
        GameObject switchnextcat = GameObject.Find("SwitchNextCat");
        switchnextcat.GetComponentInChildren<SpriteText>().Text = CatsGameDefines.SWITCHNEXTCAT;
        UIButton switchnextcatBtn = switchnextcat.GetComponent<UIButton>();
        switchnextcatBtn.scriptWithMethodToInvoke = this;
        switchnextcatBtn.methodToInvoke = "SwitchNextCat";

        currentRoomIndex = 0;

        UI_loadingroll = GameObject.Find("UI_loadingroll");
        UI_loadingroll.SetActive(false);

        ConectingWaitingWindow = GameObject.Find("WaitConectingWindow").GetComponent<UIPanel>();
        ConnectProtectWindow = GameObject.Find("ConnectProtect Window").GetComponent<UIPanel>();

        
        // These two must run in Init: they cache exbtn, exChangeCodeNote and the card widgets that
        // the exchange windows later read.
        DogSoulInit();
        Init_hgdtCard();
    }
    private void UrgeToGetDog()
    {
        MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.UrgeToGetDog);
    }
    IEnumerator SetUpL2WindowRelateUIOp()
    {
        // Polls every 0.2 seconds: when the L2 window has not started, a fresh copy of this
        // coroutine is started and the current one ends, until ProtectWindowShow is registered
        // once.
        yield return new WaitForSeconds(0.2f);
        if(UIL2TypeWindow.instance.IsStart)
        {
            UIL2TypeWindow.instance.AddL2RelateUIOpCloseDele(ProtectWindowShow);
        }
        else
        {
            StartCoroutine(SetUpL2WindowRelateUIOp());
        }
    }
    /// <summary>
    /// Slides the protect panel in for true and out for false; registered as the L2 window's close
    /// callback.
    /// </summary>
    public void ProtectWindowShow(bool isshow)
    {
        if(isshow)
        {
            ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.FLY_IN_LEFT_TO_RIGHT);
        }
        else
        {
            ProtectWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.FLY_OUT_RIGHT_TO_LEFT);
        }
    }
    public void PhotoWindowCloseBtnFuc(UIButton btn)
    {
        CameraBtn.ToggleState();
    }
    public void TakePhoto(IUIObject obj)
    {
        // State 0 closes the photo view and state 1 opens it; SendMessage targets components on
        // this same GameObject, and Unity reports an error when no component has the named method.
        UIStateToggleBtn target = (UIStateToggleBtn)obj;

        switch (target.StateNum)
        {
            case 0:
                PhotoWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.FLY_OUT_RIGHT_TO_LEFT);
                SendMessage("DestoryPhoto");
                // The close and home buttons swap visibility so only one of them is usable at a
                // time.
                photoClose.transform.localScale = new Vector3(0, 0, 0);
                gohomeBtn.transform.localScale = new Vector3(1f,1f,1f);
                break;
            case 1:
                photoClose.transform.localScale = new Vector3(1f,1f,1f);
                gohomeBtn.transform.localScale = new Vector3(0f,0f,0);
                
                SendMessage("takePhoto");
                break;
        }
    }

    public void GoHome(UIButton btn)
    {
        DestroyBaby();
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
        GameData.instance.ReSetWhenQuitNursert();
    }
    public void CreateBabyDog(PtUserBabyDogInfo doginfo)
    {
        // Shows the take-in, give and countdown widgets that Init hid at zero scale.
        takeInObj.transform.localScale = new Vector3(1f, 1f, 1f);
        GameObject.Find("GiveDogButton").transform.localScale = new Vector3(1f, 1f, 1f);
        timeObj.transform.localScale = new Vector3(1f, 1f, 1f);
        currentBabby = newGameMain.instance.CreateNetPet(doginfo);
        BabyDogID = doginfo.BabyDogID;
        exchangeCode = doginfo.ExchangeCode;
        // The countdown target is BirthTime plus HoldDays, e.g. HoldDays 3 counts down to three
        // days after the parsed BirthTime; the date is formatted back to text for
        // FetationTimeCount.
        DateTime birthDate = DateTime.Parse(doginfo.BirthTime);
        birthDate = birthDate.AddDays(doginfo.HoldDays);
        GameObject countdownObj = GameObject.Find("TimeBabyDog");
        FetationTimeCount fetationTime = countdownObj.GetComponent<FetationTimeCount>();
        // Any existing counter is removed before a fresh one is added, so repeated calls from
        // SwitchNextCatFun restart the count rather than stacking components; Destroy itself
        // completes at the end of the frame.
        if (fetationTime)
        {
            Destroy(fetationTime);
        }
        fetationTime = countdownObj.AddComponent<FetationTimeCount>();
        fetationTime.CountTime(birthDate.ToString());

    }
    public void DestroyBaby()
    {
        if(currentBabby != null)
        {
            // Expects the pet's first child to carry AllPetManager, whose cleanup runs before the
            // root object is destroyed.
            currentBabby.transform.GetChild(0).GetComponent<AllPetManager>().DestoryPetObject();
            GameObject.Destroy(currentBabby);
        }
    }
    public void TakeInBabyDog(UIButton btn)
    {
        // -1 is the "no baby loaded" marker, set in the field initializer and when the room
        // switched to has no baby.
        if (BabyDogID != -1L)
        {
            UINoteWindow note = new UINoteWindow();
            note.note1 = CatsGameDefines.ComfirmTakeDog;
            note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            note.UINoteWindowComFirmDele = TakeInDogFun;
            UINoteWindow.instance.AddOneShowToNoteList(note);
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.BABYHOUSENODOG);
        }
    }
    private void TakeInDogFun()
    {
        // Goods ID 99009 must be in the bag; if it is, the refresh callback is stored before the
        // request is sent and the return skips the purchase prompt.
        foreach(PtCntUserGoodsInfo userGoods in GameData.instance.RoleInfo.GoodsBag)
        {
            if (userGoods.GoodsID == 99009)
            {
                ReFreshAfterTakeInFunction = delegate 
                {
                    NetControl.instance.netbase.GetBabyDog();
                    CanChangeScene = false;
                };
                NetControl.instance.netbase.TakeInBabyDog(BabyDogID);
                return;
            }
        }
        // Without it, the "XX" placeholder in the message is replaced by the item's price and a
        // gold purchase is offered.
        string showtxt = CatsGameDefines.AdoptCat_NoAdoptingCard.Replace("XX", UseORBuyGoodsByID.GetPriceByID(99009));
        UseORBuyGoodsByID.BuyGoodsByID(99009, showtxt, EnumMoneyType.EMT_Gold);
    }
    //message about Exchange

    public void EChangeWindowServer(UIButton button)
    {
        // Sends the typed code with a flag byte: 1 when the card toggle was chosen in UsehgdtCard,
        // otherwise 0.
        string invitecode = GameObject.Find("ExchangeCodeTextField").GetComponent<UITextField>().Text;
        NetControl.instance.netbase.ExchangeBabyDog(invitecode, isUseHighGenerationDogCard ? (byte)1 : (byte)0);
    }

    public void ShowExChangeWindow(UIButton button)
    {
        // The confirm button in the shared exchange window is repointed to EChangeWindowServer;
        // ExchangeDogSoul points it elsewhere, so the last window opened decides what confirm
        // does.
        exbtn.methodToInvoke = "EChangeWindowServer";
        exChangeCodeNote.Text = CatsGameDefines.EXCHANGEDOCODEGNOTETXT;
        UIL2TypeWindow.instance.Cur_Show_Name = CatsGameDefines.ExchangeTitile;
        UIL2TypeWindow.instance.SetUpRadioButton();
        UIL2TypeWindow.instance.CurShowWindow = GameObject.Find("ExchangeDogDetail Window").GetComponent<UIPanel>();
        UIL2TypeWindow.instance.L2WindowShow();

        // The card option is shown only for baby exchange, and its choice is reset each time.
        ShowHideUsehgdtCardModule(true);
    }
    public void ShowGiveDogWindow(UIButton button)
    {
        if (hasBabyDog == false)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.GIVEDOGNODOG);
            return;
        }
        
        // Rare dogs are refused before any code is shown.
        if (DataAnalysis.IsRareDog(GameData.instance.BabyDogInfo.DogItemID))
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.CanNotExchangeRareDog);
            return;
        }
        
        // Falls back to an empty description when DogsInfoConfig has no entry for the item.
        string describate = string.Empty;
        DogsInfoConfig.DogInfo dogInfo = DogsInfoConfig.instance.GetDogInfo(GameData.instance.BabyDogInfo.DogItemID);
        if (dogInfo != null)
        {
            describate = dogInfo.Describe;
        }
        // The text is the GIVEDOGHASDOG format with the description as {0}, then the exchange code
        // and the closing text; the same code is handed to DogsShareItem for copying.
        GameObject.Find("GiveDogCodeSendTxt").GetComponent<SpriteText>().Text = string.Format(CatsGameDefines.GIVEDOGHASDOG, describate) + exchangeCode + CatsGameDefines.GIVEDOGHASDOG_B;
        DogsShareItem.copyedCode = exchangeCode;
        UIL2TypeWindow.instance.SetUpRadioButton();
        UIL2TypeWindow.instance.CurShowWindow = GameObject.Find("GiveDogDetail Window").GetComponent<UIPanel>();
        UIL2TypeWindow.instance.L2WindowShow();
    }
    /// <summary>
    /// The note argument is not read here or in SendMsgNotSupport.
    /// </summary>
    public void InviteSendMsgSuccess(string note)
    {
        MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.SEND_NOTE_SUCCESS);
    }
    public void SendMsgNotSupport(string note)
    {
        MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.DEVICE_NOT_SUPPORT_MS);
    }
    public void InviteSendMsgCall(UIButton button)
    {
        if(hasBabyDog)
        {
            // Message body is the exchange code between SENDDOGCODE_F and SENDDOGCODE_B, with a
            // platform-specific link appended below.
            string url  = CatsGameDefines.SENDDOGCODE_F
                        + exchangeCode
                        + CatsGameDefines.SENDDOGCODE_B;
            //IOS Chart
            if(Application.platform == RuntimePlatform.IPhonePlayer)
            {
                url += CatsGameDefines.GAME_IPHONE_VERSION_URL;
                 //调用IOS窗体分享出去
                WBShareInterface.SendSMS(url);
            }
            // Every other platform goes through the Android activity, which receives the text
            // through SendMessage.
            else
            {
                using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        // Appended inside the Android branch, so iPhone and Android messages end
                        // with different links.
                        url += CatsGameDefines.GAME_VERSIN_UPDATE_URL;
                        jo.Call("SendMessage",new object[]{url});
                    }
                }
            }
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.GIVEDOGNODOG);
        }
    }
    //微博分享
     public void InviteSendWBCall(UIButton button)
    {
        if(hasBabyDog)
        {
            // Shares the same code text as the SMS path but with no link appended.
            string url  = CatsGameDefines.SENDDOGCODE_F
                        + exchangeCode
                        + CatsGameDefines.SENDDOGCODE_B;
            WeiboBehavior.Instance.ShareText(url);
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.GIVEDOGNODOG);
        }
    }
    public void SwitchNextCat(UIButton btn)
    {
        StartCoroutine("SwitchNextCatFun");
    }
    IEnumerator SwitchNextCatFun()
    {
        // The waiting and protect panels cover the swap, which spans about one second across the
        // two 0.5 second waits.
        OPCloseConectingWaiting(true, true);
        yield return new WaitForSeconds(0.5f);
        DestroyBaby();
        // The pre-increment runs before the modulo: with MAXCOUNT 2, index 1 becomes 2 and then 2
        // % 2 = 0, so rooms alternate 0, 1, 0.
        currentRoomIndex = ++currentRoomIndex % MAXCOUNT;

        // GetNextBaby decides whether a baby is shown; the note and pet are then built from
        // GameData.instance.BabyDogInfo.
        if(GameData.instance.GetNextBaby().BabyDogID >=0)
         {
             DogsShareItem = GameObject.Find("DogsShareItem").GetComponent<MyDogsShareItem>();
             DogsShareItem.ShareNote = CatsGameDefines.SENDDOGCODE_F
                 + GameData.instance.BabyDogInfo.ExchangeCode
                     + CatsGameDefines.SENDDOGCODE_B;
             CreateBabyDog(GameData.instance.BabyDogInfo);
             hasBabyDog = true;
         }
         else
         {
             // With no baby, the countdown is hidden and BabyDogID returns to -1 so TakeInBabyDog
             // reports an empty house.
             timeObj.transform.localScale = new Vector3(0, 0, 0);
             hasBabyDog = false;
             BabyDogID = -1L;
         }
        yield return new WaitForSeconds(0.5f);
        OPCloseConectingWaiting(false,false);
    }
   
    /// <summary>
    /// isshow drives the spinner and waiting panel; isneedprotect separately drives the protect
    /// panel.
    /// </summary>
    void OPCloseConectingWaiting(bool isshow,bool isneedprotect)
    {
        if(isshow)
        {
            UI_loadingroll.gameObject.SetActive(true);
            ConectingWaitingWindow.StartTransition(UIPanelManager.SHOW_MODE.FLY_IN_LEFT_TO_RIGHT);
        }
        else
        {
            ConectingWaitingWindow.StartTransition(UIPanelManager.SHOW_MODE.FLY_OUT_RIGHT_TO_LEFT);
            UI_loadingroll.gameObject.SetActive(false);
        }
        ConnectProtectWindowShow(isneedprotect);
    }
    void ConnectProtectWindowShow(bool isshow)
    {
        if(isshow)
        {
            ConnectProtectWindow.StartTransition(UIPanelManager.SHOW_MODE.FLY_IN_LEFT_TO_RIGHT);
        }
        else
        {
            ConnectProtectWindow.StartTransition(UIPanelManager.SHOW_MODE.FLY_OUT_RIGHT_TO_LEFT);
        }
    }
    public static void HintNotTakeInBaby()
    {
        // Requests the baby list and blocks scene changes, then stores a hint callback for later
        // use.
        NetControl.instance.netbase.GetBabyDog();
        CanChangeScene = false;
        HintNotTakeInBabyFunction = delegate 
        {
            // The hint shows only when at least one baby exists and the "GetDog" preference is 1;
            // resetting it to 0 keeps it from repeating until it is set to 1 again.
            if(GameData.instance.BabyDogList.Count > 0 && PlayerPrefs.GetInt("GetDog") == 1)
            {
                PlayerPrefs.SetInt("GetDog",0);
                MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.NotTakeInBabyInfo);
            }
        };
    }
    #region dogsoul
    /// <summary>
    /// Static, so it is shared across instances; within this class it is only ever set to false.
    /// </summary>
    public static bool CanChangeScene{ get; set;}
    /// <summary>
    /// Shared by both exchange flows; DogSoulInit fixes its target object and the window-opening
    /// methods choose its method name.
    /// </summary>
    UIButton exbtn;
    SpriteText exChangeCodeNote;
    private void DogSoulInit()
    {
        GameObject TakeInDogSoul = GameObject.Find("TakeInDogSoul");
        TakeInDogSoul.GetComponentInChildren<SpriteText>().Text = CatsGameDefines.TakeInDogSoul;
        UIButton takeInBtn = TakeInDogSoul.GetComponent<UIButton>();
        takeInBtn.scriptWithMethodToInvoke = this;
        takeInBtn.methodToInvoke = "TakeInDogSoul";

        GameObject ExchangeDogSoul = GameObject.Find("ExchangeDogSoul");
        ExchangeDogSoul.GetComponentInChildren<SpriteText>().Text = CatsGameDefines.ExchangeDogSoul;
        UIButton exchangeDogSoulBtn = ExchangeDogSoul.GetComponent<UIButton>();
        exchangeDogSoulBtn.scriptWithMethodToInvoke = this;
        exchangeDogSoulBtn.methodToInvoke = "ExchangeDogSoul";

        exChangeCodeNote = GameObject.Find("ExChangeCodeNoteTxt").GetComponent<SpriteText>();
        exbtn = GameObject.Find("ExchangeDogConfigBtn").GetComponent<UIButton>();
        exbtn.scriptWithMethodToInvoke = this;
    }
    /// <summary>
    /// Holds the running ShowDogSoulWarning iterator so the confirm button can resume it.
    /// </summary>
    IEnumerator<string> steper;
    public void TakeInDogSoul(UIButton btn)
    {
        // A dog soul can only be taken in while a pet object is on display.
        if (currentBabby != null)
        {
            // The first MoveNext runs the iterator up to its first yield, which queues the confirm
            // dialog without running the action.
            steper = ShowDogSoulWarning(CatsGameDefines.ComfirmTakeInDogSoul, TakeInDogSoulFunction);
            steper.MoveNext();
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.NoBabbyInNursery);
        }
    }

    public void ExchangeDogSoul(UIButton btn)
    {
        // Repoints the shared confirm button to ExchangeDogSoulWindow and hides the card option.
        exbtn.methodToInvoke = "ExchangeDogSoulWindow";
        exChangeCodeNote.Text = CatsGameDefines.ExchangeDogSoulContent;
        UIL2TypeWindow.instance.Cur_Show_Name = CatsGameDefines.ExchangeTitile;
        UIL2TypeWindow.instance.SetUpRadioButton();
        UIL2TypeWindow.instance.CurShowWindow = GameObject.Find("ExchangeDogDetail Window").GetComponent<UIPanel>();
        UIL2TypeWindow.instance.L2WindowShow();

        ShowHideUsehgdtCardModule(false);
    }

    public void ExchangeDogSoulWindow(UIButton btn)
    {
        steper = ShowDogSoulWarning(CatsGameDefines.ComfirmExchangeDogSoul, ExchangeDogSoulFunction);
        steper.MoveNext();
    }

    /// <summary>
    /// A two-step iterator: the caller's MoveNext queues a two-button note and pauses at "step1";
    /// the note's confirm handler advances steper again, which runs dogSoulEvent and pauses at
    /// "step2". If the note is never confirmed, the action never runs. The handler reads the steper
    /// field at click time, so it advances whichever iterator is stored then; the yielded strings
    /// are not read.
    /// </summary>
    private IEnumerator<string> ShowDogSoulWarning(string info, UINoteWindow.UINoteDelegate dogSoulEvent)
    {
        UINoteWindow note = new UINoteWindow();
        note.note1 = info;
        note.UINoteWindowComFirmDele = delegate 
        {
            steper.MoveNext();
        };
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(note);
        yield return "step1";
        dogSoulEvent();
        yield return "step2";
    }

    void TakeInDogSoulFunction()
    {
        // Uses the ID from GameData.instance.BabyDogInfo, not the BabyDogID field.
        NetControl.instance.netbase.TakeInDogSoul(GameData.instance.BabyDogInfo.BabyDogID);
    }

    void ExchangeDogSoulFunction()
    {
        // Reads the same text field as EChangeWindowServer, since both flows share the exchange
        // window.
        string invitecode = GameObject.Find("ExchangeCodeTextField").GetComponent<UITextField>().Text;
        NetControl.instance.netbase.ExchangeDogSoul(invitecode);
    }

    /// <summary>
    /// Clears the displayed pet and countdown after a dog-soul take-in; hasBabyDog false then
    /// blocks the give and share actions.
    /// </summary>
    public void TakeInDogSoulOK()
    {
        DestroyBaby();
        timeObj.transform.localScale = new Vector3(0, 0, 0);
         hasBabyDog = false;
    }

    #endregion 

    SpriteText _UsehgdtCardTxt;
    UIButton _UseGoodsBtn;
    UIButton _HasChooseToggle;
    GameObject _IconAndNum;
    SpriteText _NumTxt;
    GameObject _hgdtCardIcon;

    /// <summary>
    /// Only caches the card widgets and wires the use button; the icon is built later in
    /// ShowHideUsehgdtCardModule.
    /// </summary>
    private void Init_hgdtCard()
    {
        _UsehgdtCardTxt = GameObject.Find("UsehgdtCardTxt").GetComponent<SpriteText>();
        _UseGoodsBtn = GameObject.Find("UseGoodsBtn").GetComponent<UIButton>();
        _HasChooseToggle = GameObject.Find("HasChooseToggle").GetComponent<UIButton>();
        _IconAndNum = GameObject.Find("Icon&Num");
        _NumTxt = GameObject.Find("NumTxt").GetComponent<SpriteText>();
        _UsehgdtCardTxt.Text = CatsGameDefines.ExchangeDogDetailWindow_UsehgdtCardTxt;
        _UseGoodsBtn.scriptWithMethodToInvoke = this;
        _UseGoodsBtn.methodToInvoke = "UsehgdtCard";
    }

    private void ShowHideUsehgdtCardModule(bool isShow)
    {
        // Every call clears the card choice, and the check mark starts hidden in both branches
        // until UsehgdtCard shows it.
        isUseHighGenerationDogCard = false;
        if (isShow)
        {
            _UsehgdtCardTxt.Hide(false);
            _UseGoodsBtn.Hide(false);
            _HasChooseToggle.Hide(true);
            _IconAndNum.SetActive(true);
        }
        else
        {
            _UsehgdtCardTxt.Hide(true);
            _UseGoodsBtn.Hide(true);
            _HasChooseToggle.Hide(true);
            _IconAndNum.SetActive(false);
        }

        StringBuilder str = new StringBuilder("X");
        // A new icon object is created on each call, in place of the previous one, and parented
        // under the count text.
        GoodsManager.GoodItem itemInfo = GoodsManager.instance.Good_GetDictInfo(99024);//高级转换卡
        // The icon prefab path is the item's Icon name, lower-cased, under "New Prefab/Goods/".
        string path = "New Prefab/Goods/" + itemInfo.Icon.ToLower();
        if (_hgdtCardIcon != null)
        {
            Destroy(_hgdtCardIcon);
        }
        Transform itemIcon = HelperTool.NewGameObject(path).transform;
        if (itemIcon != null)
        {
            _hgdtCardIcon = itemIcon.gameObject;
            itemIcon.transform.parent = _NumTxt.transform.parent;
            // Placed in the count text's parent at a fixed local offset and half scale.
            itemIcon.localPosition = new Vector3(-393, 3, 0);
            itemIcon.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }
        // The count text is "X" followed by the number, e.g. 3 cards shows "X3".
        _NumTxt.Text = str.Append(HightGenerationCardNum()).ToString();
    }

    /// <summary>
    /// Returns the Num of the first bag entry with goods ID 99024, or 0 when there is none.
    /// </summary>
    private int HightGenerationCardNum()
    {
        int count = 0;
        foreach (PtCntUserGoodsInfo userGoods in GameData.instance.RoleInfo.GoodsBag)
        {
            if (userGoods.GoodsID == 99024)
            {
                count = userGoods.Num;
                break;
            }
        }
        return count;
    }

    private bool isUseHighGenerationDogCard = false;//是否选择了使用高级转换卡
    /// <summary>
    /// Flips the card choice and shows or hides the check mark to match; EChangeWindowServer reads
    /// the flag when sending.
    /// </summary>
    public void UsehgdtCard(UIButton btn)
    {
        if (isUseHighGenerationDogCard == false)
        {
            isUseHighGenerationDogCard = true;
            _HasChooseToggle.Hide(false);
        }
        else
        {
            isUseHighGenerationDogCard = false;
            _HasChooseToggle.Hide(true);
        }
    }
}
