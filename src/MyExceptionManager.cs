/*
 * Messages go into a queue that Update shows one at a time, each for MESSAGE_SHOW_TIME seconds.
 * Messages asked for before Start are held back and queued when Start runs. Each account check
 * shows a note and returns false on the first rule that fails, so callers only test the result.
 * CanUseProtectCard compares against the time last cached by SetRobEndTime.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// Persistent helper for messages to the player (short notes shown one after another, a note
/// window, the "connecting" wait sign) and for the account checks made before a request is sent.
/// newGameMain creates it on the object "MyExceptionManager".
/// </summary>
public class MyExceptionManager : MonoBehaviour
{
    // 每条提示显示的秒数
    private const float MESSAGE_SHOW_TIME = 2f;

    /// <summary>
    /// Set once in Start; until then ShowOneMessageToScreenAtSceneStart holds messages back.
    /// </summary>
    public bool IsStart;

    private SpriteText messageText;
    private GameObject conectingWaiting;
    private Queue<string> messageList = new Queue<string>();
    private List<string> sceneStartList = new List<string>();
    private float messageTime;

    /// <summary>
    /// Stays DateTime.MinValue until SetRobEndTime runs, so CanUseProtectCard allows use before
    /// that.
    /// </summary>
    private System.DateTime robEndTime;

    private static MyExceptionManager sInstance = null;
    /// <summary>
    /// Until Awake has run, the object is looked up by name. Returns null when no such object is in
    /// the scene, which is why callers test for null.
    /// </summary>
    public static MyExceptionManager instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject obj = GameObject.Find("MyExceptionManager");
                if (obj != null) sInstance = obj.GetComponent<MyExceptionManager>();
            }
            return sInstance;
        }
    }

    void Awake()
    {
        // Awake overwrites sInstance, so the copy awakened last is the one used.
        sInstance = this;
        DontDestroyOnLoad(gameObject);

        GameObject text = new GameObject("ExceptionMessageText");
        text.transform.parent = transform;
        messageText = text.AddComponent<SpriteText>();
        messageText.Hide(true);

        conectingWaiting = new GameObject("ConectingWaiting");
        conectingWaiting.transform.parent = transform;
        conectingWaiting.SetActive(false);
    }

    void Start()
    {
        IsStart = true;
        foreach (string msg in sceneStartList)
        {
            ShowOneMessageToScreen(msg);
        }
        sceneStartList.Clear();
    }

    /// <summary>
    /// Counts down the current message. When its time runs out the text hides and the next queued
    /// message, if any, shows in the same frame. For example, two messages queued together show for
    /// 2 s each, and the second hides at about 4 s.
    /// </summary>
    void Update()
    {
        if (messageTime > 0)
        {
            messageTime -= Time.deltaTime;
            if (messageTime > 0)
            {
                return;
            }
            messageText.Hide(true);
        }
        if (messageList.Count > 0)
        {
            messageText.Text = messageList.Dequeue();
            messageText.Hide(false);
            Debug.Log("Message : " + messageText.Text);
            messageTime = MESSAGE_SHOW_TIME;
        }
    }

    #region 提示
    public void ShowOneMessageToScreen(string msg)
    {
        messageList.Enqueue(msg);
    }

    // 场景开始之前的提示等到开始后再显示
    public void ShowOneMessageToScreenAtSceneStart(string msg)
    {
        if (IsStart)
        {
            ShowOneMessageToScreen(msg);
        }
        else
        {
            sceneStartList.Add(msg);
        }
    }

    // 一个按钮的提示窗口
    public void ExceptWindowShow(string msg)
    {
        // The note is handed to UINoteWindow's list rather than shown directly; the One_ComFirm
        // style gives it a single confirm button.
        UINoteWindow note = new UINoteWindow();
        note.note1 = msg;
        note.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    public void OPCloseConectingWaiting(bool isshow)
    {
        // Despite the name, true shows the waiting sign and false hides it.
        conectingWaiting.SetActive(isshow);
    }

    /// <summary>
    /// Gives a button the width its texts need in the current language.
    /// </summary>
    public void UIAutoAdaption(Transform btntrans, float width)
    {
        // Only the width changes and the current height is kept; an object without a UIButton is
        // left alone.
        UIButton btn = btntrans.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.SetSize(width, btn.height);
        }
    }

    /// <summary>
    /// GameObject.Find only finds active objects, so an inactive button is left as it is.
    /// </summary>
    public void UIAutoAdaption(string btnname, int width)
    {
        GameObject obj = GameObject.Find(btnname);
        if (obj != null)
        {
            UIAutoAdaption(obj.transform, width);
        }
    }
    #endregion

    #region 账户检查
    public bool LoginCheck(string account, string password)
    {
        // The email format is checked before the password, so at most one note shows.
        if (!DataAnalysis.CheackEmailFormat(account))
        {
            ShowOneMessageToScreen(CatsGameDefines.Register_Account_Check_Note);
            return false;
        }
        return LoginCheckPW(password);
    }

    // 密码至少 6 位
    public bool LoginCheckPW(string password)
    {
        // For example, "abcde" (5 characters) fails and "abcdef" passes.
        if (password.Length < 6)
        {
            ShowOneMessageToScreen(CatsGameDefines.Register_PassWord_Check_Note);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Whether the role can pay one of the goods at its mall price (else its listed price).
    /// </summary>
    public bool CheckRoleAccount(int goodsid)
    {
        // Both prices start at 0, so goods found in neither the mall list nor the goods table pass
        // as free.
        int cash = 0;
        int gold = 0;
        PtCntGoodsMallInfo mallinfo;
        if (GameData.instance.MallInfoList.TryGetValue(goodsid, out mallinfo))
        {
            cash = mallinfo.CurrCashPrice;
            gold = mallinfo.CurrGoldPrice;
        }
        else if (GoodsManager.instance.Good_IsExistDictInfo(goodsid))
        {
            GoodsManager.GoodItem item = GoodsManager.instance.Good_GetDictInfo(goodsid);
            cash = item.CashPrice;
            gold = item.GoldPrice;
        }
        return CheckMoney(cash, gold);
    }

    /// <summary>
    /// Whether the account has the diamonds that buying this much gold costs.
    /// </summary>
    public bool CheckBuyGoldAcount(int goldnum)
    {
        // The first config entry whose GoldNum equals the amount decides; an amount that is not
        // offered returns false without showing a note.
        foreach (MallGoldInfoConfig.MallGoldInfo info in MallGoldInfoConfig.MallGoldInfoList)
        {
            if (info.GoldNum == goldnum)
            {
                // The price is checked against diamonds (the cash argument) with a gold cost of 0;
                // for example, an entry costing 10 needs Cash of at least 10.
                return CheckMoney((int)info.GoldPrice, 0);
            }
        }
        return false;
    }

    public bool CheckPatternAcc(int patternid)
    {
        PtCntPatternMallInfo mallinfo;
        // A tattoo that is not in the pattern mall passes the check.
        if (!GameData.instance.PatternMallList.TryGetValue(patternid, out mallinfo))
        {
            return true;
        }
        return CheckMoney(mallinfo.CurrCashPrice, mallinfo.CurrGoldPrice);
    }

    private bool CheckMoney(int cash, int gold)
    {
        // Diamonds are checked before gold, so when both fall short only the diamond note shows.
        if (GameData.instance.AccountInfo.Cash < cash)
        {
            ShowOneMessageToScreen(CatsGameDefines.NOT_ENOUGH_DIAMOND);
            return false;
        }
        if (GameData.instance.RoleInfo.Gold < gold)
        {
            ShowOneMessageToScreen(CatsGameDefines.NOT_ENOUGH_GOLD);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Asks to buy a tattoo at its mall price; ok runs on confirm, cancel otherwise.
    /// </summary>
    public void NoteAccountBuyPattern(int patternid, UINoteWindow.UINoteDelegate ok, UINoteWindow.UINoteDelegate cancel)
    {
        string price = string.Empty;
        PtCntPatternMallInfo mallinfo;
        if (GameData.instance.PatternMallList.TryGetValue(patternid, out mallinfo))
        {
            // A nonzero diamond price wins; otherwise the gold price is shown, so cash 0 and gold
            // 500 give "500" followed by GoldWord. A tattoo not in the mall shows no price.
            price = mallinfo.CurrCashPrice != 0 ? mallinfo.CurrCashPrice + CatsGameDefines.DiamondWord : mallinfo.CurrGoldPrice + CatsGameDefines.GoldWord;
        }
        UINoteWindow note = new UINoteWindow();
        note.note1 = CatsGameDefines.BuyShowText + " " + price;
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = ok;
        note.UINoteWindowCancelDele = cancel;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    /// <summary>
    /// The unique id of one of the goods in the bag, or "" when the bag has none.
    /// </summary>
    public string GetAppleUni(int goodsid)
    {
        // Entries with a count of 0 are skipped, so the first entry of that id that still has
        // stock is returned.
        foreach (PtCntUserGoodsInfo goods in GameData.instance.RoleInfo.GoodsBag)
        {
            if (goods.GoodsID == goodsid && goods.Num > 0)
            {
                return goods.UniqueID;
            }
        }
        return string.Empty;
    }
    #endregion

    #region 抢夺保护
    // 抢夺保护的结束时间 (角色的 ProtectEndTime)
    public void SetRobEndTime()
    {
        // The time is cached here, so this has to run again after the role data changes.
        robEndTime = DataAnalysis.ConvertDateTime(GameData.instance.RoleInfo.ProtectEndTime);
    }

    // 保护结束后才能再用和平卡
    public bool CanUseProtectCard()
    {
        if (DataAnalysis.GetGameTime() < robEndTime)
        {
            ShowOneMessageToScreen(CatsGameDefines.PeaceCardNotCool);
            return false;
        }
        return true;
    }
    #endregion
}
