/*
 * Runs the house screen's clothes and daily-goods tabs. Each builds a scrolling list of the
 * player's items from GameData and turns a tap on a row into wearing, using, repairing or selling
 * that item. A radio-button change resets good_list and rebuilds it for the chosen category. Each
 * row's GameObject name is the item's unique id, which later click and worn-state code reads back
 * from the row. Using food or water starts a timed care session on a 0.1-second repeating invoke;
 * CommitCareGoodsProcess ends it and reports the elapsed time. The file also holds smaller house
 * actions: the pregnancy-health note, the proposal sign, the rob request and the invite-input
 * level limit.
 */
using System;
using System.Collections;
using protocol;
using UnityEngine;

public partial class UIHouse : UIBase
{
    private void ShowFetationHealthNote()
    {
        // Runs only in the house scene and only while the login flag is still set.
        if ((newGameMain.instance.curScene != newGameMain.GameScene._GAMEHOUSE) || !GameData.instance.isLogin)
        {
            return;
        }
        // The flag is cleared before the dog scan, so the check runs once per login whether or not
        // a note is shown.
        GameData.instance.isLogin = false;
        foreach (protocol.PtCntUserDogInfo info in GameData.instance.RoleInfo.DogList)
        {
            // A female with MarryState 3 and FetationHealth below 70 shows the note. The loop
            // returns on the first match, so there is at most one note even if several dogs
            // qualify.
            if (((info.Gender == (byte)EnumDogSex.EDS_Female) && (info.MarryState == 3)) && (info.FetationHealth < 70))
            {
                MyExceptionManager.instance.ShowOneMessageToScreenAtSceneStart(CatsGameDefines.FetationHealth_NOTE);
                return;
            }
        }
    }

    public void DisplayProposalSign()
    {
        // The window gets a fixed name so ProposalSignClick can find and destroy it later with
        // GameObject.Find.
        GameObject proposalWindow = HelperTool.NewGameObject("UI/HasNewProposal Window");
        proposalWindow.name = "HasNewProposal Window";
        proposalWindow.transform.parent = GameObject.Find("PlayerTask Window").transform;
        proposalWindow.transform.localPosition = new Vector3(300f, 0f, 0f);
        proposalWindow.GetComponent<UIPanel>().StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        // The click target is a child of the new prefab, found by its name. The button is wired by
        // method-name string, so renaming ProposalSignClick breaks the link without a compile
        // error.
        UIButton proposalButton = GameObject.Find("HasNewProposalClick").GetComponent<UIButton>();
        proposalButton.scriptWithMethodToInvoke = this;
        proposalButton.methodToInvoke = "ProposalSignClick";
    }

    public void ProposalSignClick(UIButton button)
    {
        // Destroys the sign before switching the screen to the message state and selecting the
        // mate tab.
        UnityEngine.Object.Destroy(GameObject.Find("HasNewProposal Window"));
        CheckUIFocus();
        MessageSetUpL2();
        ChangeShowState(SHOW_STATE.Message_State);
        this.cur_showname = this.mate_rb.name;
        // The mate tab is reselected half a second later by the coroutine below rather than
        // straight away.
        base.StartCoroutine(this.MateMessageStartSlowly());
    }

    // The nursery button: the baby list's reply opens the nursery.
    public void NurseryClick(UIButton btn)
    {
        UINursery.CanChangeScene = true;
        NetControl.instance.netbase.GetBabyDog();
    }

    private IEnumerator MateMessageStartSlowly()
    {
        yield return new WaitForSeconds(0.5f);
        // Setting the value false and then true makes the mate radio button end on a real
        // transition to true, even if it was already selected.
        this.mate_rb.Value = false;
        this.mate_rb.Value = true;
    }

