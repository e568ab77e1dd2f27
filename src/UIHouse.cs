/*
 * Runs the house screen, the game's main interface. Init finds the scene's panels and buttons by
 * name, loads the config tables, runs each window's own setup, and then shows the login reward and
 * the pregnancy note when they are due. The static cur_showstate records which window is open. The
 * Friends, Clothes and Daily toggle buttons all feed MainWindowToggle, which closes whatever was
 * open through CheckUIFocus before showing the new window. Incoming notices wait in a queue that
 * one coroutine drains, one notice at a time. The remaining methods are shared helpers: confirm
 * dialogs that call the server only on confirm, shop tab switching, the one-shot common return
 * button and the bottom frame buttons.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using protocol;

// 主界面: 字段, 启动, 以及各窗口共用的方法
public partial class UIHouse : UIBase
{
    #region 字段
    /// <summary>
    /// Assigned at the start of Init, so it points at the most recent UIHouse to run Init.
    /// </summary>
    public static UIHouse instance;
    // 当前打开的窗口
    public static SHOW_STATE cur_showstate = SHOW_STATE.Empty_State;

    // 好友 (UIHouse.Friends.cs, UIHouse.FriendDetailAndInvites.cs, UIHouse.DogInteraction.cs)
    private int _friendlistindex, friendlist_index, count, FriendSelectId, FriendClanPageNum, TotalPage;
    /// <summary>
    /// Ids of the player and dog being viewed, plus the photo request ids passed to
    /// LoadPhotoManager when rows are built.
    /// </summary>
    private int player_id, playerdog_id, cur_user_dog_id, friend_photo_apply_id, addfriend_photo_apply_id;
    /// <summary>
    /// online_friend_apply_count and addfriend_apply_count count how many batches of online users
    /// have arrived for the current page. GetNewOnlineList uses the second count to decide where
    /// the previous and next rows go.
    /// </summary>
    private int Last_Online_ID, Addfriend_Last_Online_ID, online_friend_apply_count, addfriend_apply_count;
    /// <summary>
    /// Page state for the add-friend lists. RequestPageInFoClear resets it to page 1, and
    /// SetRequestPageDate sets current_pageno from the server.
    /// </summary>
    private int current_pageno, current_start_page;
    /// <summary>
    /// Flags of the friends window. Their meaning follows from the code that reads them.
    /// </summary>
    private bool Frinend_Online_Over, online_friend_has_apply, IsFriendListCreatFin, IsSelectFriendOnline;
    /// <summary>
    /// Addfriend_color flips each time CreateAddFriendPageItem builds a page row.
    /// </summary>
    private bool Addfriend_color, Addfriend_Over, IsThisTypeDateEnd;
    private string cur_olusername, cur_showname, FriendSelectName, FriendDetailStateFlag;
    private UIRadioBtn blackList_rb, clan_rb, friends_rb, nearby_rb, rooms_rb;
    private UIRadioBtn FriendDetailActive_rb, FriendDetailApply_rb, FriendDetailInvite_rb, mate_rb;
    private SpriteText FriendNumStateText, FriendPageNumText, notice_message, player_text;
    private SpriteText shareRuleText, todayRewardKeyText, weekRewardKeyText, totalRewardKeyText;
    private SpriteText todayRewardValueText, weekRewardValueText, totalRewardValueText;
    private UIButton Friend_Note_ViewBtn, Friend_Note_YesBtn, Friend_Note_RefuseBtn, Friend_Note_InviteBtn, Friend_Note_AppleBtn;
    private UIButton shareBySMSButton, shareToWechatButton, shareToWeiboButton;
    /// <summary>
    /// go is scratch storage: Init leaves it pointing at the buy confirm window while it looks up
    /// that window's children.
    /// </summary>
    private GameObject go, AddFriendMover1, AddFriendMover2, mCurrentInviteUI, shareWindowObj;
    private Panel DeleteFriendPanel, AddFriendSearchWindow, FrendAddDetailWindow, HasFriendApply_Window;
    private UIScrollList good_list, AddFriendsDetailList;
    private MyScrollList AddFriendMoverList;
    private MyTextField Serch_Text;
    private UITextField InviteInputTxt;
    /// <summary>
    /// Stacks of page numbers. In GetNewOnlineList, a Count above 1 means an earlier page exists to
    /// go back to.
    /// </summary>
    private Stack<int> addfriend_page, online_friend_page;
    private ArrayList My_Friends_List;
    /// <summary>
    /// Queue of friend requests, built once with the object.
    /// </summary>
    private Queue friendappy = new Queue();
    private Texture2D Default_Boy_Image, Default_Girl_Iamge;
    private UnityEngine.Object CareFriend_BG;
    private float unlog_c = 0.5f;
    private EnumGameLogType logtype;
    private FRIENDS_COMPARE Friends_Compare;
    private FRIENDS_STATE friends_state;
    private AddFriend_State addfriend_state;
    private GetObjShowItem GetFriendShowItem;
    private ButtonBar FriendButtonbar;
    public int mFriendDogRelationship;

    // 好友宠物互动 (UIHouse.DogInteraction.cs)
    private int last_dog_id, mMakeDogTarget, TotalCharm;
    /// <summary>
    /// Kept next to isUsedDiamond, which CompulationUseCash sets to true when the player agrees to
    /// pay diamonds.
    /// </summary>
    private byte usedDiamond;
    private bool isUsedDiamond, mIsCanFriednInteract, mIsShowInterUI;
    private GameObject mFriendDogInteractUI, mRelationShipDisplay, mSelectedFriendDog;
    private UIProgressBar mRelationProgress;
    private AllPetManager mSelectedFriendDogManager;
    private Panel CameraModeWindow;
    public int curSelectDogUserID;
    public PtCntUserDogInfo curMainDogInfo, curSelectDogInfo;

    // 服饰, 日常 (UIHouse.ClothesAndDaily.cs, UIHouse.UseGoods.cs)
    private int Cloth_Index, OutOfDateGoodID, use_caregoods_id, Max_usecaregoodtime, caredogaddexp, caredogaddmaturity;
    private int spcard_id, tagetabortdog_id, tagetabortuser_id, UseChestNote_goodclass, UseChestNote_goodid;
    private bool mRecycleFlag, StartToDogsFood, Toy_flag;
    private string caredogitemtypeformaturity, dailydog_state_str, OutOfDateUnique, spcard_unique, Toy_Unique, UseChestNote_unique;
    private float caredogvalueoffset, totalcaredogvalue, usecare_good_changevalue, usecaregoodtime;
    private UIRadioBtn body_rb, chest_rb, cloth_all, daily_all, eye_rb, food_rb, foot_rb, head_rb, neck_rb, other_rb, toy_rb, treat_rb, wash_rb;
    private UIProgressBar CarePetFoodBar, CarePetThistyBar, usecaregoodbar;
    private GameObject DogFoodReturnBtn;
    private Panel ChangeStateWindow, ClothesWindow, DailyWindow;
    private UnityEngine.Object Good_BG1, Good_BG2;
    private ArrayList Cloth_List, clothes_list = new ArrayList();
    /// <summary>
    /// One load flag for each of six slots.
    /// </summary>
    private bool[] clothes_isload = new bool[6];
    private CLOTHES_STATE clothes_state;
    private DAILY_STATE daily_state;
    private DateTime Tool_Limit_Time;
    private GoodsManager.GoodItem AntiAbortifacient, PlayToyItem;
    private UIPanel arimage_window;
    private Camera EZGUI_Camera;
    /// <summary>
    /// Created with the object, so it is never null when first read.
    /// </summary>
    private PtIntList tieduserdogidlist = new PtIntList();
    private newGameMain gameMainScript;
    public ChangeNameAndGenderHandler ReturnDogsChangeInfoEvnet, ReturnPlayerChangeInfoEvent;

    // 商店 (UIHouse.Shops.cs, UIHouse.Tattoo.cs)
    private int gold_num, query_id;
    private bool IsBuyComFirmShowFlag;
    private string shopshowname;
    private SpriteText buy_item_cost, BuyItemDetail, BuyItemName, BuyItemNeedLevel;
    private GameObject BuyItemBoxBg;
    private UIButton ShopBuyCrownSign;
    private UIStateToggleBtn buy_item_pay_way;
    private UITextField buy_num;
    private CountDownSpriteText NextBuyCrownText;
    private UIStateToggleBtn[] ShopPointerBtnS;
    private UIRadioBtn freeDiamondRadioBtn;
    private Panel BuyItemComfirmWindow, CareShopWindow, ClothShopWindow, DiamondShopWindow, ShopWindow;
    private UIPanel SpecialRightWidow;
    private UIScrollList shopitem_list;
    private UIListItemContainer shop_mover;
    private UnityEngine.Object Care_Item, Diamond_Item, empty_item, FreeStrength_Item, Gold_Item;
    /// <summary>
    /// Per-page bookkeeping arrays for the shop, ten entries each, all starting at zero.
    /// </summary>
    private int[] shopcare_isload = new int[10], shopcare_pageindex = new int[10], shopcare_PageNum = new int[10];
    private int[] shopcloth_isload = new int[10], shopfurni_isload = new int[10], shopdiamond_isload = new int[10];
    /// <summary>
    /// Each shop keeps a list of pages, and each page is a list of item containers.
    /// </summary>
    private List<List<UIListItemContainer>> shopcare_list = new List<List<UIListItemContainer>>(), shopcloth_list = new List<List<UIListItemContainer>>();
    private List<List<UIListItemContainer>> shopfurni_list = new List<List<UIListItemContainer>>(), shopdiamond_list = new List<List<UIListItemContainer>>();
    private List<DiamondInfoConfig.DiamondInfo> DiamondInfoList;
    private ArrayList FreeStrengthInfoList;
    private BuyItemInfo buyinfo;
    private SHOP_STATE shop_state;
    private SHOP_DIAMOND_STATE shopdiamond_state;

    // 纹身 (UIHouse.Tattoo.cs)
    private int mCurrentPatternID, cur_cpb_color;
    /// <summary>
    /// cpb_btn_flag and SetPaletteFlag start as true. The other two flags start as false.
    /// </summary>
    private bool ColorPaletteInitFlag, cpb_btn_flag = true, PatternItemListFlag, SetPaletteFlag = true;
    private UIRadioBtn LastCheckIfRb;
    private UISlider PatternSlider_R, PatternSlider_G, PatternSlider_B, PatternSlider_X, PatternSlider_Y;
    private UIPanel TaTTooWindow;
    private GameObject PatternScrollList;
    private Panel PlayerControlWindow;
    private UnityEngine.Object PatternItem;
    private List<UIListItemContainer> PatternItemList;
    private List<ColorPaletteBorder> cpb_list;
    private Material mPatternOldMaterial, patternMaterial;

    // 任务, 登录奖励 (UIHouse.TasksAndDailyReward.cs, UIHouse.LoginRewardAndTypes.cs)
    private int finishtaskid, LastTaskID, task_pre_pristate, task_pre_secstate;
    private int award_num, continuous_day, finallyrandomid, randon_num;
    private bool OneTaskWindowInitFlag, TaskRecOnce, IsCollect, ISdailyrewardshow;
    private string finallygoodsid;
    private SpriteText OneTaskCondDesc, OneTaskDesc, OneTaskName, OneTaskPreformance, TaskNum;
    private SpriteText[] OneTaskAward;
    private GameObject OneTaskAwardContainer, OneTaskDetailWindow, TaskProtectWindow, reward_cash, reward_gem, reward_gold;
    private UIButton login_reward_check, login_reward_collect, login_reward_itembtn;
    private UIButton OneTaskGetAwardBtn, OneTaskUseCashBtn, TaskDetailCloseBtn, TaskDetailReturnBtn;
    private Panel TaskDetailWindow;
    private UIPanel login_reward_window, login_reward_scrollist_container;
    private UIScrollList TaskDetailList, login_reward_scrollist;
    private UIListItemContainer login_reward_listcontainer;
    private UIStateToggleBtn TaskAlert;
    private UnityEngine.Object dailyreward_roll, TaskItemBox1, TaskItemBox2;
    private ArrayList DailyRewardRandomList, DailyRondomInfo;
    private List<string> randomid;
    /// <summary>
    /// Task details keyed by task id. The dictionary exists from construction, so lookups never
    /// meet a null dictionary.
    /// </summary>
    private Dictionary<int, TaskInterInfo> TaskInterInfoList = new Dictionary<int, TaskInterInfo>();
    private UIPanelTransitionParams taskdetail_bringback, taskdetail_bringforward;
    private UINoteWindow.UINoteDelegate ComfirmCostDiamondNoteAction;
    public UI_TASK_STATE task_state;

    // 本文件的界面对象
    private Panel FriendsWindow, FriendNoteWindow, ProtectWindow, MessageWindow;
    private Panel[] MainFrameWindows;
    private UIStateToggleBtn FriendsBtn, ClothesBtn, DailyBtn;
    private UIButton OpenTheDoorBtn, CommonReturnBtn, BottomFrameLeftBtn, BottomFrameRightBtn;
    private GameObject BottomFrameObj, ShopPointerObj;
    private UIPanel TapJoyWindow;
    private SpriteText ExploreTimesText;
    private UIActionDelegate CommonReturnDele;
    // 待显示的通知
    private Queue<NoticeInfo> NoticeInfoArrey = new Queue<NoticeInfo>();
    /// <summary>
    /// Sub-states of the care, cloth and furniture shops. Each is set only through its Change
    /// method, which fires the tutorial trigger first.
    /// </summary>
    private SHOP_CARE_STATE shopcare_state;
    private SHOP_CLOTH_STATE shopcloth_state;
    private SHOP_FURNI_STATE shopfurni_state;

    // 回收模式: 点物品即卖出
    private bool RecycleFlag
    {
        // Read-only view of mRecycleFlag. Anything that turns recycle mode on or off writes the
        // field directly.
        get { return mRecycleFlag; }
    }
    #endregion

    #region 启动
    /// <summary>
    /// Finds the screen's objects, loads the tables it shows, sets up each window, then shows the
    /// login reward and the pregnancy note that are due after logging in.
    /// </summary>
    public override void Init()
    {
        // Set before base.Init and the rest of Init, so any code reached from here through
        // UIHouse.instance already finds this screen.
        instance = this;
        base.Init();
        // cur_showstate is static, so a value left by an earlier house screen would otherwise
        // carry over into this one.
        cur_showstate = SHOW_STATE.Empty_State;
        gameMainScript = newGameMain.instance;

        // The tables load before the window setup calls below, and before the two assignments that
        // copy their lists out. Those assignments would otherwise pick up lists that have not been
        // filled.
        DiamondInfoConfig.DiamondInfoTable.LoadConfig("Config/DiamondInfo");
        FreeStrengthInfoConfig.LoadConfig("Config/FreeStrengthInfo");
        ContinuousLoginAwardInfoConfig.LoadConfig("Config/ContinuousLoginAwardInfo");
        PtDogMotionInfoConfig.LoadConfig("Config/DogMotionInfo");
        FriendDogActionConfig.LoadConfig("Config/FriendDogAction");
        DogsShowInfo.LoadConfig("Config/DogsShowInfo");
        DogsActionInfo.LoadConfig("Config/DogsActionInfo");
        // Keeps references to the loaded lists so the shop code can read them without going
        // through the config classes.
        DiamondInfoList = DiamondInfoConfig.DiamondInfoTable.DiamondInfoList;
        FreeStrengthInfoList = FreeStrengthInfoConfig.FreeStrengthInfoList;

        // GameObject.Find only returns active objects. Each name looked up this way must therefore
        // be active when Init runs, or the chained component access throws.
        EZGUI_Camera = GameObject.Find("EZGUI_Camera").camera;
        good_list = GameObject.Find("GoodList").GetComponent<UIScrollList>();
        ProtectWindow = FindPanel("Protect Window");
        // Left then right. ShowHideAllWindow moves both windows together.
        MainFrameWindows = new Panel[] { FindPanel("LeftBtn Window"), FindPanel("RightBtn Window") };
        OpenTheDoorBtn = GameObject.Find("OpenTheDoorBtn").GetComponent<UIButton>();
        ExploreTimesText = GameObject.Find("ExploreTimesText").GetComponent<SpriteText>();

        FriendsWindow = FindPanel("Friends Window");
        FrendAddDetailWindow = FindPanel("AddFriendsDetail Window");
        MessageWindow = FindPanel("Message Window");
        // The third argument names the public handler below that each delete-confirm button should
        // call.
        SetButtonMedthod("DeleteFriends Window", "DeleteFriendsYesBtn", "DeleteFriendComfirm");
        SetButtonMedthod("DeleteFriends Window", "DeleteFriendsNoBtn", "DeleteFriendCancel");
        FriendNoteWindow = FindPanel("FriendNote Window");
        // These lookups search only under FriendNoteWindow, so names used elsewhere in the scene
        // do not collide with them.
        notice_message = HelperTool.FindChildGameObject(FriendNoteWindow.gameObject, "FriendNoteMessage").GetComponent<SpriteText>();
        player_text = HelperTool.FindChildGameObject(FriendNoteWindow.gameObject, "FriendNotePlayer").GetComponent<SpriteText>();
        Friend_Note_ViewBtn = HelperTool.FindChildGameObject(FriendNoteWindow.gameObject, "Friend_Note_ViewBtn").GetComponent<UIButton>();
        Friend_Note_YesBtn = HelperTool.FindChildGameObject(FriendNoteWindow.gameObject, "Friend_Note_YesBtn").GetComponent<UIButton>();
        Friend_Note_RefuseBtn = HelperTool.FindChildGameObject(FriendNoteWindow.gameObject, "Friend_Note_RefuseBtn").GetComponent<UIButton>();
        Friend_Note_InviteBtn = HelperTool.FindChildGameObject(FriendNoteWindow.gameObject, "Friend_Note_InviteBtn").GetComponent<UIButton>();
        Friend_Note_AppleBtn = HelperTool.FindChildGameObject(FriendNoteWindow.gameObject, "Friend_Note_AppleBtn").GetComponent<UIButton>();

        CameraModeWindow = FindPanel("CameraMode Window");
        ChangeStateWindow = FindPanel("ChangeState Window");
        CarePetFoodBar = HelperTool.FindChildGameObject(ChangeStateWindow.gameObject, "CarePetFoodBar").GetComponent<UIProgressBar>();
        CarePetThistyBar = HelperTool.FindChildGameObject(ChangeStateWindow.gameObject, "CarePetThistyBar").GetComponent<UIProgressBar>();
        DogFoodReturnBtn = HelperTool.FindChildGameObject(ChangeStateWindow.gameObject, "DogFoodReturnBtn");
        ClothesWindow = FindPanel("Clothes Window");
        DailyWindow = FindPanel("Daily Window");

        ShopWindow = FindPanel("Shop Window");
        CareShopWindow = FindPanel("CareShop Window");
        ClothShopWindow = FindPanel("ClothShop Window");
        DiamondShopWindow = FindPanel("DiamondShop Window");
        SpecialRightWidow = GameObject.Find("SpecialRight Window").GetComponent<UIPanel>();
        TapJoyWindow = GameObject.Find("TapJoy Window").GetComponent<UIPanel>();
        shopitem_list = GameObject.Find("ShopItemList").GetComponent<UIScrollList>();
        ShopPointerObj = GameObject.Find("ShopPointer");
        ShopPointerBtnS = ShopPointerObj.GetComponentsInChildren<UIStateToggleBtn>();
        freeDiamondRadioBtn = GameObject.Find("FreeDiamondRadioBtn").GetComponent<UIRadioBtn>();
        // 商店一页的容器
        GameObject mover = Resources.Load("New Prefab/LittleSquareItem/ShopMover") as GameObject;
        shop_mover = mover != null ? mover.GetComponent<UIListItemContainer>() : null;
        // Item prefabs are kept as untyped assets, loaded once here for the shop pages.
        Diamond_Item = Resources.Load("New Prefab/LittleSquareItem/Diamond_Item");
        Gold_Item = Resources.Load("New Prefab/LittleSquareItem/Gold_Item");
        Care_Item = Resources.Load("New Prefab/LittleSquareItem/Care_Item");
        FreeStrength_Item = Resources.Load("New Prefab/LittleSquareItem/FreeStrength_Item");
        empty_item = Resources.Load("New Prefab/LittleSquareItem/Empty_Item");
        BuyItemComfirmWindow = FindPanel("BuyItemComfirm Window");
        // The child lookups that follow search only under the buy confirm window held in go.
        go = BuyItemComfirmWindow.gameObject;
        BuyItemName = HelperTool.FindChildGameObject(go, "BuyItemName").GetComponent<SpriteText>();
        BuyItemDetail = HelperTool.FindChildGameObject(go, "BuyItemDetail").GetComponent<SpriteText>();
        BuyItemNeedLevel = HelperTool.FindChildGameObject(go, "BuyItemNeedLevel").GetComponent<SpriteText>();
        buy_item_cost = HelperTool.FindChildGameObject(go, "BuyItemCost").GetComponent<SpriteText>();
        BuyItemBoxBg = HelperTool.FindChildGameObject(go, "BuyItemBoxBg");
        ShopBuyCrownSign = HelperTool.FindChildGameObject(go, "ShopBuyCrownSign").GetComponent<UIButton>();
        buy_item_pay_way = HelperTool.FindChildGameObject(go, "BuyItemPayWay").GetComponent<UIStateToggleBtn>();
        buy_num = HelperTool.FindChildGameObject(go, "BuyNum").GetComponent<UITextField>();
        NextBuyCrownText = HelperTool.FindChildGameObject(go, "NextBuyCrownText").GetComponent<CountDownSpriteText>();
        buyinfo.id = -1;
        buyinfo.num = 1;

        PlayerControlWindow = FindPanel("PlayerControl Window");
        CommonReturnBtn = GameObject.Find("CommonReturnBtn").GetComponent<UIButton>();
        // The return button always calls CommonReturnClick, which passes the click on to whatever
        // CommonReturnDele holds at that moment.
        HelperTool.SetButtonMethodInScript(CommonReturnBtn, "CommonReturnClick", this);
        BottomFrameObj = HelperTool.FindChildGameObject(PlayerControlWindow.gameObject, "BottomFrame");
        BottomFrameLeftBtn = HelperTool.FindChildGameObject(BottomFrameObj, "BottomFrameLeftBtn").GetComponent<UIButton>();
        BottomFrameRightBtn = HelperTool.FindChildGameObject(BottomFrameObj, "BottomFrameRightBtn").GetComponent<UIButton>();

        // The window setup steps run only after every lookup above, so each one can use the panels
        // and lists already found.
        ShowFriendsWindowInit();
        LoadFriendDetailInit();
        ShowClothesWindowInit();
        ShowDailyWindowInit();
        // The tattoo pattern list and the clothes and daily goods share one scroll list object.
        PatternScrollList = good_list.gameObject;
        ClearAllShopData();
        LoadTattooPatternt();
        FreeDiamondRadioBtnSetting();
        LoadTaskInit();

        // Each toggle stores its SHOW_STATE in Data, so MainWindowToggle can tell which window the
        // click belongs to.
        FriendsBtn = SetUpStateToggleBtn("FriendsBtn", SHOW_STATE.Friends_State);
        ClothesBtn = SetUpStateToggleBtn("ClothesBtn", SHOW_STATE.Clothes_State);
        DailyBtn = SetUpStateToggleBtn("DailyBtn", SHOW_STATE.Daily_State);
        // Registers ProtectWindowShow with the second-level window, so opening or closing that
        // window also moves the protect window.
        UIL2TypeWindow.instance.AddL2RelateUIOpCloseDele(ProtectWindowShow);

        // The reward shows only inside the house scene and only after at least one day in a row.
        // For example, continuedays 3 calls DailyRewardWindow(3), and 0 shows nothing.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE && GameData.instance.continuedays > 0)
        {
            DailyRewardWindow(GameData.instance.continuedays);
        }
        // Unlike the reward, this check runs on every Init, whatever the scene.
        ShowFetationHealthNote();
    }

    void Update()
    {
        // Runs every frame while the component is enabled, so the palette update is polled instead
        // of being event driven.
        SetColorPaletteUpdate();
    }
    #endregion

    #region 窗口状态
    private void ChangeShowState(SHOW_STATE state)
    {
        // Every change of window fires the tutorial with sub-state 0 before the new state is
        // recorded.
        UITutorial.instance.TutorialTrigger((int)state, 0);
        cur_showstate = state;
    }

    // 主界面上开关一个窗口的按钮; Data 为窗口的状态
    private UIStateToggleBtn SetUpStateToggleBtn(string name, SHOW_STATE state)
    {
        // Data boxes the enum value. MainWindowToggle casts it back, so Data must stay a
        // SHOW_STATE.
        UIStateToggleBtn btn = GameObject.Find(name).GetComponent<UIStateToggleBtn>();
        btn.Data = state;
        btn.SetValueChangedDelegate(MainWindowToggle);
        return btn;
    }

    private UIStateToggleBtn GetStateToggleBtnByState(SHOW_STATE state)
    {
        // Only these four states have a toggle button. Any other state, such as Setting_State,
        // gives null, and PlayerControlStateToNull then does nothing.
        switch (state)
        {
            case SHOW_STATE.Friends_State:
                return FriendsBtn;
            case SHOW_STATE.Clothes_State:
                return ClothesBtn;
            case SHOW_STATE.Daily_State:
                return DailyBtn;
            case SHOW_STATE.Task_State:
                return TaskAlert;
        }
        return null;
    }

    /// <summary>
    /// State 1 opens the button's window on its first tab, after closing the window open before;
    /// state 0 closes it and empties its list.
    /// </summary>
    private void MainWindowToggle(IUIObject obj)
    {
        UIStateToggleBtn btn = (UIStateToggleBtn)obj;
        SHOW_STATE state = (SHOW_STATE)btn.Data;
        // Only three buttons are wired, so any state other than Friends or Clothes resolves to the
        // daily window and its first tab.
        Panel window = state == SHOW_STATE.Friends_State ? FriendsWindow : (state == SHOW_STATE.Clothes_State ? ClothesWindow : DailyWindow);
        UIRadioBtn firsttab = state == SHOW_STATE.Friends_State ? friends_rb : (state == SHOW_STATE.Clothes_State ? cloth_all : daily_all);
        if (btn.StateNum == 1)
        {
            // Closes whatever window was open before, while cur_showstate still names it, and only
            // then records the new state.
            CheckUIFocus();
            ChangeShowState(state);
            window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
            // Setting the tab to false and then true makes it go through a real change of value
            // even if it was still selected, so the tab's content is built again on every open.
            firsttab.Value = false;
            firsttab.Value = true;
        }
        else
        {
            window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
            // The clothes and daily windows share good_list, so either one closing empties it. The
            // friends window clears its selected friend instead.
            if (state == SHOW_STATE.Friends_State)
                FriendSelectClear();
            else
                good_list.ClearList(true);
            firsttab.Value = false;
            // Resets to empty only if this window is still the current one. When Clothes opens
            // while Friends is open, Friends closes here but cur_showstate already names Clothes
            // and is left as it is.
            if (cur_showstate == state)
                ChangeShowState(SHOW_STATE.Empty_State);
        }
    }

    // 关掉主界面上打开着的窗口
    private void PlayerControlStateToNull()
    {
        UIStateToggleBtn btn = GetStateToggleBtnByState(cur_showstate);
        // Skips a missing button and a button already at state 0, so nothing is switched off
        // twice.
        if (btn != null && btn.StateNum != 0)
        {
            btn.SetToggleState(0);
        }
    }

    // 别的界面打开前: 关掉打开着的窗口和好友按钮条
    private void CheckUIFocus()
    {
        PlayerControlStateToNull();
        // FriendButtonbar can be null, so it is checked before its flag is set.
        if (FriendButtonbar != null)
        {
            FriendButtonbar.Dis_Enalbe = true;
        }
    }

    // 设置按钮: 打开设置界面
    public void SettingClick(UIButton btn)
    {
        CheckUIFocus();
        // Setting_State has no toggle button, so a later CheckUIFocus has nothing to switch off
        // for it.
        ChangeShowState(SHOW_STATE.Setting_State);
        BaseUIContent.SelectOne("UIGameSupport");
    }

    private void ShowHideAllWindow(bool isshow)
    {
        foreach (Panel window in MainFrameWindows)
        {
            // Both side windows move together in the same direction.
            window.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.BringInForward : UIPanelManager.SHOW_MODE.BringInBack);
        }
    }

    // 二级窗口打开时挡住后面的界面
    public void ProtectWindowShow(bool isshow)
    {
        // The protect window flies in from the left when shown and flies back out to the left when
        // hidden.
        ProtectWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.FLY_IN_LEFT_TO_RIGHT : UIPanelManager.SHOW_MODE.FLY_OUT_RIGHT_TO_LEFT);
    }

    /// <summary>
    /// iswindow: true shows info in a dialog that waits for the player's confirm, false as a
    /// message that passes by itself.
    /// </summary>
    public void ExceptionWindowShow(string info, bool iswindow)
    {
        if (iswindow)
        {
            // One_ComFirm gives a single confirm button. The diamond icon is turned off because
            // the text is not a price.
            UINoteWindow note = new UINoteWindow();
            note.note1 = info;
            note.IsDiamondIconShow = false;
            note.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            UINoteWindow.instance.AddOneShowToNoteList(note);
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(info);
        }
    }

    // 房门 (去后院) 能否点
    private void ChangeOpenTheDoorFlag(bool canopen)
    {
        // controlIsEnabled only blocks input; the door button stays visible.
        OpenTheDoorBtn.controlIsEnabled = canopen;
    }
    #endregion

    #region 好友, 拜访
    // 狗在吃喝或玩玩具时, 或者生病时, 不能带出门
    private bool CheckDogCanGoOut(ref string error)
    {
        // Blocked while the eat and drink screen or the dog game is open, or while the selected
        // dog has an Illness above 0. On success the error string is left untouched.
        if (cur_showstate == SHOW_STATE.EatDrink_State || cur_showstate == SHOW_STATE.DogGame_State
            || GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Illness > 0)
        {
            error = CatsGameDefines.DogCanNotGoOutNote;
            return false;
        }
        return true;
    }

    private void RequestRoleInfoFromSever(int userid)
    {
        // Ids of 0 or less return before the waiting overlay appears, so no overlay is left
        // waiting for a reply that never comes.
        if (userid <= 0)
            return;
        OPCloseConectingWaiting(true, true);
        PtIntList ul = new PtIntList();
        // The request takes a list of users; here it holds a single id, sent under the
        // "ViewRoleInfo" tag.
        ul.Add(userid);
        NetControl.instance.netbase.RequestSomeUserData("ViewRoleInfo", ul);
    }

    // 列表里玩家等级按钮: Data 为玩家 id
    public void ViewRoleInfoClick(UIButton btn)
    {
        // Data must hold a boxed int, or the cast throws.
        RequestRoleInfoFromSever((int)btn.Data);
    }

    public void VisitRoleInfoHouse(int userid)
    {
        EnterVisitFriendFun(userid);
    }

    // 拜访中房主成为或不再是好友
    private void ChangeOtherPlayerHouseMode(bool isfriend)
    {
        // Only the visit behaviour changes here; nothing on screen is rebuilt.
        GameData.instance.Visit_Behaviour = isfriend ? VISIT_BEHAVIOUR.Friend_House : VISIT_BEHAVIOUR.NotFriend_House;
    }

    private void AddFriendFunction(string name, int userid)
    {
        // Does nothing for an id of 0 or less, for the player's own id, or for someone already in
        // FriendList. Otherwise it sends the request.
        if (userid <= 0 || userid == GameData.instance.RoleInfo.UserID || GameData.instance.FriendList.ContainsKey(userid))
            return;
        NetFriend.instance.ApplyFriend(userid);
    }

    // 删除好友: 先在确认窗口显示名字
    private void FriendAddDeleteFunction(string name, int userid)
    {
        // Stores the name and id because DeleteFriendComfirm receives only the button and reads
        // FriendSelectId.
        FriendSelectName = name;
        FriendSelectId = userid;
        HelperTool.FindChildGameObject(DeleteFriendPanel.gameObject, "DeleteFriendsName").GetComponent<SpriteText>().Text = name;
        DeleteFriendPanel.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
    }

    public void DeleteFriendComfirm(UIButton btn)
    {
        DeleteFriendPanel.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        // Hides the dialog before sending, and deletes the id stored by the most recent
        // FriendAddDeleteFunction call.
        NetFriend.instance.DelFriend(FriendSelectId);
    }

    public void DeleteFriendCancel(UIButton btn)
    {
        DeleteFriendPanel.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
    }

    // 好友列表一行, 与 CreateFriendItem 相同
    private UIListItemContainer CreateUserItem(int userid, string rolename, byte level, string icon, byte gender)
    {
        // CareFriend_BG must be a GameObject prefab, or the cast throws. The row and its
        // background button both carry the user id. The button calls FriendsItemClick by name.
        UIListItemContainer recontain = ((GameObject)Instantiate(CareFriend_BG)).GetComponent<UIListItemContainer>();
        recontain.name = rolename;
        recontain.Text = rolename;
        recontain.Data = userid;
        UIButton itembg = HelperTool.FindChildGameObject(recontain.gameObject, "FriendItem_Bg").GetComponent<UIButton>();
        itembg.scriptWithMethodToInvoke = this;
        itembg.methodToInvoke = "FriendsItemClick";
        itembg.Data = userid;
        HelperTool.FindChildGameObject(recontain.gameObject, "CareFriendLevelText").GetComponent<SpriteText>().Text = level.ToString();
        List<SimpleSprite> applycomponet = new List<SimpleSprite>();
        applycomponet.Add(HelperTool.FindChildGameObject(recontain.gameObject, "CareFriendImage").GetComponent<SimpleSprite>());
        // Every row's photo goes through the same request id at 86 by 86. The gender is passed
        // along with the icon.
        LoadPhotoManager.instance.ApplyPhoto(friend_photo_apply_id, icon, applycomponet, 86, 86, gender);
        return recontain;
    }

    // 附近: 服务器一页一页发来的在线玩家
    private void CreateOnlineUserList(PtOnlineUserList onlineuserlist)
    {
        // Counts one more batch received, however many users it holds.
        online_friend_apply_count++;
        foreach (PtOnlineUserInfo user in onlineuserlist)
        {
            good_list.AddItem(CreateUserItem(user.UserID, user.RoleName, user.Level, user.Icon, user.Gender));
        }
    }

    // 房间里的访客; 行的 Data 为访客带来的狗
    public void CreatRoomieUserList(PtVisitUserList visituserlist)
    {
        // Drops the reply if the friends window has left the room tab in the meantime. Otherwise
        // the whole list is replaced, not appended to.
        if (friends_state != FRIENDS_STATE.Room)
            return;
        My_Friends_List.Clear();
        My_Friends_List.AddRange(visituserlist);
        // The row builder is set before the page is drawn, so the page draws visitor rows.
        SetFriendShowItemDel(CreateRoomieItem);
        ShowFriendListPage();
    }

    private UIListItemContainer CreateRoomieItem(object data)
    {
        PtVisitUserInfo user = (PtVisitUserInfo)data;
        UIListItemContainer item = CreateUserItem(user.UserID, user.RoleName, user.Level, user.Icon, user.Gender);
        // The row's Data is overwritten with the visitor's dog id. Its background button still
        // carries the user id.
        item.Data = user.UserDogID;
        return item;
    }

    // 加好友窗口 "在线" 页: 上一页行, 这一批玩家, 取满三批后的下一页行
    private void GetNewOnlineList(PtOnlineUserList onlineuserlist)
    {
        // The previous-page row goes in only with the first batch of a page, and only when the
        // page stack holds more than one entry, such as a stack of 2 on the second page.
        if (addfriend_apply_count == 0 && addfriend_page.Count > 1)
        {
            AddFriendsDetailList.AddItem(CreateAddFriendPageItem("New Prefab/Goods/AddFriendMover PrevPage", CatsGameDefines.PRE_PAGE_TEXT, -1));
        }
        addfriend_apply_count++;
        foreach (PtOnlineUserInfo user in onlineuserlist)
        {
            // Online users are copied into the searched-user shape so that CreateApplyItem builds
            // both kinds of row.
            PtSearchedUserInfo info = new PtSearchedUserInfo();
            info.UserID = user.UserID;
            info.RoleName = user.RoleName;
            info.Level = user.Level;
            info.Icon = user.Icon;
            info.Gender = user.Gender;
            AddFriendsDetailList.AddItem(CreateApplyItem(info));
        }
        // From the third batch on, unless Addfriend_Over is set, a next-page row follows each
        // batch. Batches 1 and 2 add none, and batches 3 and 4 each add one.
        if (addfriend_apply_count >= 3 && !Addfriend_Over)
        {
            AddFriendsDetailList.AddItem(CreateAddFriendPageItem("New Prefab/Goods/AddFriendMover NextPage", CatsGameDefines.NEXT_PAGE_TEXT, -2));
        }
    }

    private UIListItemContainer CreateAddFriendPageItem(string prefab, string text, int data)
    {
        UIListItemContainer item = HelperTool.NewGameObject(prefab).GetComponent<UIListItemContainer>();
        HelperTool.FindChildTransform(item.gameObject, "Text").GetComponent<SpriteText>().Text = text;
        UIButton pgbutton = HelperTool.FindChildTransform(item.gameObject, "AddFriendMoverBG").GetComponent<UIButton>();
        pgbutton.scriptWithMethodToInvoke = this;
        pgbutton.methodToInvoke = "AddFriendPrevNextPage";
        // Data -1 means the previous page and -2 the next page; AddFriendPrevNextPage tells them
        // apart by this value.
        pgbutton.Data = data;
        // Flips every time a page row is built, previous and next alike.
        Addfriend_color = !Addfriend_color;
        return item;
    }

    // 加好友窗口换页签时, 翻页记录回到第一页
    private void RequestPageInFoClear()
    {
        // Back to page 1 with no batches counted. The first batch then gets no previous row unless
        // the page stack says otherwise.
        current_pageno = 1;
        current_start_page = 1;
        addfriend_apply_count = 0;
        Addfriend_Over = false;
    }

    // 好友申请列表的页号 (总页数由 isend 体现)
    public void SetRequestPageDate(byte pageno, byte totalpage)
    {
        // Only the page number is stored. totalpage is not read here.
        current_pageno = pageno;
    }
    #endregion

    #region 通知栏
    /// <summary>
    /// A new game log: a marriage proposal asks at once; a friend request is also marked as waiting;
    /// the rest goes to the notice bar.
    /// </summary>
    public void ReceiveNoticeInfoToArrey(PtCntUserGameLogInfo gamelog)
    {
        // A proposal opens its dialog at once and never enters the notice bar. A friend request
        // does both: it opens its dialog and is queued.
        if (gamelog.LogContext == EnumGameLogContext.EGLC_MakeProposal)
        {
            PopOutProposalApply(gamelog);
            return;
        }
        if (gamelog.LogContext == EnumGameLogContext.EGLC_FriendApply)
        {
            PopOutFriendApply(gamelog);
        }
        NoticeInfo info = new NoticeInfo();
        info.logtype = gamelog.LogType;
        info.logcontext = gamelog.LogContext;
        info.VisitUserID = gamelog.RelatedUserID;
        info.RoleName = gamelog.RelatedRoleName;
        // Notices from a game log always get UNKNOWN. The overload below carries a real OTHERSTATE
        // instead.
        info.otherstate = OTHERSTATE.UNKNOWN;
        AddNoticeInfo(info);
    }

    public void ReceiveNoticeInfoToArrey(int userid, string rolename, OTHERSTATE state)
    {
        NoticeInfo info = new NoticeInfo();
        info.VisitUserID = userid;
        info.RoleName = rolename;
        info.otherstate = state;
        AddNoticeInfo(info);
    }

    private void AddNoticeInfo(NoticeInfo info)
    {
        NoticeInfoArrey.Enqueue(info);
        // The coroutine starts only when the queue goes from empty to one entry. Because the entry
        // being shown stays queued until it is done, later arrivals see a count above 1 and just
        // wait. For example, with A showing, B arrives at count 2, and after A's 5 seconds B is
        // shown.
        if (NoticeInfoArrey.Count == 1)
        {
            StartCoroutine(ShowNoticeInfo());
        }
    }

    // 通知一条一条显示, 每条 5 秒; 不需显示的跳过
    private IEnumerator ShowNoticeInfo()
    {
        while (NoticeInfoArrey.Count > 0)
        {
            // SetShowProcess fills the notice window and says whether to show it. A notice it
            // rejects is dequeued at once, with no wait.
            if (SetShowProcess(NoticeInfoArrey.Peek()))
            {
                FriendNoteWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
                yield return new WaitForSeconds(5f);
                FriendNoteWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
            }
            // The dequeue comes after the wait on purpose: the entry on show keeps the count at
            // one or more, so AddNoticeInfo starts no second coroutine.
            NoticeInfoArrey.Dequeue();
        }
    }
    #endregion

    #region 好友宠物互动: 付钻石
    // 今天的免费次数用完: 确认后用钻石繁殖
    private void CompulationUseCash()
    {
        UINoteWindow note = new UINoteWindow();
        note.note1 = CatsGameDefines.CompulationUseCashNote;
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = delegate
        {
            // The flag is set before RunMakeDogState so that run goes ahead on diamonds. Cancel
            // hides the friend progress instead.
            isUsedDiamond = true;
            RunMakeDogState();
        };
        note.UINoteWindowCancelDele = NormalHideFriendProgress;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    // 骨头不够: 确认后用钻石买骨头
    private void FurniInterUseCash()
    {
        UINoteWindow note = new UINoteWindow();
        note.note1 = CatsGameDefines.INTERACT_NOT_Encough;
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = delegate
        {
            // The dog id is read when the player confirms, not when the note is built. If the
            // selected dog changes in between, the bones go to the new one.
            NetControl.instance.netbase.BuyDogBones(newGameMain.instance.selectDogManager.dog_id);
        };
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }
    #endregion

    #region 物品
    /// <summary>
    /// Shows the buff of prop (Data03 of the goods table) beside the control text: an icon named
    /// icon + control in the state of the property, and the text. Goods without a buff show none.
    /// </summary>
    private void BufferSetting(string prop, string icon, string control, GameObject parent)
    {
        // Goods with no buff text show neither icon nor text.
        if (string.IsNullOrEmpty(prop))
            return;
        Transform text = HelperTool.FindChildTransform(parent, control);
        GameObject iconobj = HelperTool.NewGameObject("New Prefab/LittleSquareItem/" + icon);
        iconobj.name = icon + control;
        iconobj.transform.parent = text.parent;
        // The icon sits under the text's parent, 30 units left of the text, and is named icon +
        // control, so each text gets its own icon.
        iconobj.transform.localPosition = text.localPosition + new Vector3(-30, 0, 0);
        // The toggle state is the dog_prop parsed from prop, cast to int.
        iconobj.GetComponent<UIStateToggleBtn>().SetState((int)DataAnalysis.DataAnalysis_1(prop).dog_prop);
        SetItemProp_1(prop, control, parent);
    }

    // other, toy and chest goods carry no buff in Data03 (a toy's is its bones cost) unless their ItemType is "item"
    private static bool HasBuffer(GoodsManager.GoodItem item)
    {
        // For example, BagClass "toy" with ItemType "food" gives false, "chest" with ItemType
        // "item" gives true, and any other bag class gives true.
        return ((item.BagClass != "other") && (item.BagClass != "toy") && (item.BagClass != "chest")) || (item.ItemType == "item");
    }

    // 秒数 to - from, 过了为负
    private int GetDiffSecOfTwoDate(DateTime from, DateTime to)
    {
        // The cast truncates toward zero. From 10:00:00 to 10:01:30 gives 90, and 1.9 seconds
        // gives 1.
        return (int)(to - from).TotalSeconds;
    }

    // 过期的服饰: 提示修理价格 (XX) 和卖出价格 (YY), 确认修理
    private void PromptGoodsOutOfDate(string info, int fixprice, bool isgold, int sellprice)
    {
        // The id and unique are copied into locals, so the confirm repairs the item this prompt
        // was built for even if the fields change before the player answers.
        int goodid = OutOfDateGoodID;
        string unique = OutOfDateUnique;
        UINoteWindow note = new UINoteWindow();
        // Both markers are replaced. A text of "XX / YY" with a fix price of 50 and a sell price
        // of 20 becomes "50 / 20". The diamond icon shows when the repair is not paid in gold.
        note.note1 = info.Replace("XX", fixprice.ToString()).Replace("YY", sellprice.ToString());
        note.IsDiamondIconShow = !isgold;
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = delegate
        {
            NetControl.instance.netbase.RepaireGoods(goodid, unique);
        };
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    // 回收: 卖掉 num 个 OutOfDateGoodID; isprompt 时先确认
    private void SellMyGoods(bool isprompt, int sellprice, int num)
    {
        // Copied into locals for the same reason as in the repair prompt.
        int goodid = OutOfDateGoodID;
        string unique = OutOfDateUnique;
        // Without a prompt the sale is sent at once.
        if (!isprompt)
        {
            NetControl.instance.netbase.RecoveryGoods(goodid, unique, num);
            return;
        }
        UINoteWindow note = new UINoteWindow();
        // The price shown is the total. For example, a price of 15 and a count of 4 shows 60.
        note.note1 = CatsGameDefines.SellGoodsNote.Replace("XX", (sellprice * num).ToString());
        note.IsDiamondIconShow = false;
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = delegate
        {
            NetControl.instance.netbase.RecoveryGoods(goodid, unique, num);
        };
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    // 吃喝的进度条从狗现在的饱和度开始
    private void SetChangeStateCareBarStart()
    {
        PtCntUserDogInfo dog = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        // Food and water are divided by 100 to fill the bars, so 75 fills three quarters of a bar.
        CarePetFoodBar.Value = dog.Food / 100f;
        CarePetThistyBar.Value = dog.Water / 100f;
    }

    // 不能用: 恢复场景点击, 显示原因
    private void CanNotUseGoods(string info)
    {
        // Scene clicks come back on before the reason dialog opens.
        MouseBehaviourManager.instance.PutOnOffSceneObjCheck(true);
        ExceptionWindowShow(info, true);
    }

    private void ShowHideChangeStateBtn(bool isshow, GameObject obj)
    {
        // Showing also brings the window forward. Hiding only deactivates obj and leaves the
        // window where it is.
        if (isshow)
        {
            ChangeStateWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        }
        obj.SetActive(isshow);
    }

    // 收钱卡 99023: 确认后用背包里的第一张
    public void UseCollectMoneyCardFun()
    {
        foreach (PtCntUserGoodsInfo goods in GameData.instance.RoleInfo.GoodsBag)
        {
            // Only the first matching card in the bag is used. If the bag has none, nothing
            // happens and no message is shown.
            if (goods.GoodsID == 99023)
            {
                // The card's unique id is kept in a local, so the confirm uses that exact card.
                string unique = goods.UniqueID;
                UINoteWindow note = new UINoteWindow();
                note.note1 = CatsGameDefines.USE_GOODS_PROMPT.Replace("XX", GoodsManager.instance.Good_GetDictInfo(99023).Describe);
                note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
                note.UINoteWindowComFirmDele = delegate
                {
                    NetControl.instance.netbase.UseRoleBuffGoods(99023, unique);
                };
                UINoteWindow.instance.AddOneShowToNoteList(note);
                return;
            }
        }
    }

    // 收钱卡数量变了: 日常窗口开着就重建列表
    public void ReFreshCollectMoneyCard()
    {
        // Rebuilds only when the daily window is the one open. Otherwise the list is built fresh
        // the next time it opens.
        if (cur_showstate == SHOW_STATE.Daily_State)
        {
            good_list.ClearList(true);
            CreateDailyItem();
        }
    }

    private void UseChestComfirmNote(int goodclass, int goodid, string unique, string describe)
    {
        // Unlike the sell and repair prompts, these are fields, and the confirm reads them when
        // pressed. The chest it opens is therefore the one from the latest call.
        UseChestNote_goodclass = goodclass;
        UseChestNote_goodid = goodid;
        UseChestNote_unique = unique;
        UINoteWindow note = new UINoteWindow();
        note.note1 = CatsGameDefines.USE_GOODS_PROMPT.Replace("XX", describe);
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = delegate
        {
            NetControl.instance.netbase.OpenChest(UseChestNote_goodid, UseChestNote_unique);
        };
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    // 后院小游戏结束: 收起玩具, 相机和界面复原
    private void BackyardAwardCancel()
    {
        // Each game manager is ended only if its instance exists. The camera, mouse input and the
        // food screen's return step then run every time.
        if (HeadBallManager.instance != null)
            HeadBallManager.instance.OverTheGame();
        if (RopeSkipManager.instance != null)
            RopeSkipManager.instance.OverTheGame();
        if (GuessCupManager.instance != null)
            GuessCupManager.instance.OverTheGame();
        DogsCameraContorl.instance.CameraPutOn();
        DogsCameraContorl.instance.CameraInfoReset();
        MouseBehaviourManager.instance.PutOnOffMouseBehaviour(true);
        DogFoodReturnFunction();
    }

    // 技能列表一行: Data 为技能 id
    public void PIListClick(UIButton btn)
    {
        // Data must hold the motion id as a boxed int.
        MyExceptionManager.instance.ShowOneMessageToScreen(PtDogMotionInfoConfig.GetMotionDescribe((int)btn.Data));
    }

    // 公园抓到了小动物
    public void ShowCatchAnimInfoWindow(int regionid, int gatheritemid)
    {
        // The name comes from the collect table, not the goods table.
        ExceptionWindowShow(CatsGameDefines.GAME_WORD_YOUGET + GoodsManager.instance.Collect_GetDictInfo(gatheritemid).GoodsName, true);
    }

    // 探索: 各地址已探索次数, 显示在名为 "ExploreItem" + 地址的行上
    public void ResetExploreTimeList(PtIntKeyValueList explorelist)
    {
        foreach (PtIntKeyValueInfo pair in explorelist)
        {
            // Rows are found by name: key 3 looks for "ExploreItem3". A missing or inactive row is
            // skipped.
            GameObject row = GameObject.Find("ExploreItem" + pair.Key);
            if (row != null)
            {
                HelperTool.FindChildGameObject(row, "ExploreTimes").GetComponent<SpriteText>().Text = pair.Value.ToString();
            }
        }
    }

    public void SetExploreTimes(byte times)
    {
        ExploreTimesText.Text = times.ToString();
    }
    #endregion

    #region 消息
    // 消息二级窗口, 页签: 消费, 事件, 留言, 记录, 配偶
    private void MessageSetUpL2()
    {
        UIL2TypeWindow.instance.Cur_Show_Name = CatsGameDefines.MessageDetailTitile;
        UIL2TypeWindow.instance.CurShowWindow = MessageWindow.uiPanelBase;
        // The tab order in this string decides the indexes in L2Type_rb, which is why index 4 is
        // the Mate tab.
        UIL2TypeWindow.instance.SetUpRadioButton(ChangeMessageRadioFunction, "MessageLabel_Consume|MessageLabel_Event|MessageLabel_Message|MessageLabel_Record|MessageLabel_Mate", CatsGameDefines.MessageLabelText);
        mate_rb = UIL2TypeWindow.instance.L2Type_rb[4];
        // Added with +=, next to any handler already attached.
        UIL2TypeWindow.instance.ColseButtonActionDele += CloseMessageClick;
        UIL2TypeWindow.instance.L2WindowShow();
    }

    // 选中的页签向服务器要第一页消息
    public void ChangeMessageRadioFunction(IUIObject obj)
    {
        UIRadioBtn rb = (UIRadioBtn)obj;
        // The change delegate fires for deselection too, so only the newly selected tab asks the
        // server.
        if (!rb.Value)
            return;
        cur_showname = rb.name;
        // The default covers the Mate tab, and any other name, as relationship logs. Each tab asks
        // for page 1.
        EnumGameLogType type = EnumGameLogType.EGLT_RelationShip;
        switch (rb.name)
        {
            case "MessageLabel_Consume":
                type = EnumGameLogType.EGLT_Expense;
                break;
            case "MessageLabel_Event":
                type = EnumGameLogType.EGLT_Event;
                break;
            case "MessageLabel_Message":
                type = EnumGameLogType.EGLT_CommentMe;
                break;
            case "MessageLabel_Record":
                type = EnumGameLogType.EGLT_SelfRec;
                break;
        }
        NetControl.instance.netbase.GetMyGameLogList(type, 1);
    }

    public void CloseMessageClick(IUIObject obj)
    {
        cur_showname = string.Empty;
        ChangeShowState(SHOW_STATE.Empty_State);
    }
    #endregion

    #region 商店
    private void ChangeShopCareState(SHOP_CARE_STATE state)
    {
        // Tutorial triggers for shop sub-states pass the open window as the first value.
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        shopcare_state = state;
    }

    private void ChangeShopClothState(SHOP_CLOTH_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        shopcloth_state = state;
    }

    private void ChangeShopFurniState(SHOP_FURNI_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        shopfurni_state = state;
    }

    /// <summary>
    /// Leaves the diamond shop's tab shown before and builds the new one: diamond packs, gold
    /// packs, the free-strength ads or the special rights window.
    /// </summary>
    private void ChangeShopDiamondState(SHOP_DIAMOND_STATE state)
    {
        UITutorial.instance.TutorialTrigger((int)cur_showstate, (int)state);
        // The previous tab is cleaned up from the old shopdiamond_state before it is overwritten,
        // so this order must stay.
        shopitem_list.ClearList(false);
        if (shopdiamond_state == SHOP_DIAMOND_STATE.ShopDiamondRight_State)
            OpenCloseSpecialRightWidow(false);
        if (shopdiamond_state == SHOP_DIAMOND_STATE.ShopDiamondFreeDiamond_State)
            OpCloseFreeDiamondShop(false);
        shopdiamond_state = state;
        switch (state)
        {
            case SHOP_DIAMOND_STATE.ShopDiamondDiamond_State:
                CreateDiamondItem();
                break;
            case SHOP_DIAMOND_STATE.ShopDiamondGold_State:
                CreateGoldItem();
                break;
            case SHOP_DIAMOND_STATE.ShopDiamondFreeDiamond_State:
                CreateFreeStrengthItem();
                break;
            case SHOP_DIAMOND_STATE.ShopDiamondRight_State:
                OpenCloseSpecialRightWidow(true);
                break;
        }
    }

    // 页码点: 第一页亮
    private void SetPointPageSlider(UIStateToggleBtn[] pointers)
    {
        for (int i = 0; i < pointers.Length; i++)
        {
            // Lights the first dot and clears the rest. For example, 4 dots give states 1, 0, 0,
            // 0.
            pointers[i].SetState(i == 0 ? 1 : 0);
        }
    }

    // 只显示前 num 个页码点
    private void SetPagesShowNum(int num)
    {
        for (int i = 0; i < ShopPointerBtnS.Length; i++)
        {
            // Hides every dot from index num on. With 10 dots and num 3, only the first three
            // show.
            ShopPointerBtnS[i].Hide(i >= num);
        }
    }

    private void ShowHideShopItemList(bool isshow)
    {
        shopitem_list.gameObject.SetActive(isshow);
    }

    private void ShowHideShopSlider(bool isshow)
    {
        ShopPointerObj.SetActive(isshow);
    }

    // 关闭免费钻石页时取消它的页签
    private void OpCloseFreeDiamondShop(bool isshow)
    {
        // Clears the free-diamond tab only if it is on, which avoids a second change event.
        if (!isshow && freeDiamondRadioBtn.Value)
        {
            freeDiamondRadioBtn.Value = false;
        }
    }

    // 社区应用渠道的说明窗口
    public void ShowTapJoyWindow(IUIObject obj)
    {
        // SHOW_TOP brings the window up in front of the other windows.
        TapJoyWindow.StartTransition(UIPanelManager.SHOW_MODE.SHOW_TOP);
    }

    private void UNLockShopItemComfirm(int goodsid)
    {
        UINoteWindow note = new UINoteWindow();
        // The goodsid parameter is captured by the confirm delegate, so the confirm unlocks that
        // exact item.
        note.note1 = CatsGameDefines.UnLockGoodsNote.Replace("XX", GoodsManager.instance.Good_GetDictInfo(goodsid).Describe);
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = delegate
        {
            NetControl.instance.netbase.UnLockGoods(goodsid);
        };
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    private void ClothAndFuriShopUnLockSucess()
    {
        ExceptionWindowShow(CatsGameDefines.UnLockGoodsSuccess, false);
    }
    #endregion

    #region 纹身: 通用返回按钮, 底部按钮条
    // 只看一只狗: 狗站着不动, 场景点击和召唤关掉, 相机对着它
    private void OpCloseOneDogFocusMood(bool isopen)
    {
        // Opening turns scene clicks off, stops the dog-calling state, makes the selected dog
        // stand still and points the camera at it. Closing reverses each step, with a camera reset
        // in place of the focus.
        MouseBehaviourManager.instance.PutOnOffMouseBehaviour(!isopen);
        PracticeManager.instance.Call_Dog_State = isopen ? CallDogState.UnStart : CallDogState.Start;
        newGameMain.instance.selectDogManager.ChangePetState(isopen ? AllPetManager._PET_STATE.PET_STAND : AllPetManager._PET_STATE.PET_AI);
        if (isopen)
            DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.OneDogFocus_State);
        else
            DogsCameraContorl.instance.CameraInfoReset();
    }

    // 返回按钮点下时调用 del
    private void CommonReturnBtnShow(UIActionDelegate del)
    {
        // The delegate is called once at most: CommonReturnClick clears it before calling it.
        CommonReturnDele = del;
        ShowHideCommonReturn(true);
    }

    public void CommonReturnClick(UIButton btn)
    {
        // The delegate is copied and the button cleared before the call. A delegate that sets up a
        // new return through CommonReturnBtnShow then keeps its button instead of having it wiped.
        UIActionDelegate del = CommonReturnDele;
        Clear_CommonReturn();
        if (del != null)
            del();
    }

    private void ShowHideCommonReturn(bool isshow)
    {
        CommonReturnBtn.Hide(!isshow);
    }

    private void Clear_CommonReturn()
    {
        CommonReturnDele = null;
        ShowHideCommonReturn(false);
    }

    // 离开纹身: 返回按钮没有事做了 (它所在的窗口已关)
    private void Reset_CommonReturn()
    {
        // Unlike Clear_CommonReturn, this leaves the button's visibility as it is.
        CommonReturnDele = null;
    }

    private void ShowHideBottomFrameObj(bool isshow)
    {
        BottomFrameObj.SetActive(isshow);
    }

    // 底部两侧的按钮: 打开时显示, 关闭时隐藏并去掉方法
    private void ResetBottomFrameSideObj(bool isopen)
    {
        BottomFrameLeftBtn.Hide(!isopen);
        BottomFrameRightBtn.Hide(!isopen);
        // Closing also replaces both method names with empty strings, so a hidden button keeps no
        // handler.
        if (!isopen)
        {
            SetBottomFrameSideMethod(string.Empty, string.Empty);
        }
    }

    private void SetBottomFrameSideMethod(string leftmethod, string rightmethod)
    {
        // The method names are resolved on this script.
        HelperTool.SetButtonMethodInScript(BottomFrameLeftBtn, leftmethod, this);
        HelperTool.SetButtonMethodInScript(BottomFrameRightBtn, rightmethod, this);
    }

    private void SetBottomFrameShowText(string lefttext, string righttext)
    {
        BottomFrameLeftBtn.Text = lefttext;
        BottomFrameRightBtn.Text = righttext;
    }

    /// <summary>
    /// Selects the radio beside button; true when it was already the selection. A button with no
    /// radio beside it (the cancel button) clears the selection.
    /// </summary>
    private bool CheckIfSelect(UIButton button)
    {
        // The radio is searched among the children of the button's parent, so the button and its
        // radio must share a parent.
        UIRadioBtn rb = button.transform.parent.GetComponentInChildren<UIRadioBtn>();
        // True only for a second press on the same radio while it is still on. Press A and get
        // false with A on. Press A again and get true. Press B and A goes off, B comes on, false.
        // Press cancel and B goes off, the selection is cleared, false.
        bool isselect = rb != null && rb == LastCheckIfRb && rb.Value;
        // Switches off the previous radio by hand so only one stays on across different parents.
        if (LastCheckIfRb != null && LastCheckIfRb != rb)
            LastCheckIfRb.Value = false;
        if (rb != null)
            rb.Value = true;
        LastCheckIfRb = rb;
        return isselect;
    }
    #endregion
}
