/*
 * Holds the client's shared settings as public static fields: server and web addresses, gameplay
 * numbers, colours and the interface texts. The addresses are built once from environment
 * variables when the class is first touched. Addresses under WEB_ROOT stay fixed to the configured
 * host. The {0}/{1} templates take a chosen server's host and a protocol name such as ProtocolName
 * returns. Almost every field is writable, so a value overwritten at run time is what every later
 * reader sees.
 */
using System;
using UnityEngine;

/// <summary>
/// 游戏常量: 服务器地址与网址, 数值设定, 以及界面文本.
/// Hosts default to localhost; the environment variables GAME_HOST, GAME_WEB_PORT
/// and GAME_PORT point them elsewhere.
/// The text fields are filled by LanguageInfo.LoadFromXml from the language file.
/// </summary>
public static class CatsGameDefines
{
    /// <summary>
    /// Treats both an unset variable (null) and an empty value as missing. For example, with
    /// GAME_HOST unset this returns localhost.
    /// </summary>
    static string Setting(string name, string defaultValue)
    {
        string value = Environment.GetEnvironmentVariable(name);
        return string.IsNullOrEmpty(value) ? defaultValue : value;
    }

    #region 服务器与网址
    /// <summary>
    /// Static initializers run in textual order, so GAME_HOST and GAME_WEB_PORT must stay above
    /// WEB_ROOT. If they were moved below it, WEB_ROOT would be built from null and 0.
    /// </summary>
    static readonly string GAME_HOST = Setting("GAME_HOST", "localhost");
    /// <summary>
    /// int.Parse throws on a non-numeric GAME_WEB_PORT. Because this runs in the static
    /// initializer, the first use of any CatsGameDefines member then fails with
    /// TypeInitializationException.
    /// </summary>
    static readonly int GAME_WEB_PORT = int.Parse(Setting("GAME_WEB_PORT", "8080"));
    /// <summary>
    /// Only the host comes from GAME_HOST; the port comes from GAME_WEB_PORT, so setting just the
    /// host leaves the port at 8080.
    /// </summary>
    static readonly string WEB_ROOT = "http://" + GAME_HOST + ":" + GAME_WEB_PORT;
    // the chosen game server; set by NetControl.SetIPPath from the server list
    public static string LAST_GAME_NETWORK_IP = GAME_HOST;
    /// <summary>
    /// Parsing as ushort accepts 0 to 65535, and the unchecked cast to short then stores ports
    /// above 32767 as negative numbers. For example, 40000 becomes -25536, and casting back to
    /// ushort gives 40000 again.
    /// </summary>
    public static short LAST_GAME_PORT = (short)ushort.Parse(Setting("GAME_PORT", "18009"));

    /// <summary>
    /// These endpoints are built once from WEB_ROOT and do not follow later changes to
    /// LAST_GAME_NETWORK_IP.
    /// </summary>
    public static string REQUEST_GAME_UPDATE_URL = WEB_ROOT + "/serverindex";
    public static string Game_LOGIN_SERVER_LIST = WEB_ROOT + "/serverlist";
    public static string GAME_BROAD_PATH = WEB_ROOT + "/notice";
    public static string WEB_INFO_GET = WEB_ROOT + "/versioninfo";
    // templates of the chosen server: {0} host, {1} protocol name
    public static string LAST_GAME_FINDPASSWORD_PATH = "{1}://{0}:" + GAME_WEB_PORT + "/findpassword";
    /// <summary>
    /// In every payment template, the port is fixed to GAME_WEB_PORT when the class loads. Only the
    /// host and protocol come from the chosen server.
    /// </summary>
    public static string GAME_PAYPAL_BUY_URL = "{1}://{0}:" + GAME_WEB_PORT + "/payorder/paypal";
    public static string GOOGLE_PAY_URL = "{1}://{0}:" + GAME_WEB_PORT + "/payorder/googlepay";
    public static string ALI_PAY_URL = "{1}://{0}:" + GAME_WEB_PORT + "/payorder/alipay";
    public static string IAPP_PAY_URL = "{1}://{0}:" + GAME_WEB_PORT + "/payorder/iapppay";
    public static string GOOGLE_PAY_VERIFY_URL = "{1}://{0}:" + GAME_WEB_PORT + "/payverify/googlepay";
    // download page; WEB_INFO_GET's reply replaces it
    public static string GAME_VERSIN_UPDATE_URL = WEB_ROOT + "/download";
    public static string GAME_IPHONE_VERSION_URL = WEB_ROOT + "/download/ios";
    public static string GAME_MARK_URL = WEB_ROOT + "/mark";
    // host and path only: the share text adds the protocol name
    public static string SHARE_URL = GAME_HOST + ":" + GAME_WEB_PORT + "/share";
    /// <summary>
    /// The mailbox sits at the configured host, so changing GAME_HOST also changes the contact
    /// address.
    /// </summary>
    public static string GAME_EMAIL_ADDRESS = "support@" + GAME_HOST;
    // name this client asks WEB_INFO_GET for
    public static string GAME_SERVER_NAME = "Cat";