    public void AskRob(UIButton btn)
    {
        // The player's own level is checked first, then the visited player's level, against the
        // same protect level. Each failure shows its own message and stops.
        if (GameData.instance.RoleInfo.Level < CatsGameDefines.RobProtectLevel)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.RobSelfLevelShowText);
        }
        else if (GameData.instance.VisitUserRoleInfo.Level < CatsGameDefines.RobProtectLevel)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.RobLevelShowText);
        }
        else if (!DataAnalysis.IsTimeArrive(GameData.instance.RoleInfo.ProtectEndTime))
        {
            UINoteWindow item = new UINoteWindow {
                note1 = CatsGameDefines.ComfirmRobText,
                uinote_style = UINoteWindow.UINoteStyle.Two_Button,
                UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(this.RobComfirm)
            };
            UINoteWindow.instance.AddOneShowToNoteList(item);
        }
        else
        {
            this.RobComfirm();
        }
    }

    private void RobComfirm()
    {
        // Sends the rob request for the player whose house is being visited.
        NetPremier.instance.AskRob(GameData.instance.VisitUserRoleInfo.UserID);
    }

    public void TakePartInRobConterst()
    {
        // The contest type is stored in GameData before loading starts and the scene changes to
        // the contest scene.
        GameData.instance.DogContestType = 3;
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMECONTEST);
    }

    public bool IsKakaoShow
    {
        get
        {
            return (CatsGameDefines.GameVersion == EGameVersion.Kakao);
        }
    }

    private void LimitInputWithLevel()
    {
        // Above level 1 the collider is turned off so the field can't be tapped, and its text is
        // replaced with the limit message. At level 1 or below the field is enabled again.
        if (GameData.instance.RoleInfo.Level > 1)
        {
            this.InviteInputTxt.GetComponent<BoxCollider>().enabled = false;
            this.InviteInputTxt.spriteText.Text = CatsGameDefines.InviteFriendsLimitLevel;
        }
        else
        {
            this.InviteInputTxt.GetComponent<BoxCollider>().enabled = true;
        }
    }

    private void ChangeClothesState(CLOTHES_STATE state)
    {
        // The tutorial trigger gets the current show state and the new sub-state before the
        // sub-state is stored.
        UITutorial.instance.TutorialTrigger((int) cur_showstate, (int) state);
        this.clothes_state = state;
    }

    /// <summary>
    /// Looks up the clothes window's radio buttons and loads the row templates. Good_BG2 is used
    /// for clothes rows and Good_BG1 for daily rows.
    /// </summary>
    private void ShowClothesWindowInit()
    {
        this.clothes_state = CLOTHES_STATE.Empty_State;
        this.go = this.ClothesWindow.gameObject;
        this.cloth_all = HelperTool.FindChildTransform(this.go, "Label_Clothes").GetComponent<UIRadioBtn>();
        this.body_rb = HelperTool.FindChildTransform(this.go, "Label_Body").GetComponent<UIRadioBtn>();
        this.eye_rb = HelperTool.FindChildTransform(this.go, "Label_Eye").GetComponent<UIRadioBtn>();
        this.head_rb = HelperTool.FindChildTransform(this.go, "Label_Head").GetComponent<UIRadioBtn>();
        this.neck_rb = HelperTool.FindChildTransform(this.go, "Label_Neck").GetComponent<UIRadioBtn>();
        this.foot_rb = HelperTool.FindChildTransform(this.go, "Label_Foot").GetComponent<UIRadioBtn>();
        this.CareFriend_BG = Resources.Load("New Prefab/LittleSquareItem/CareFriend_BG");
        this.Good_BG1 = Resources.Load("New Prefab/LittleSquareItem/Good_BG1");
        this.Good_BG2 = Resources.Load("New Prefab/LittleSquareItem/Good_BG2");
        // All six radio buttons share one handler, which tells the categories apart by button
        // name.
        this.cloth_all.SetValueChangedDelegate(new EZValueChangedDelegate(this.ClothesRadioButtonSelected));
        this.body_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.ClothesRadioButtonSelected));
        this.eye_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.ClothesRadioButtonSelected));
        this.head_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.ClothesRadioButtonSelected));
        this.neck_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.ClothesRadioButtonSelected));
        this.foot_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.ClothesRadioButtonSelected));
        this.Cloth_List = new ArrayList();
        // Appends six empty lists to clothes_list and clears the six matching load flags.
        for (int i = 0; i < 6; i++)
        {
            this.clothes_list.Add(new ArrayList());
            this.clothes_isload[i] = false;
        }
    }

    private void ClothesRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn btn = (UIRadioBtn) obj;
        // The handler fires for both the button being deselected and the one being selected. Only
        // the selected one (Value true) rebuilds the list.
        if (btn.Value)
        {
            this.mRecycleFlag = false;
            this.cur_showname = btn.name;
            // Drops the six-character "Label_" prefix, so "Label_Body" becomes "Body". The result
            // is both the state key and the BagClass filter used in CreateClothesItem.
            this.cur_showname = this.cur_showname.Substring(6);
            this.ChangeClothesState(this.GetClothesByName(this.cur_showname));
            // Clears the visible list, the backing Cloth_List and the paging index, then rebuilds
            // from the first item.
            this.good_list.ClearList(true);
            this.Cloth_List.Clear();
            this.Cloth_Index = 0;
            this.CreateClothesItem();
        }
    }

    /// <summary>
    /// Maps a button suffix to a clothes sub-state. Any unlisted name falls back to Body_State.
    /// </summary>
    private CLOTHES_STATE GetClothesByName(string name)
    {
        switch (name)
        {
            case "Clothes":
                return CLOTHES_STATE.All_State;

            case "Body":
                return CLOTHES_STATE.Body_State;

            case "Eye":
                return CLOTHES_STATE.Eye_State;

            case "Head":
                return CLOTHES_STATE.Head_State;

            case "Neck":
                return CLOTHES_STATE.Neck_State;

            case "Foot":
                return CLOTHES_STATE.Foot_State;
        }
        return CLOTHES_STATE.Body_State;
    }

    private void CreateClothesItem()
    {
        // Only the currently selected dog's equipment is added. The loop breaks once that dog is
        // found.
        for (int j = 0; j < GameData.instance.RoleInfo.DogList.Count; j++)
        {
            PtCntUserDogInfo info = (PtCntUserDogInfo) GameData.instance.RoleInfo.DogList[j];
            if (newGameMain.instance.selectDogManager.dog_id == info.UserDogID)
            {
                foreach (PtCntUserDogEquipInfo equip in info.EquipList)
                {
                    GoodsManager.ClothItem item = GoodsManager.instance.Cloth_GetDictInfo(equip.EquipID);
                    // All_State keeps every item. Otherwise the item's BagClass must equal the tab
                    // name ignoring case, for example BagClass "body" matches tab "Body".
                    if ((this.clothes_state == CLOTHES_STATE.All_State) || (item.BagClass.ToLower() == this.cur_showname.ToLower()))
                    {
                        // Worn items are flagged used = 1, so their rows show the worn marker.
                        ClothCompareItem wornItem = new ClothCompareItem {
                            iteminfo = item,
                            expiretime = DateTime.Parse(equip.ExpireTime),
                            good_id = item.GoodsID,
                            unique = equip.UniqueID,
                            used = 1
                        };
                        this.Cloth_List.Add(wornItem);
                    }
                }
                break;
            }
        }
        foreach (PtCntUserGoodsInfo bagGoods in GameData.instance.RoleInfo.GoodsBag)
        {
            GoodsManager.ClothItem clothItem;
            // Bag goods with no clothes dictionary entry are skipped. The same category filter as
            // for worn items then applies.
            if (GoodsManager.instance.Cloth_GetDictInfo(bagGoods.GoodsID, out clothItem) && ((this.clothes_state == CLOTHES_STATE.All_State) || (clothItem.BagClass.ToLower() == this.cur_showname.ToLower())))
            {
                ClothCompareItem bagItem = new ClothCompareItem {
                    iteminfo = clothItem,
                    expiretime = DateTime.Parse(bagGoods.ExpireTime),
                    good_id = clothItem.GoodsID,
                    unique = bagGoods.UniqueID,
                    used = 0
                };
                this.Cloth_List.Add(bagItem);
            }
        }
        // Worn and bag items are sorted together with ListSort's mode 1, and then only the first
        // 15 rows are built.
        DataAnalysis.ListSort(this.Cloth_List, 1);
        this.AddSomeClothItem(15);
    }

    /// <summary>
    /// Builds up to num rows starting at Cloth_Index and advances the index, so later calls
    /// continue where the last one stopped. Example: with 20 items, a first call with 15 adds items
    /// 0–14 and leaves the index at 15. A second call with 15 adds 5 rows and returns 5. The count
    /// includes items whose row came back null.
    /// </summary>
    private int AddSomeClothItem(int num)
    {
        int consumed = 0;
        while ((consumed < num) && (this.Cloth_Index < this.Cloth_List.Count))
        {
            ClothCompareItem goods = (ClothCompareItem) this.Cloth_List[this.Cloth_Index];
            UIListItemContainer row = this.CreateAvaterOfGoodsBag(goods);
            if (row != null)
            {
                this.good_list.AddItem(row);
            }
            consumed++;
            this.Cloth_Index++;
        }
        return consumed;
    }

    private UIListItemContainer CreateAvaterOfGoodsBag(ClothCompareItem goods)
    {
        GoodsManager.ClothItem iteminfo = goods.iteminfo;
        // The icon prefab path uses the lowercase Icon name under the clothes folder.
        string name = "New Prefab/clothes/" + iteminfo.Icon.ToLower();
        UIButton iconButton = HelperTool.NewGameObject(name).GetComponent<UIButton>();
        GameObject goodsRow = (GameObject) UnityEngine.Object.Instantiate(this.Good_BG2);
        // Naming the row with the unique id is what lets ClothesClick and SetUsedOrNotUse find
        // this exact copy of the item.
        goodsRow.name = goods.unique;
        UIListItemContainer container = goodsRow.GetComponent<UIListItemContainer>();
        // The container's Data holds whether the item is worn, as a bool.
        container.Data = (goods.used == 0) ? false : true;
        UIButton bgButton = HelperTool.FindChildTransform(goodsRow, "Good_Bg").GetComponent<UIButton>();
        bgButton.scriptWithMethodToInvoke = this;
        bgButton.methodToInvoke = "ClothesClick";
        // Both the background and the clear button call ClothesClick and carry the GoodsID in
        // Data. Only the background is limited to firing on TAP.
        bgButton.Data = iteminfo.GoodsID;
        bgButton.whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
        UIButton clearButton = HelperTool.FindChildTransform(goodsRow, "GoodClear_Btn").GetComponent<UIButton>();
        clearButton.scriptWithMethodToInvoke = this;
        clearButton.methodToInvoke = "ClothesClick";
        clearButton.Data = iteminfo.GoodsID;
        iconButton.transform.parent = goodsRow.transform;
        iconButton.transform.localPosition = new Vector3(0f, 20f, -15f);
        // A negative difference is clamped to 0, so an expired item shows an empty bar.
        // ClothesClick treats an empty bar as expired.
        int diffSeconds = this.GetDiffSecOfTwoDate(GameTimeManager.instance.Local_Time, goods.expiretime);
        if (diffSeconds < 0)
        {
            diffSeconds = 0;
        }
        HelperTool.FindChildTransform(goodsRow, "Good_TimeLimit").localPosition = new Vector3(0f, 0f, -1000f);
        // The bar shows remaining seconds as a share of Data02. Example: 43200 seconds left with
        // Data02 = 86400 gives 0.5.
        HelperTool.FindChildTransform(goodsRow, "Good_TimeLimit").GetComponent<UIProgressBar>().Value = ((float) diffSeconds) / System.Convert.ToInt32(iteminfo.Data02);
        this.BufferSetting(iteminfo.Data03, "CareBufferIcon", "GoodBuffer_1", goodsRow);
        // Worn rows bring the Good_Used marker forward to z = -5.
        if (goods.used == 1)
        {
            GameObject usedMark = HelperTool.FindChildGameObject(goodsRow, "Good_Used");
            Vector3 localPosition = usedMark.transform.localPosition;
            localPosition.z = -5f;
            usedMark.transform.localPosition = localPosition;
        }
        return container;
    }

    public void ClothesClick(UIButton btn)
    {
        // A dog whose DogDict entry has ClothFlag false can't take "body" items. Other categories
        // are still allowed for it.
        if (!DogsInfoConfig.instance.DogDict[newGameMain.instance.selectDogManager.dog_itemid].ClothFlag && (GoodsManager.instance.Cloth_GetDictInfo((int) btn.Data).BagClass == "body"))
        {
            this.ExceptionWindowShow(CatsGameDefines.DOG_CLASS_NO_CLOTH, false);
        }
        else
        {
            // Remaining time is read back from the row's progress bar, not from the expiry date.
            float timeLeft = HelperTool.FindChildTransform(btn.transform.parent.gameObject, "Good_TimeLimit").GetComponent<UIProgressBar>().Value;
            GoodsManager.ClothItem item = GoodsManager.instance.Cloth_GetDictInfo((int) btn.Data);
            this.OutOfDateGoodID = item.GoodsID;
            // Stores the goods id and the row name (the unique id) in fields before choosing
            // between selling, wearing and the expiry prompt.
            this.OutOfDateUnique = btn.transform.parent.name;
            bool isGold = (item.GoldPrice == 0) ? false : true;
            // Repair price is (cash + gold) × RepairPriceRate / 100, rounded half up. Example:
            // gold 125, cash 0, rate 30 gives 37.5 + 0.5, truncated to 38. The price counts as
            // gold whenever GoldPrice is non-zero.
            int fixPrice = (int) ((((item.CashPrice + item.GoldPrice) * item.RepairPriceRate) / 100.0) + 0.5);
            if (this.RecycleFlag)
            {
                // In recycle mode a tap sells one of the item at its SellPrice, whatever its
                // remaining time.
                this.SellMyGoods(true, item.SellPrice, 1);
            }
            else
            {
                string name = btn.transform.parent.name;
                // An item with time left is put on the selected dog using its goods id and unique
                // id. An empty bar opens the out-of-date prompt with the repair price instead.
                if (timeLeft > 0f)
                {
                    newGameMain.instance.selectDogManager.alteravatar.ChangeAvatar((int) btn.Data, name);
                }
                if (timeLeft <= 0f)
                {
                    this.PromptGoodsOutOfDate(CatsGameDefines.CLOTH_OUTOFDATE_INFO, fixPrice, isGold, item.SellPrice);
                }
            }
        }
    }

    public void SetUsedOrNotUse(bool used, int good_id, string unique)
    {
        // Only acts while the clothes screen is showing. Otherwise neither the rows nor Cloth_List
        // are touched.
        if (cur_showstate == SHOW_STATE.Clothes_State)
        {
            GoodsManager.ClothItem item = GoodsManager.instance.Cloth_GetDictInfo(good_id);
            // Rows are updated only when the current tab would list this item: the All tab or the
            // tab matching its BagClass.
            if ((this.clothes_state == CLOTHES_STATE.All_State) || (this.cur_showname.ToLower() == item.BagClass))
            {
                for (int j = 0; j < this.good_list.Count; j++)
                {
                    IUIListObject row = this.good_list.GetItem(j);
                    if (row.name == unique)
                    {
                        Transform usedMark = HelperTool.FindChildTransform(row.gameObject, "Good_Used");
                        Vector3 localPosition = usedMark.localPosition;
                        // Worn rows put the marker at z = -5 and unworn rows at z = 2000.
                        localPosition.z = used ? -5f : ((float) 0x7d0);
                        usedMark.localPosition = localPosition;
                        // Marking as unworn stops at the first matching row. Marking as worn keeps
                        // scanning, so every row with that name is updated.
                        if (!used)
                        {
                            break;
                        }
                    }
                }
            }
            // The backing list is updated too, so rows built later by AddSomeClothItem show the
            // new worn state.
            for (int i = 0; i < this.Cloth_List.Count; i++)
            {
                if (((ClothCompareItem) this.Cloth_List[i]).unique == unique)
                {
                    ((ClothCompareItem) this.Cloth_List[i]).used = used ? 1 : 0;
                    break;
                }
            }
        }
    }

    private void ChangeDailyState(DAILY_STATE state)
    {
        // Same tutorial hook as ChangeClothesState, for the daily sub-states.
        UITutorial.instance.TutorialTrigger((int) cur_showstate, (int) state);
        this.daily_state = state;
    }

    private void ShowDailyWindowInit()
    {
        // Resets the care-session state. The -1 values mean no item is in use and no duration is
        // set, and the bar reference is cleared until DogsFood sets it.
        this.daily_state = DAILY_STATE.Empty_State;
        this.StartToDogsFood = false;
        this.use_caregoods_id = -1;
        this.usecaregoodtime = 0f;
        this.Max_usecaregoodtime = -1;
        this.usecare_good_changevalue = -1f;
        this.usecaregoodbar = null;
        this.dailydog_state_str = string.Empty;
        // Wires the return button in the change-state window to DogFoodReturn by method name.
        this.SetButtonMedthod(this.ChangeStateWindow.gameObject, "DogFoodReturnBtn", "DogFoodReturn");
        this.go = this.DailyWindow.gameObject;
        this.daily_all = HelperTool.FindChildTransform(this.go, "Label_Daily").GetComponent<UIRadioBtn>();
        this.food_rb = HelperTool.FindChildTransform(this.go, "Label_Food").GetComponent<UIRadioBtn>();
        this.wash_rb = HelperTool.FindChildTransform(this.go, "Label_Clean").GetComponent<UIRadioBtn>();
        this.treat_rb = HelperTool.FindChildTransform(this.go, "Label_Medical").GetComponent<UIRadioBtn>();
        this.toy_rb = HelperTool.FindChildTransform(this.go, "Label_Toy").GetComponent<UIRadioBtn>();
        this.other_rb = HelperTool.FindChildTransform(this.go, "Label_Other").GetComponent<UIRadioBtn>();
        this.chest_rb = HelperTool.FindChildTransform(this.go, "Label_Chest").GetComponent<UIRadioBtn>();
        // All seven daily radio buttons share one handler, which tells the categories apart by
        // button name.
        this.daily_all.SetValueChangedDelegate(new EZValueChangedDelegate(this.DailyRadioButtonSelected));
        this.food_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.DailyRadioButtonSelected));
        this.wash_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.DailyRadioButtonSelected));
        this.treat_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.DailyRadioButtonSelected));
        this.toy_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.DailyRadioButtonSelected));
        this.other_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.DailyRadioButtonSelected));
        this.chest_rb.SetValueChangedDelegate(new EZValueChangedDelegate(this.DailyRadioButtonSelected));
        // Tool_Limit_Time starts at a fixed timestamp in the past.
        this.Tool_Limit_Time = DateTime.Parse("1900-10-9 8:0:0");
    }

    private void DailyRadioButtonSelected(IUIObject obj)
    {
        UIRadioBtn btn = (UIRadioBtn) obj;
        if (btn.Value)
        {
            this.mRecycleFlag = false;
            this.cur_showname = btn.name;
            // Same "Label_" stripping as the clothes handler, so "Label_Medical" becomes
            // "Medical". Unlike clothes, the daily list is not paged: it is rebuilt in full.
            this.cur_showname = this.cur_showname.Substring(6);
            this.ChangeDailyState(this.GetDailyByName(this.cur_showname));
            this.good_list.ClearList(true);
            this.CreateDailyItem();
        }
    }

    /// <summary>
    /// Maps a button suffix to a daily sub-state. Any unlisted name falls back to Food_State.
    /// </summary>
    private DAILY_STATE GetDailyByName(string name)
    {
        switch (name)
        {
            case "Daily":
                return DAILY_STATE.All_State;

            case "Food":
                return DAILY_STATE.Food_State;

            case "Clean":
                return DAILY_STATE.Clean_State;

            case "Medical":
                return DAILY_STATE.Medical_State;

            case "Toy":
                return DAILY_STATE.Toy_State;

            case "Other":
                return DAILY_STATE.Other_State;

            case "Chest":
                return DAILY_STATE.Chest_State;
        }
        return DAILY_STATE.Food_State;
    }

    private void CreateDailyItem()
    {
        ArrayList list = new ArrayList();
        foreach (PtCntUserGoodsInfo goods in GameData.instance.RoleInfo.GoodsBag)
        {
            // Only bag goods with a goods dictionary entry are kept. The category filter runs per
            // row in CreateGoodOfGoodsBag.
            if (GoodsManager.instance.Good_IsExistDictInfo(goods.GoodsID))
            {
                list.Add(goods);
            }
        }
        // Sorted with ListSort's mode 0 before the rows are built.
        DataAnalysis.ListSort(list, 0);
        foreach (PtCntUserGoodsInfo goods in list)
        {
            UIListItemContainer container = this.CreateGoodOfGoodsBag(goods);
            if (container != null)
            {
                this.good_list.AddItem(container);
            }
        }
    }

    private UIListItemContainer CreateGoodOfGoodsBag(PtCntUserGoodsInfo goods)
    {
        GoodsManager.GoodItem item = GoodsManager.instance.Good_GetDictInfo(goods.GoodsID);
        // Returns null for goods outside the current tab. CreateDailyItem skips those.
        if ((this.daily_state != DAILY_STATE.All_State) && (item.BagClass.ToLower() != this.cur_showname.ToLower()))
        {
            return null;
        }
        string name = "New Prefab/Goods/" + item.Icon.ToLower();
        GameObject goodsRow = (GameObject) UnityEngine.Object.Instantiate(this.Good_BG1);
        // As with clothes rows, the row name is the unique id. DailyItemClick passes it to the use
        // handlers as the parent name.
        goodsRow.name = goods.UniqueID;
        UIListItemContainer container = goodsRow.GetComponent<UIListItemContainer>();
        GameObject icon = HelperTool.NewGameObject(name);
        // If the icon prefab can't be made, the row is still listed without an icon.
        if (icon != null)
        {
            UIButton iconButton = icon.GetComponent<UIButton>();
            iconButton.transform.parent = goodsRow.transform;
            iconButton.transform.localPosition = new Vector3(0f, 20f, -15f);
            iconButton.transform.gameObject.layer = 8;
        }
        UIButton bgButton = HelperTool.FindChildGameObject(goodsRow, "Good_Bg").GetComponent<UIButton>();
        bgButton.scriptWithMethodToInvoke = this;
        bgButton.methodToInvoke = "DailyItemClick";
        bgButton.Data = item.GoodsID;
        UIButton clearButton = HelperTool.FindChildGameObject(goodsRow, "GoodClear_Btn").GetComponent<UIButton>();
        clearButton.scriptWithMethodToInvoke = this;
        clearButton.methodToInvoke = "DailyItemClick";
        clearButton.Data = item.GoodsID;
        // The count label holds goods.Num. DailyItemClick parses it back to sell the whole stack.
        HelperTool.FindChildGameObject(goodsRow, "GoodCount").GetComponent<SpriteText>().Text = goods.Num.ToString();
        HelperTool.FindChildGameObject(goodsRow, "GoodName").GetComponent<SpriteText>().Text = item.Describe;
        // The buffer icon is set only for goods that HasBuffer accepts.
        if (HasBuffer(item))
        {
            this.BufferSetting(item.Data03, "CareBufferIcon", "GoodBuffer_1", goodsRow);
        }
        return container;
    }

    public void DailyItemClick(UIButton btn)
    {
        GoodsManager.GoodItem part_good = GoodsManager.instance.Good_GetDictInfo((int) btn.Data);
        if (part_good != null)
        {
            // In recycle mode the whole stack shown in the row's count label is sold at SellPrice
            // each.
            if (this.RecycleFlag)
            {
                this.OutOfDateGoodID = part_good.GoodsID;
                this.OutOfDateUnique = btn.transform.parent.name;
                int num = Convert.ToInt32(HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "GoodCount").GetComponent<SpriteText>().Text);
                this.SellMyGoods(true, part_good.SellPrice, num);
            }
            else
            {
                // The state toggle button for the current screen is flipped before any handler
                // runs, including handlers that then show a refusal.
                UIStateToggleBtn toggleBtn = this.GetStateToggleBtnByState(cur_showstate);
                if (toggleBtn != null)
                {
                    toggleBtn.ToggleState();
                }
                // Dispatch order matters. An ItemType containing "dogup" wins first, then specific
                // goods ids go to dedicated handlers, and only the rest fall through to the
                // ItemType switch below.
                if (part_good.ItemType.Contains("dogup"))
                {
                    this.UseDogsUpCard(part_good, btn.transform.parent.name);
                }
                else if (part_good.GoodsID == 99020)
                {
                    this.DogMedicineAbortion(part_good, btn.transform.parent.name);
                }
                else if (part_good.GoodsID == 99021)
                {
                    this.MyDogFullBloodRandom(part_good, btn.transform.parent.name);
                }
                else if (part_good.GoodsID == 99022)
                {
                    this.DogChangeTraits(part_good, btn.transform.parent.name);
                }
                else if (part_good.GoodsID == 99002)
                {
                    this.UseOpenDogShowNum(part_good, btn.transform.parent.name);
                }
                else if (part_good.GoodsID == 99018)
                {
                    this.UseDogChangeMotionCard(part_good, btn.transform.parent.name);
                }
                else if (part_good.GoodsID == 99016)
                {
                    this.UseGlodBagSpeedUpCard();
                }
                else if ((part_good.GoodsID == 99015) || (part_good.GoodsID == 99017))
                {
                    this.UseGlodBagProtectCard(part_good, btn.transform.parent.name);
                }
                else if (part_good.GoodsID == 99011)
                {
                    this.UseTempDiscountCard(part_good, btn.transform.parent.name);
                }
                else if (part_good.GoodsID == 2001)
                {
                    // Goods 2001 first checks the selected dog. Gender 1 is refused, a female
                    // whose MarryState is not 3 is refused, and a female with FetationHealth at
                    // 100 or more is refused. If the selected dog isn't in the list, the item is
                    // used without these checks.
                    if (GameData.instance.RoleInfo.DogList == null)
                    {
                        return;
                    }
                    foreach (PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
                    {
                        if (newGameMain.instance.selectDogManager == null)
                        {
                            return;
                        }
                        if (dog.UserDogID == newGameMain.instance.selectDogManager.dog_id)
                        {
                            if (dog.Gender == 1)
                            {
                                this.ExceptionWindowShow(CatsGameDefines.Nutrition_Male, true);
                                return;
                            }
                            if ((dog.Gender == (byte)EnumDogSex.EDS_Female) && (dog.MarryState != 3))
                            {
                                this.ExceptionWindowShow(CatsGameDefines.Nutrition_FeMale, true);
                                return;
                            }
                            if ((dog.Gender == (byte)EnumDogSex.EDS_Female) && (dog.FetationHealth >= 100))
                            {
                                this.ExceptionWindowShow(CatsGameDefines.Nutrition_Full, true);
                                return;
                            }
                        }
                    }
                    this.UseDogsAntiAbortifacient(part_good, btn.transform.parent.name);
                }
                else if (((part_good.GoodsID == 99001) || (part_good.GoodsID == 5001)) || (((part_good.GoodsID == 59001) || (part_good.GoodsID == 7001)) || (part_good.GoodsID == 99006)))
                {
                    this.ExceptionWindowShow(CatsGameDefines.Cannot_Use_imedially_NOTE, true);
                }
                else if (part_good.GoodsID == 99023)
                {
                    instance.UseCollectMoneyCardFun();
                }
                else
                {
                    switch (part_good.ItemType)
                    {
                        case "food":
                        case "water":
                            this.DogsFood(part_good);
                            break;

                        case "clean":
                            this.DogsClean(part_good);
                            break;

                        case "medical":
                            this.UseMedical(part_good, btn.transform.parent.name);
                            break;

                        case "item":
                            this.UseItem(part_good);
                            break;

                        case "rope":
                        case "toycookie":
                        case "ball":
                        case "pushball":
                        case "bowl":
                            this.PlayToy(part_good, btn.transform.parent.name);
                            break;

                        // "pencil" goods do nothing when tapped here.
                        case "pencil":
                            break;

                        case "chest":
                            this.UseChest(part_good, btn.transform.parent.name);
                            break;

                        case "buffer":
                            this.AskUseRoleBuffer(part_good, btn.transform.parent.name);
                            break;

                        case "picture":
                            this.UseARImage();
                            break;

                        case "dogname":
                        case "doggender":
                            // Switches to the dog detail panel and raises the change-info event.
                            // With no subscriber it only logs an error and stays on the current
                            // screen.
                            if (this.ReturnDogsChangeInfoEvnet != null)
                            {
                                this.CheckUIFocus();
                                this.ChangeShowState(SHOW_STATE.Dogs_State);
                                BaseUIContent.SelectOne("UIDogsDetail", 0);
                                this.ReturnDogsChangeInfoEvnet();
                            }
                            else
                            {
                                Debug.LogError("i suggest you go to 'UIDogsDetail'-Start() to see the event isn't added!");
                            }
                            break;

                        case "playername":
                            if (this.ReturnPlayerChangeInfoEvent != null)
                            {
                                this.CheckUIFocus();
                                this.ChangeShowState(SHOW_STATE.Player_State);
                                BaseUIContent.SelectOne("UIPlayerDetail", 0);
                                this.ReturnPlayerChangeInfoEvent();
                            }
                            else
                            {
                                Debug.LogError("i suggest you go to 'UIPlayerDetail'-Start() to see the event isn't added!");
                            }
                            break;

                        // Any other ItemType gets the cannot-use note.
                        default:
                            this.ExceptionWindowShow(CatsGameDefines.Cannot_Use_imedially_NOTE, true);
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Starts an eat or drink care session for the selected dog. Only food and water reach here
    /// from DailyItemClick, and usecaregoodbar must have been set by one of those two cases before
    /// its Value is read below.
    /// </summary>
    private void DogsFood(GoodsManager.GoodItem part_good)
    {
        protocol.PtCntUserDogInfo dog = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
        // Scene-object checks are turned off and the care bar is started before the full-stat
        // check, so these steps have already run when an item is refused.
        MouseBehaviourManager.instance.PutOnOffSceneObjCheck(false);
        this.SetChangeStateCareBarStart();
        switch (part_good.ItemType)
        {
            case "food":
                // A stat already at 100 or more refuses the item and returns before any session
                // state is set.
                if (dog.Food >= 100)
                {
                    this.CanNotUseGoods(CatsGameDefines.HUNGER_FULL_INFO);
                    return;
                }
                this.caredogitemtypeformaturity = "drop_maturity_dogfood";
                this.EatFood();
                this.usecaregoodbar = this.CarePetFoodBar;
                this.dailydog_state_str = "eat";
                break;

            case "water":
                if (dog.Water >= 100)
                {
                    this.CanNotUseGoods(CatsGameDefines.THIRST_FULL_INFO);
                    return;
                }
                this.caredogitemtypeformaturity = "drop_maturity_dogwater";
                this.DrinkWater();
                this.dailydog_state_str = "drink";
                this.usecaregoodbar = this.CarePetThistyBar;
                break;
        }
        // Stores the bar's value at the start of the session.
        this.totalcaredogvalue = this.usecaregoodbar.Value;
        this.use_caregoods_id = part_good.GoodsID;
        // This flag makes CommitCareGoodsProcess run the food-return step when the session ends.
        this.StartToDogsFood = true;
        // The return button stays hidden while either of two tutorial tasks is current and
        // unfinished.
        if (!UITutorial.instance.CheckCurTaskAndUnFinished(0x3eb) && !UITutorial.instance.CheckCurTaskAndUnFinished(0x3ec))
        {
            this.ShowHideChangeStateBtn(true, this.DogFoodReturnBtn);
        }
        PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
        this.ChangeOpenTheDoorFlag(false);
        this.ShowHideAllWindow(false);
        // Other windows are hidden and the screen is switched to EatDrink_State before the timer
        // starts.
        this.ChangeShowState(SHOW_STATE.EatDrink_State);
        this.UseCareGoodsProcessHelper(part_good);
    }

    private void UseCareGoodsProcessHelper(GoodsManager.GoodItem goodsitem)
    {
        this.usecaregoodtime = 0f;
        // Data06 is the session length in seconds. The change per tick is CalRepeatingTime(Data03)
        // spread over length / 0.1 ticks, then divided by 100. Example: Data06 = 10 and a repeat
        // value of 20 give 20 / 100 / 100 = 0.002 per tick.
        this.Max_usecaregoodtime = Convert.ToInt32(goodsitem.Data06);
        this.usecare_good_changevalue = (((float) this.CalRepeatingTime(goodsitem.Data03)) / (this.Max_usecaregoodtime / 0.1f)) / 100f;
        // Clears the exp, maturity and offset accumulators that the timer fills during the
        // session.
        this.caredogaddexp = this.caredogaddmaturity = 0;
        this.caredogvalueoffset = 0f;
        GetDropManager.instance.PutOnOffSendToServer(false);
        // CalculateGoodsUseTime runs at once and then every 0.1 seconds until
        // CommitCareGoodsProcess cancels it.
        base.InvokeRepeating("CalculateGoodsUseTime", 0f, 0.1f);
    }

    private void CommitCareGoodsProcess()
    {
        // The timer is cancelled first, so no tick can change the totals after they are read.
        base.CancelInvoke("CalculateGoodsUseTime");
        // Usage is reported only if some time has passed. The elapsed seconds are truncated to an
        // int, so 3.9 seconds is reported as 3.
        if (this.usecaregoodtime > 0f)
        {
            GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID, newGameMain.instance.selectDogManager.dog_id, this.use_caregoods_id, (int) this.usecaregoodtime, this.caredogaddmaturity, 0, this.caredogaddexp);
        }
        // Only food and water sessions return through DogFoodReturnFunction.
        if (this.StartToDogsFood)
        {
            this.DogFoodReturnFunction();
        }
    }
}