    /// <summary>
    /// Protocol name of an address: the part before "://", or "http" for a bare host.
    /// </summary>
    public static string ProtocolName(string address)
    {
        int end = address.IndexOf("://");
        return end > 0 ? address.Substring(0, end) : "http";
    }
    #endregion

    #region 登录
    public enum LoginMode
    {
        AddiTools_Platform,
    }
    /// <summary>
    /// Starts as AddiTools_Platform, the enum's zero value and its only member.
    /// </summary>
    public static LoginMode loginMode;
    public static EGameVersion GameVersion = EGameVersion.Normal;
    // machine code for guest login; "null" means none
    public static string CurMac_Code = "null";
    // seconds before a login attempt times out
    public static float LOGIN_TIME = 30f;
    // 1 = Chinese texts, -1 = others; set by LanguageInfo
    public static int Attribute_IS_CHN_Version = -1;
    // PlayerPrefs keys of the saved accounts
    public static string DefaultAccountInfo = "DefaultAccountInfo";
    /// <summary>
    /// Both strings are PlayerPrefs key names. Renaming either leaves accounts saved under the old
    /// key unread.
    /// </summary>
    public static string CurConutMainKeyStr = "CurCountMainKey";
    // new account settings: remember password, auto login, music, sound, facebook, twitter,
    // parent mail control, parent talk control, then the 4-digit parent password
    public static string GameDefaultSetting = "111100000000";
    #endregion

    #region 数值
    public static int COIN_FALLDOWN_START_VALUE = 60;
    public static int DOG_EAT_FOR_EXP_DROP = 5;
    public static int DOG_EAT_FOR_MATURITY_DROP = 5;
    public static int DOG_CLEAN_FOR_EXP_DROP = 2;
    public static int DOG_CLEAN_FOR_MATURITY_DROP = 2;
    // shampoo left, in percent, at which the wash effect changes
    public static float WASH_EFFECT_MIDDLE_TO_HIGH = 70f;
    public static float WASH_EFFECT_LOW_TO_MIDDLE = 30f;
    public static float WASH_EFFECT_TO_STOP = 0f;
    public static int DogMotionLevelLimited = 9;
    public static int StarDogLevelLimited = 9;
    public static int RobProtectLevel = 10;
    public static float SameDogInteractTime = 3f;
    public static float Big_Money_Limited = 50f;
    public static double BuyGiftBagDeltaDay = 7;
    public static float MEMBERSHIP_LEVEL_DISCOUNT = 0.8f;
    public static int SHOP_REFLASH_PAGE = 2;
    // scene names by newGameMain.GameScene number
    public static string[] SCENE_NAME = { "house", "backyard", "friend's house", "friend's backyard", "contest", "bathroom",
        "park", "street", "nursery", "kennel", "login" };
    /// <summary>
    /// RGBA floats from 0 to 1: full red, 0.8 green, no blue, opaque. It is the same colour as
    /// WorldMesg_RoleName_COLOR, while WorldMesg_COLOR is opaque white.
    /// </summary>
    public static Color RANKING_TEST_COLOR = new Color(1f, 0.8f, 0f, 1f);
    public static Color WorldMesg_COLOR = new Color(1f, 1f, 1f, 1f);
    public static Color WorldMesg_RoleName_COLOR = new Color(1f, 0.8f, 0f, 1f);
    #endregion

    #region 文本 (LanguageInfo)
    /// <summary>
    /// Every text below is null until LanguageInfo.LoadFromXml has run. A label read earlier gets
    /// null, which shows nothing or throws wherever the caller dereferences it.
    /// </summary>
    public static string AccountInfoShowText;
    public static string ADD_FRIEND_APPLY_SUCCEED;
    public static string ADD_TO_BLACK_LIST;
    public static string AddFriend_Btn_Show_Text;
    public static string AddFriendDetailTitile;
    public static string AddFriendLabelText;
    public static string AddFriendSucessNote;
    public static string AdoptCat_NoAdoptingCard;
    public static string AdoptDogShowText;
    public static string Agree_Btn_Show_Text;
    public static string AlreadyBlindAccountShowNote;
    public static string Attribute_Data_SHOW_Text;
    public static string Attribute_Days_SHOW_Text;
    public static string Attribute_Month_SHOW_Text;
    public static string AudifyFriendApplySucess;
    public static string BABYDOG_EXCHANGE;
    public static string BABYHOUSENODOG;
    public static string BigMoneyLimited_Btn_Show_Text;
    public static string BindAccountImoportantNote;
    public static string BindAccoutShowText;
    public static string BlackList;
    public static string BONES_FULL_INFO;
    public static string Btn_Label_CareBar_Actively;
    public static string Btn_Label_CareBar_Friend;
    public static string Btn_Label_CareBar_Room;
    public static string Btn_Lable_Chat_Friend_Text;
    public static string Btn_Lable_View_Friend_Text;
    public static string BusyRefuseNote;
    public static string BUY_DIAMOND_SUCCESS;
    public static string BuyShowText;
    public static string CAN_NOT_PAY;
    public static string CANNOT_ADD_TO_BLACKLIST_BECAUSE_MATE;
    public static string Cannot_Chat_Off_Liner_User;
    public static string Cannot_Use_imedially_NOTE;
    public static string CANNOT_USE_THE_PROP_IN_SCENE;
    public static string CanNotExchangeRareDog;
    public static string CanNotSeeAdsInLimitTime;
    public static string CatRareLevel;
    public static string ChangeInfoSuccess;
    public static string ChangeInfoTitile;
    public static string ChangeNameEmptyNote;
    public static string ChangeNewPwText;
    public static string ChangePWShowText;
    public static string CharacterValue;
    public static string ClanLotteryNote;
    public static string ClanScoreLack;
    public static string ClanScoreWord;
    public static string ClanWord;
    public static string CLEAN_FULL_INFO;
    public static string CLOTH_OUTOFDATE_INFO;
    public static string ComfirmExchangeDogSoul;
    public static string ComFirmMallBuyGoldNum;
    public static string ComfirmRobText;
    public static string ComfirmTakeDog;
    public static string ComfirmTakeInDogSoul;
    public static string COMPULATION_FAIL;
    public static string COMPULATION_SUCCESS;
    public static string CompulationUseCashNote;
    public static string Continous_word_show_text;
    public static string CurrentNoVideoAdsCanWatch;
    public static string Delete_Btn_Show_Text;
    public static string DEVICE_NOT_SUPPORT_MS;
    public static string DiamondWord;
    public static string DISCOVICE_CONFIRM;
    public static string DIVORCE_BTN_SHOW_TEXT;
    public static string Divorce_OTHER_SUCCESS;
    public static string Divorce_REQUEST_SUCCESS;
    public static string DOG_CLASS_NO_CLOTH;
    public static string DOG_MARRY_INFO;
    public static string DOG_MATE_Abortion;
    public static string DOG_ME_Abortion;
    public static string DogCanNotGoOutNote;
    public static string DogDetailLabelText;
    public static string DogGiveBirth;
    public static string DOGNOMATE;
    public static string DogsDetailTitile;
    public static string DogsHelpInfo;
    public static string DogSoulTxt;
    public static string DogsStarCardWrongDog;
    public static string DogsStarCardWrongLevel;
    public static string DontInterSameDog;
    public static string EDP_Health;
    public static string EDP_Manturity;
    public static string EDP_Null;
    public static string EMailImprotantNote;
    public static string EnergyNotEnoughWhenContest;
    public static string EXCHANGEDOCODEGNOTETXT;
    public static string EXCHANGEDOG;
    public static string EXCHANGEDOGCODE;
    public static string ExchangeDogDetailWindow_UsehgdtCardTxt;
    public static string ExchangeDogSoul;
    public static string ExchangeDogSoulContent;
    public static string ExchangeDogSoulSuccessfully;
    public static string ExchangeDogWithHightGenerationSuccess;
    public static string ExchangeTitile;
    public static string FacebookInviteText;
    public static string FacebookLoginFail;
    public static string FastRegisterShowText;
    public static string FetationHealth_NOTE;
    public static string FindPasswordShowText;
    public static string FindPwDefountText;
    public static string FindPWSucessText;
    public static string FreeDiamondNote;
    public static string Friend_Bouns_Goods_Show_Note;
    public static string Friend_Bouns_Goods_ShowFail_Note;
    public static string Friend_Bouns_Goods_ShowOK_Note;
    public static string Friend_Invite_Send_Show_Note;
    public static string Friend_Invite_Show_Note;
    public static string Friend_Invite_Show_Text_Note;
    public static string Friend_SendApple_Show_Text_Note;
    public static string GAME_WORD_PLAYEREXP;
    public static string GAME_WORD_POINT;
    public static string GAME_WORD_REPLAY;
    public static string GAME_WORD_REPLAY_WITHOUT_NOT_ENOUGH_TOY;
    public static string GAME_WORD_YOUGET;
    public static string GAME_WORD_YOUGETNOTHING;
    public static string GameAdmonish;
    public static string GET_GAME_DEFAULT_SERVER_INDEX_FAIL;
    public static string GetNoOnlineUserWithNetFault;
    public static string GIVEDOGHASDOG;
    public static string GIVEDOGHASDOG_B;
    public static string GIVEDOGNODOG;
    public static string GIVEDOGNOTE;
    public static string GoldWord;
    public static string GOOGLEPLAY_SETUP_FAILED;
    public static string HAS_OTHER_DOG_BABYHOUSE;
    public static string HAVENOT_DIA_TO_TASK_FINISH;
    public static string HealthWordValue;
    public static string HideClothNote;
    public static string HideKakaoText;
    public static string HUNGER_FULL_INFO;
    public static string ILLNESS_NOT_INFO;
    public static string InfoOnTapjoyOpenTimeOut;
    public static string InputCannotBeEmpty;
    public static string INTERACT_NOT_Encough;
    public static string INVITE_NOTE_INPUT;
    public static string INVITE_NOTE_SEND;
    public static string INVITE_SEND_INFO_B;
    public static string INVITE_SEND_INFO_F;
    public static string INVITE_VERIFY_ERROR;
    public static string InviteFriendsLimitLevel;
    public static string KakaoInviteText;
    public static string LOG_OUT_COMFIRM_NOTE;
    public static string LOGIN_CHECK_NETWORK_LINK;
    public static string LoginBtnShowText;
    public static string LoginFindPWComFirmText;
    public static string LoginHistoryShowText;
    public static string LogOutBtnShowText;
    public static string LotteryWord;
    public static string Mac_Login_ShowText;
    public static string MarkScoreBtnShowText;
    public static string MATURITY_FULL_INFO;
    public static string MESSAGE_FRIEND_APPLY;
    public static string MESSAGE_Proposal;
    public static string Message_Rob;
    public static string MessageDetailTitile;
    public static string MessageLabelText;
    public static string MoreThan_show_text;
    public static string NeedAchieveCloseLevel;
    public static string NeedAchieveFamilarLevel;
    public static string NeedAchieveFriendlyLevel;
    public static string NeedAchieveStrangerLevel;
    public static string NETWORK_INTERRUPT_RELOGIN;
    public static string NETWORK_RETURN_WRONG_VERSION;
    public static string NEXT_PAGE_TEXT;
    public static string NextBuyLimiteNote;
    public static string NO_MACHINE_CODE;
    public static string NoBabbyInNursery;
    public static string NoGoodsOnGivingInDogSoul;
    public static string NoneWord;
    public static string NoPreDogNote;
    public static string NOT_ENOUGH_DIAMOND;
    public static string NOT_ENOUGH_GOLD;
    public static string NOT_IN_MAKE_DOG_STATE;
    public static string NoTattoo_Btn_Show_Text;
    public static string NotePregnentTime;
    public static string Notification_Dogs_Hungry_And_Thrirsty;
    public static string Notification_Dogs_Miss_You;
    public static string Notification_Dogs_Sad;
    public static string Notification_Dogs_Sick;
    public static string NotTakeInBabyInfo;
    public static string Nutrition_FeMale;
    public static string Nutrition_Full;
    public static string Nutrition_Male;
    public static string ObeyWordValue;
    public static string OFFWord;
    public static string OnlyFemaleDogAbort;
    public static string ONWord;
    public static string OpenDogNumMaxNote;
    public static string OPenSettingFunctionText;
    public static string PageNumShowText;
    public static string Parent_MailBox_Fun_Text;
    public static string Parent_Setting_Fun_Text;
    public static string Parent_Talk_Fun_Text;
    public static string PeaceCardNotCool;
    public static string PlayerDetailTitile;
    public static string PRE_PAGE_TEXT;
    public static string PREGNANCY_INFO;
    public static string PregnantCountDownValue;
    public static string PregnantHealthValue;
    public static string PrivacyPolicyContent;
    public static string PROPOSE_MAKE_DOG;
    public static string PROPOSE_REQUEST_SUCCESS;
    public static string PROPOSE_SUCCESS;
    public static string PROPOSE_TAKE_CARE;
    public static string PROPOSE_TAKECARETOOL;
    public static string RefuseBtn_Show_Text;
    public static string Register_Account_Check_Note;
    public static string Register_PassWord_Check_Note;
    public static string RegisterRoleShowText;
    public static string REMOVE_FROM_BLACKLIST;
    public static string REQUEST_ORDER_FAILED;
    public static string ResetClothBuyText;
    public static string RetryWhenAdsNotShow;
    public static string REWARD_BY_SHARE_CONTENT;
    public static string ROB_WIN_GOLD;
    public static string RobLevelShowText;
    public static string RobSelfLevelShowText;
    public static string SearchFailNoteText;
    public static string SellGoodsNote;
    public static string SEND_NOTE_SUCCESS;
    public static string SENDDOGCODE_B;
    public static string SENDDOGCODE_F;
    public static string SendMailWord;
    public static string serchtextfield_showtext;
    public static string SettingDetailTitile;
    public static string SettingFacebookFunctionName;
    public static string SettingImageFunctionName;
    public static string SettingMusicFunctionName;
    public static string SettingSoundFunctionName;
    public static string SettingWeiboFunctionName;
    public static string SHARE_BY_SMS;
    public static string SHARE_LINK_DESC;
    public static string SHARE_LINK_TITLE;
    public static string SHARE_PIC_FAIL;
    public static string SHARE_PIC_SUCCESS;
    public static string SHARE_RULE;
    public static string SHARE_TO_WECHAT;
    public static string SHARE_TO_WEIBO;
    public static string SkillWordValue;
    public static string StartGameShowText;
    public static string STopSettingFunctionText;
    public static string SWITCHNEXTCAT;
    public static string TAKEIN_DOG_SUCCESS;
    public static string TakeInDogSoul;
    public static string TakeInDogSoulSuccessfully;
    public static string TASK_FINISH_USE_DIS_TILE;
    public static string Task_Had_Finish;
    public static string Task_Preformance;
    public static string TASK_NOTE_CANNOTUSEMONEY;
    public static string TatooShop_NOTE;
    public static string the_orders_show_text;
    public static string the_show_text;
    public static string THIRST_FULL_INFO;
    public static string ThisWatchIsInvalid;
    public static string TieLessMacCode_AccountText;
    public static string TiredWordValue;
    public static string TODAY_REWARD;
    public static string TOTAL_REWARD;
    public static string UI_INVITE_CODE;
    public static string UI_INVITE_SENDMESSAGE;
    public static string UI_INVITE_SENDWB;
    public static string UI_INVITE_VERTIFY;
    public static string UIDailyWishTitile;
    public static string UILoginAccountText;
    public static string UILoginPasswordText;
    public static string UINoteDefaultConcelTitile;
    public static string UNABLE_TO_CONTINUE_TO_BUY;
    public static string UnLockGoodsNote;
    public static string UnLockGoodsSuccess;
    public static string UrgeToGetDog;
    public static string USE_GOODS_PROMPT;
    public static string UsePrivacyAgreement;
    public static string UserAgreementContent;
    public static string UserAgreementText;
    public static string ViemWebSiteShowText;
    public static string Visit_Btn_Show_Text;
    public static string Visit_Text;
    public static string WarnGetVersionURLFailed;
    public static string WatchAdsLimitWarn;
    public static string WeChatInviteText;
    public static string WEEK_REWARD;
    public static string WholeDayButtonCloseWarn;
    #endregion
}
