/*
 * Builds and drives the shop screens of the house UI. It fills the paged list shopitem_list with
 * tiles for diamond packs, gold packs, free-stamina ad channels and care goods, 8 tiles to a page
 * container, in two rows of four. Each builder builds only while the current tab's load counter is
 * zero; after that the page containers are cached per tab state in shopdiamond_list or
 * shopcare_list and re-added on later opens. Tile buttons call methods here by name: diamond buys
 * go to payment, gold buys to a confirm note, ad tiles to AdsManager, and care goods open a
 * confirm window whose quantity, price and currency stay in buyinfo until BuyComfirmInfoClear
 * resets them. A shop opens through ShopSetUpL2, and the L2 close button runs
 * ShopWindowCloseBtnClick, which empties the list and closes the panel that shop_state names.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Net.Sockets;



using protocol;

//商店界面
public partial class UIHouse : UIBase {
    #region
    /// <summary>
    /// Builds diamond-pack tiles for the current diamond tab until the list ends or
    /// SHOP_REFLASH_PAGE full pages exist; AddOneDiamondItem later continues from the count saved
    /// in shopdiamond_isload.
    /// </summary>
    private void CreateDiamondItem() {
        const int SHOP_ROWS = 2;
        int index = 0;
        int full_pages = 0;
        Vector3 pos = new Vector3(0, 0, 0);
        // Holds two page containers, so index / 8 must stay below 2 while tiles are placed.
        UIListItemContainer[] listitem = new UIListItemContainer[SHOP_ROWS];
        // A count above zero means this tab was already built, so the cached pages are reused
        // instead.
        if (shopdiamond_isload[(int)shopdiamond_state] <= 0) {
            while (index < DiamondInfoList.Count && full_pages < CatsGameDefines.SHOP_REFLASH_PAGE) {
                DiamondInfoConfig.DiamondInfo item = DiamondInfoList[index];
                GameObject iconItem = HelperTool.NewGameObject("New Prefab/diamond" + "/" + item.ItemName);
                // A missing icon prefab ends the build at once, leaving the pages built so far
                // unlisted and the load counter unchanged.
                if (iconItem == null) {
                    Debuger.Log("AsK Sam for " + item.ItemName);
                    return;
                }
                GameObject diamondItem = (GameObject)Instantiate(Diamond_Item);
                diamondItem.name = item.ItemName;
                SpriteText DiamondNum = HelperTool.FindChildTransform(diamondItem, "Diamod_Num").GetComponent<SpriteText>();
                // Goods-type packs hide the diamond icon and show their description; diamond-type
                // packs show the amount.
                switch (item.Type) {
                    case DiamondInfoConfig.DiamondType.Goods:
                        HelperTool.FindChildTransform(diamondItem, "Diamond_Icon").gameObject.SetActive(false);
                        DiamondNum.Text = DiamondInfoList[index].GoodsDesc;
                        break;
                    case DiamondInfoConfig.DiamondType.Diamond:
                        DiamondNum.Text = item.Num + string.Empty;
                        break;
                }
                // The price label uses the English money sign when Attribute_IS_CHN_Version is -1
                // and the Chinese sign otherwise, with two decimals.
                if (CatsGameDefines.Attribute_IS_CHN_Version == -1) {
                    HelperTool.FindChildTransform(diamondItem, "Diamond_Cost").GetComponent<SpriteText>().Text = DataAnalysis.GetMoneySign(EnumMoneySign.English) + " " + item.Price.ToString("F2");
                }
                else {
                    HelperTool.FindChildTransform(diamondItem, "Diamond_Cost").GetComponent<SpriteText>().Text = DataAnalysis.GetMoneySign(EnumMoneySign.Chines) + " " + item.Price.ToString("F2");
                }
                GameObject diamondClickBtn = HelperTool.FindChildGameObject(diamondItem, "ShopItemBuyBtn");
                iconItem.transform.parent = diamondItem.transform;
                iconItem.transform.localPosition = new Vector3(0, 20, -5);
                iconItem.layer = 8;
                UIButton btn = (UIButton)diamondClickBtn.GetComponent("UIButton");
                // BuyDimondCall reads this DiamondInfo back from the button to pay for the pack.
                btn.Data = item;
                btn.scriptWithMethodToInvoke = this;
                btn.methodToInvoke = "BuyDimondCall";
                // Tile slots: index % 8 == 0 starts a new page container and the top row at x
                // -264, y 101; index % 4 == 0 (the fifth tile) starts the bottom row at y -101;
                // each tile then moves x by 176, giving columns -264, -88, 88, 264. For example,
                // index 13 goes on page 1, bottom row, second column.
                if (index % 8 == 0) {
                    listitem[index / 8] = (UIListItemContainer)Instantiate(shop_mover);
                    pos = new Vector3(-264, 101, -5);
                    listitem[index / 8].name = index.ToString();
                }
                else if (index % 4 == 0) {
                    pos = new Vector3(-264, -101, -5);
                }
                diamondItem.transform.parent = listitem[index / 8].transform;
                diamondItem.transform.gameObject.layer = 8;
                diamondItem.transform.localPosition = pos;
                pos.x += 176;
                // A page is added to the list and the cache only after its eighth tile (index % 8
                // == 7).
                if (index % 8 == 7) {
                    full_pages++;
                    shopitem_list.AddItem(listitem[index / 8]);
                    shopdiamond_list[(int)shopdiamond_state].Add(listitem[index / 8]);
                }
                index++;
            }
            // Saving the count both marks the tab as loaded and gives AddOneDiamondItem its
            // starting index.
            shopdiamond_isload[(int)shopdiamond_state] = index;
            // Fewer full pages than the limit means the loop ended because the list ran out, so a
            // partly filled last page may remain.
            if (full_pages < CatsGameDefines.SHOP_REFLASH_PAGE) {
                // When the last row is partly filled, an empty tile goes at x 264 in that row. For
                // example, with 6 tiles, tiles 4 and 5 sit at -264 and -88 on the bottom row and
                // the empty tile at 264.
                if (index % 8 != 0 && index % 4 != 0) {
                    GameObject emptyItem = (GameObject)Instantiate(empty_item);
                    emptyItem.transform.parent = listitem[index / 8].transform;
                    pos.x = 264;
                    emptyItem.transform.localPosition = pos;
                }
                // When the count is a multiple of 8, the last page was already added inside the
                // loop.
                if (index % 8 != 0) {
                    shopitem_list.AddItem(listitem[index / 8]);
                    shopdiamond_list[(int)shopdiamond_state].Add(listitem[index / 8]);
                }
            }
        }
        else {
            foreach (UIListItemContainer cached in shopdiamond_list[(int)shopdiamond_state]) {
                shopitem_list.AddItem(cached);
            }
        }

        SetPointPageSlider(ShopPointerBtnS);
        // Page count is taken from the loaded count. For example, 8 loaded gives 1 page; 9 loaded
        // gives 2 pages.
        int totalitem = shopdiamond_isload[(int)shopdiamond_state];
        // The page count comes from the loaded count in both branches, so reused caches show the
        // same number of pages.
        int totalpages = (totalitem % 8 == 0) ? totalitem / 8 : totalitem / 8 + 1;
        SetPagesShowNum(totalpages);
    }

    /// <summary>
    /// Appends at most one more page of diamond tiles, starting at the index saved in
    /// shopdiamond_isload, and stops when that page fills or the list ends.
    /// </summary>
    private void AddOneDiamondItem() {
        UIListItemContainer listitem = new UIListItemContainer();
        Vector3 pos = Vector3.zero;
        bool issuitable = false;
        // When the saved count is a multiple of 8, as after CreateDiamondItem stops at its page
        // limit, the first tile creates a new container.
        int i = shopdiamond_isload[(int)shopdiamond_state];
        // The loop's i++ still runs after the tile that fills a page, so i ends as the count of
        // tiles built. For example, starting at 16 it ends at 24.
        for (; i < DiamondInfoList.Count && !issuitable; i++) {
            DiamondInfoConfig.DiamondInfo item = DiamondInfoList[i];
            GameObject iconItem = HelperTool.NewGameObject("New Prefab/diamond" + "/" + item.ItemName);
            if (iconItem == null) {
                Debuger.Log("AsK Sam for " + item.ItemName);
                return;
            }
            GameObject diamondItem = (GameObject)Instantiate(Diamond_Item);
            diamondItem.name = item.ItemName;
            SpriteText DiamondNum = HelperTool.FindChildTransform(diamondItem, "Diamod_Num").GetComponent<SpriteText>();
            switch (item.Type) {
                case DiamondInfoConfig.DiamondType.Goods:
                    HelperTool.FindChildTransform(diamondItem, "Diamond_Icon").gameObject.SetActive(false);
                    DiamondNum.Text = DiamondInfoList[i].GoodsDesc;
                    break;
                case DiamondInfoConfig.DiamondType.Diamond:
                    DiamondNum.Text = item.Num + string.Empty;
                    break;
            }
            if (CatsGameDefines.Attribute_IS_CHN_Version == -1) {
                HelperTool.FindChildTransform(diamondItem, "Diamond_Cost").GetComponent<SpriteText>().Text = DataAnalysis.GetMoneySign(EnumMoneySign.English) + " " + item.Price.ToString("F2");
            }
            else {
                HelperTool.FindChildTransform(diamondItem, "Diamond_Cost").GetComponent<SpriteText>().Text = DataAnalysis.GetMoneySign(EnumMoneySign.Chines) + " " + item.Price.ToString("F2");
            }

            GameObject diamondClickBtn = HelperTool.FindChildGameObject(diamondItem, "ShopItemBuyBtn");
            iconItem.transform.parent = diamondItem.transform;
            iconItem.transform.localPosition = new Vector3(0, 20, -5);
            iconItem.layer = 8;
            UIButton btn = (UIButton)diamondClickBtn.GetComponent("UIButton");
            btn.Data = item;
            btn.scriptWithMethodToInvoke = this;
            btn.methodToInvoke = "BuyDimondCall";
            if (i % 8 == 0) {
                listitem = (UIListItemContainer)Instantiate(shop_mover);
                pos = new Vector3(-264, 101, -5);
                listitem.name = i.ToString();
            }
            else if (i % 4 == 0) {
                pos = new Vector3(-264, -101, -5);
            }
            diamondItem.transform.parent = listitem.transform;
            diamondItem.transform.gameObject.layer = 8;
            diamondItem.transform.localPosition = pos;
            pos.x += 176;
            if (i % 8 == 7) {
                issuitable = true;
                shopitem_list.AddItem(listitem);
                shopdiamond_list[(int)shopdiamond_state].Add(listitem);
            }

        }
        // Same ending as CreateDiamondItem: an empty tile for a partly filled row, and the partial
        // page added.
        if (!issuitable) {
            if (i % 8 != 0 && i % 4 != 0) {
                GameObject emptyItem = (GameObject)Instantiate(empty_item);
                emptyItem.transform.parent = listitem.transform;
                pos.x = 264;
                emptyItem.transform.localPosition = pos;
            }
            if (i % 8 != 0) {
                shopitem_list.AddItem(listitem);
                shopdiamond_list[(int)shopdiamond_state].Add(listitem);
            }
        }
        // Saved even when no tile was built, so repeated calls past the end of the list leave the
        // count unchanged.
        shopdiamond_isload[(int)shopdiamond_state] = i;

    }

    /// <summary>
    /// Builds gold-pack tiles from MallGoldInfoConfig for the gold tab and shares the diamond
    /// shop's load counter and cache, indexed by shopdiamond_state.
    /// </summary>
    private void CreateGoldItem() {
        int index = 0;
        Vector3 pos = new Vector3(0, 0, 0);
        // One container per page of 8 packs.
        UIListItemContainer[] listitem = new UIListItemContainer[MallGoldInfoConfig.MallGoldInfoList.Count / 8 + 1];
        if (shopdiamond_isload[(int)shopdiamond_state] <= 0) {
            IEnumerator enu = MallGoldInfoConfig.MallGoldInfoList.GetEnumerator();
            while (enu.MoveNext()) {
                MallGoldInfoConfig.MallGoldInfo item = (MallGoldInfoConfig.MallGoldInfo)enu.Current;
                GameObject iconItem;
                // Packs below 348000 gold show the bag icon; larger ones show the box icon.
                if (item.GoldNum < 348000) {
                    iconItem = HelperTool.NewGameObject("New Prefab/diamond" + "/" + "Gold_bag");
                }
                else {
                    iconItem = HelperTool.NewGameObject("New Prefab/diamond" + "/" + "Gold_box");
                }
                if (iconItem == null) {
                    Debuger.Log("AsK Kim for gold icon ");

                    return;
                }
                GameObject goldItem = (GameObject)Instantiate(Gold_Item);
                HelperTool.FindChildTransform(goldItem, "Price_Icon")
                    .GetComponent<UIStateToggleBtn>().SetState(1);
                HelperTool.FindChildTransform(goldItem, "Diamod_Num")
                    .GetComponent<SpriteText>().Text = item.GoldNum + string.Empty;
                HelperTool.FindChildTransform(goldItem, "Diamond_Cost")
                    .GetComponent<SpriteText>().Text = item.GoldPrice.ToString();
                GameObject diamondClickBtn = HelperTool.FindChildGameObject(goldItem, "ShopItemBuyBtn");
                iconItem.transform.parent = goldItem.transform;
                iconItem.transform.localPosition = new Vector3(0, 20, -5);
                iconItem.layer = 8;
                UIButton btn = (UIButton)diamondClickBtn.GetComponent("UIButton");
                // BuyGoldCall casts Data back to int as the gold amount; the button's name carries
                // the price text.
                btn.Data = item.GoldNum;
                btn.gameObject.name = item.GoldPrice.ToString();
                btn.scriptWithMethodToInvoke = this;
                btn.methodToInvoke = "BuyGoldCall";
                if (index % 8 == 0) {
                    listitem[index / 8] = (UIListItemContainer)Instantiate(shop_mover);
                    pos = new Vector3(-264, 101, -5);
                    listitem[index / 8].name = index.ToString();
                }
                else if (index % 4 == 0) {
                    pos = new Vector3(-264, -101, -5);
                }
                goldItem.transform.parent = listitem[index / 8].transform;
                goldItem.transform.gameObject.layer = 8;
                goldItem.transform.localPosition = pos;
                pos.x += 176;
                // index is raised before the page check, so a full page shows as index % 8 == 0
                // and its container is (index - 1) / 8. For example, after the eighth tile index
                // is 8 and container 0 is added.
                index++;

                if (index % 8 == 0) {
                    shopitem_list.AddItem(listitem[(index - 1) / 8]);
                    shopdiamond_list[(int)shopdiamond_state].Add(listitem[(index - 1) / 8]);
                }
                // Counts each tile as it is built, which also sets the page count below.
                shopdiamond_isload[(int)shopdiamond_state]++;
            }
            // The last page, when not full, is added after the loop.
            if (index % 8 != 0) {
                shopitem_list.AddItem(listitem[index / 8]);
                shopdiamond_list[(int)shopdiamond_state].Add(listitem[index / 8]);
            }

        }
        else {
            foreach (UIListItemContainer cached in shopdiamond_list[(int)shopdiamond_state]) {
                shopitem_list.AddItem(cached);
            }
        }

        SetPointPageSlider(ShopPointerBtnS);
        int i = shopdiamond_isload[(int)shopdiamond_state];
        int totalpages = (i % 8 == 0) ? i / 8 : i / 8 + 1;
        SetPagesShowNum(totalpages);
    }

    /// <summary>
    /// Builds the free-stamina ad entries, 8 to a page container.
    /// </summary>
    private void CreateFreeStrengthItem() {
        // Builds one tile per free-stamina ad channel, registers each tile with AdsManager by
        // channel type, and adds every page after the loop.
        int index = 0;
        Vector3 pos = Vector3.zero;
        UIListItemContainer[] listitem = new UIListItemContainer[FreeStrengthInfoList.Count / 8 + 1];
        if (shopdiamond_isload[(int)shopdiamond_state] <= 0) {
            // Cleared before refilling so the collection holds only the tiles built in this pass.
            AdsManager.Instance.FreeStrengthCollection.Clear();
            while (index < FreeStrengthInfoList.Count && index % 8 < 8) {
                FreeStrengthInfoConfig.ChannelInfo channel = (FreeStrengthInfoConfig.ChannelInfo)FreeStrengthInfoConfig.FreeStrengthInfoList[index];
                GameObject strengthItem = (GameObject)Instantiate(FreeStrength_Item);
                GameObject iconItem = null;
                string channeltype = channel.ChannelType.ToString();
                EChannelType _channelType = channel.ChannelType;
                AdsManager.Instance.FreeStrengthCollection.Add(_channelType, strengthItem);
                // Called once for each channel as its tile is built.
                AdsManager.Instance.GetWatchADCount(channeltype);
                // Only Unity, Tapjoy and CommunityApp get an icon. Other channel types leave
                // iconItem null, and the tile is shown without an icon.
                switch (_channelType) {
                    case EChannelType.Unity:
                        iconItem = HelperTool.NewGameObject("New Prefab/diamond" + "/" + "Strength");
                        break;
                    case EChannelType.Tapjoy:
                    case EChannelType.CommunityApp:
                        iconItem = HelperTool.NewGameObject("New Prefab/diamond" + "/" + "Diamond_1");
                        break;
                }
                HelperTool.FindChildTransform(strengthItem, "Desc").GetComponent<SpriteText>().text = channel.ChannelDesc;
                if (iconItem != null) {
                    iconItem.transform.parent = strengthItem.transform;
                    iconItem.transform.localPosition = new Vector3(0, 20, -5);
                    iconItem.layer = 8;
                }

                GameObject diamondClickBtn = HelperTool.FindChildGameObject(strengthItem, "WatchAdsBtn");
                UIButton btn = (UIButton)diamondClickBtn.GetComponent("UIButton");
                // WatchADCall converts this string back into an EChannelType with
                // FreeStrengthInfoConfig.GetChannelEnumWithString.
                btn.Data = channeltype;
                btn.gameObject.name = channeltype;
                btn.scriptWithMethodToInvoke = this;
                btn.methodToInvoke = "WatchADCall";
                if (index % 8 == 0) {
                    listitem[index / 8] = (UIListItemContainer)Instantiate(shop_mover);
                    pos = new Vector3(-264, 101, -5);
                    listitem[index / 8].name = index.ToString();
                }
                else if (index % 4 == 0) {
                    pos = new Vector3(-264, -101, -5);
                }
                strengthItem.transform.parent = listitem[index / 8].transform;
                strengthItem.transform.gameObject.layer = 8;
                strengthItem.transform.localPosition = pos;
                pos.x += 176;
                index++;
            }

            // Adds every page built, the last one full or not.
            for (int page = 0; page * 8 < index; page++) {
                shopitem_list.AddItem(listitem[page]);
                shopdiamond_list[(int)shopdiamond_state].Add(listitem[page]);
            }
            // Set after the pages are added; a count above zero makes later opens reuse the cache.
            shopdiamond_isload[(int)shopdiamond_state] = index;


        }
        else {
            foreach (UIListItemContainer cached in shopdiamond_list[(int)shopdiamond_state]) {
                shopitem_list.AddItem(cached);
            }
        }
        // Runs on both branches, so ad state is refreshed each time the tab is shown.
        AdsManager.Instance.AdsRefreshDate();
        SetPointPageSlider(ShopPointerBtnS);
        int i = shopdiamond_isload[(int)shopdiamond_state];
        int totalpages = (i % 8 == 0) ? i / 8 : i / 8 + 1;
        SetPagesShowNum(totalpages);
    }

    /// <summary>
    /// Builds the care shop's tab from the mall list got at login: the mall goods whose bag class
    /// is the tab's name (shopshowname), 8 to a page as in the diamond tab. Later opens reuse the
    /// cached pages in shopcare_list.
    /// </summary>
    private void CreateCareItem() {
        if (shopcare_isload[(int)shopcare_state] <= 0) {
            // Candidate goods are the mall list's ids that also have a goods entry; their order
            // follows the key order of MallInfoList.
            int[] ids = GameData.instance.MallInfoList.Keys.Where(id => GoodsManager.instance.Good_IsExistDictInfo(id)
                && GoodsManager.instance.Good_GetDictInfo(id).BagClass == shopshowname).ToArray();
            UIListItemContainer listitem = null;
            Vector3 pos = Vector3.zero;
            for (int index = 0; index < ids.Length; index++) {
                GoodsManager.GoodItem item = GoodsManager.instance.Good_GetDictInfo(ids[index]);
                GameObject careItem = (GameObject)Instantiate(Care_Item);
                careItem.name = item.GoodsName;
                // The icon path uses the goods icon name in lower case.
                GameObject iconItem = HelperTool.NewGameObject("New Prefab/Goods/" + item.Icon.ToLower());
                iconItem.transform.parent = careItem.transform;
                iconItem.transform.localPosition = new Vector3(0, 20, -5);
                iconItem.layer = 8;
                if (HasBuffer(item))
                {
                    // ShopBuyGoods later looks in this tile for the children "Item_Buffer_1" and
                    // "CareBufferIconItem_Buffer_1".
                    BufferSetting(item.Data03, "CareBufferIcon", "Item_Buffer_1", careItem);
                }
                // ShopBuyGoods takes the goods id from Data and the buff from the button's parent,
                // the tile.
                UIButton btn = HelperTool.FindChildGameObject(careItem, "ShopItemBuyBtn").GetComponent<UIButton>();
                btn.Data = item.GoodsID;
                btn.scriptWithMethodToInvoke = this;
                btn.methodToInvoke = "ShopBuyGoods";
                if (index % 8 == 0) {
                    listitem = (UIListItemContainer)Instantiate(shop_mover);
                    pos = new Vector3(-264, 101, -5);
                    listitem.name = index.ToString();
                    // Each container is cached as soon as it is created, so a partly filled last
                    // page is kept too, and the page count is the number of containers. For
                    // example, 11 ids give 2 pages.
                    shopcare_list[(int)shopcare_state].Add(listitem);
                }
                else if (index % 4 == 0) {
                    pos = new Vector3(-264, -101, -5);
                }
                careItem.transform.parent = listitem.transform;
                careItem.layer = 8;
                careItem.transform.localPosition = pos;
                pos.x += 176;
            }
            // With no matching ids the counter stays 0, so this tab is built again, finding
            // nothing, on each open.
            shopcare_isload[(int)shopcare_state] = ids.Length;
        }
        foreach (UIListItemContainer listitem in shopcare_list[(int)shopcare_state]) {
            shopitem_list.AddItem(listitem);
        }
        SetPointPageSlider(ShopPointerBtnS);
        SetPagesShowNum(shopcare_list[(int)shopcare_state].Count);
    }

    #endregion
    public void BuyGiftItemCall(UIButton button) {

    }

    public void BuyDimondCall(UIButton button) {
        // Returns when Data does not hold a DiamondInfo.
        DiamondInfoConfig.DiamondInfo info = button.data as DiamondInfoConfig.DiamondInfo;
        if (info == null) {
            return;
        }
        #region 判断是否有限额设置
        // The price cap applies only while the money limit setting is on. The message has its "|"
        // replaced with the limit button's text.
        if (GameData.instance.IsPGMoneySet) {
            if (info.Price > CatsGameDefines.Big_Money_Limited) {
                MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.OPenSettingFunctionText.Replace("|", CatsGameDefines.BigMoneyLimited_Btn_Show_Text));
                return;
            }
        }
        #endregion

        BuyDimondCall(info);
    }


    /// <summary>
    /// On Android and iOS it calls OPCloseConectingWaiting(true, true) before passing the pack to
    /// PluginAgent.GoPay.
    /// </summary>
    void BuyDimondCall(DiamondInfoConfig.DiamondInfo info) {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
            OPCloseConectingWaiting(true, true);
        }
        PluginAgent.Instance.GoPay(info);
    }


    public void BuyGoldCall(UIButton button) {
        // Kept in the gold_num field because the confirm delegate MallBuyGoldComFirm reads it only
        // after the player confirms.
        gold_num = (int)button.data;
        if (MyExceptionManager.instance.CheckBuyGoldAcount(gold_num) == false) {
            return;
        }
        UINoteWindow temp = new UINoteWindow();
        // The "X" in the confirm text is replaced with the gold amount.
        temp.note1 = CatsGameDefines.ComFirmMallBuyGoldNum.Replace("X", gold_num.ToString());
        temp.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        temp.UINoteWindowComFirmDele = MallBuyGoldComFirm;

        UINoteWindow.instance.AddOneShowToNoteList(temp);
    }

    /// <summary>
    /// Both AdsManager checks must pass, the watch count first and then the click timing, before
    /// the ad for the tile's channel is shown.
    /// </summary>
    public void WatchADCall(UIButton button) {
        string channel = button.Data.ToString();
        EChannelType channelType = FreeStrengthInfoConfig.GetChannelEnumWithString(channel);
        if (AdsManager.Instance.CanContinueToWatchAds(channel) == false) {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.WatchAdsLimitWarn);
            return;
        }
        if (AdsManager.Instance.CanClick(channelType) == false) {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.CanNotSeeAdsInLimitTime);
            return;
        }
        switch (channelType) {
            case EChannelType.UnKnow:
                UnityEngine.Debug.LogError("string 'givefor' is incorrect");
                break;
            case EChannelType.Tapjoy:
                AdsManager.Instance.ShowAds(AdsMode.AdsTapjoy);
                break;
            case EChannelType.CommunityApp:
                // CommunityApp opens the Tapjoy window instead of calling ShowAds.
                ShowTapJoyWindow(null);
                break;
            case EChannelType.Unity:
                AdsManager.Instance.ShowAds(AdsMode.AdsUnity);
                break;
            default:
                break;
        }
    }


    //商店确认购买金币和钻石
    void MallBuyGoldComFirm() {
        // Sends the gold_num held when the note is confirmed, which is the amount of the last
        // BuyGoldCall.
        NetControl.instance.netbase.CashBuyMyGold(gold_num);
    }

    public void UnlockShopClick(UIButton btn) {
        // The button's Data must hold the goods id as a boxed int.
        int goodsid = (int)(btn.Data);
        UNLockShopItemComfirm(goodsid);
    }

    public void AfterRuqeustUnlockShopSuccess(int goodid) {
        this.ClothAndFuriShopUnLockSucess();
        // The button "LockBtn" plus the goods id must exist in the scene; GameObject.Find returns
        // null otherwise. It is disabled, its text is cleared and it is moved to z -1000.
        UIButton lockbtn = GameObject.Find("LockBtn" + goodid).GetComponent<UIButton>();
        lockbtn.gameObject.collider.enabled = false;
        lockbtn.Text = string.Empty;
        lockbtn.transform.localPosition = new Vector3(0, 0, -1000);
    }

    private void ShowBuyNumInfo() {
        // Does nothing until both labels are bound. The total is quantity times unit cost, so 3 at
        // 100 shows 300.
        if (buy_num != null && buy_item_cost != null) {
            buy_num.Text = buyinfo.num.ToString();
            buy_item_cost.Text = (buyinfo.num * buyinfo.itemcost).ToString();
        }
    }
    private string BuyNumInputDel(string num) {
        // Text that is not a number sets the quantity to 0. The input is returned unchanged.
        int.TryParse(num, out buyinfo.num);
        ShowBuyNumInfo();
        return num;
    }
    /// <summary>
    /// One handler serves the confirm window's buttons, told apart by name, and every care tile's
    /// buy button, which falls through to open the confirm window.
    /// </summary>
    public void ShopBuyGoods(UIButton btn) {
        if (btn.name == "AddBuyNum") {
            int.TryParse(buy_num.Text, out buyinfo.num);
            // The quantity stops at 999.
            if (buyinfo.num < 999) {
                buyinfo.num++;
            }
            ShowBuyNumInfo();
            return;
        }
        if (btn.name == "PlusBuyNum") {
            int.TryParse(buy_num.Text, out buyinfo.num);
            // The quantity does not go below 1.
            if (buyinfo.num > 1) {
                buyinfo.num--;
            }
            ShowBuyNumInfo();
            return;
        }
        if (btn.name == "BackToShopBtn") {
            BuyComfirmInfoClear();
            return;
        }
        if (btn.name == "ComfitBuyBtn") {
            int.TryParse(buy_num.Text, out buyinfo.num);
            // The buy request is sent only when CheckRoleAccount passes, but the window is cleared
            // either way.
            if (MyExceptionManager.instance.CheckRoleAccount(buyinfo.id)) {
                NetControl.instance.netbase.ShopBuyGoods(0, buyinfo.id, buyinfo.num, buyinfo.moneytype);
            }
            BuyComfirmInfoClear();
            return;
        }

        ShowHideShopItemList(false);
        BuyItemComfirmWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.SHOW_TOP);
        IsBuyComFirmShowFlag = true;
        // For tile buttons Data is the goods id set in CreateCareItem.
        int id = (int)btn.Data;
        // The member crown and gift bag goods also start a query for when they can next be bought;
        // other goods hide that countdown.
        if (id == (int)GoodsManager.specialGoodsID.BUY_MEMBER_CROWN ||
            id == (int)GoodsManager.specialGoodsID.BUY_GIFT_BAG) {
            query_id = id;
            OpColseBuyCrownCountDown(true);
        }
        else {
            OpColseBuyCrownCountDown(false);
        }


        buyinfo.id = id;
        buyinfo.num = 1;
        buy_num.Text = buyinfo.num.ToString();
        // 100 stays as the unit cost only when the id has no goods entry.
        buyinfo.itemcost = 100;
        BuyItemNeedLevel.Text = string.Empty;
        BuyItemName.Text = string.Empty;
        BuyItemDetail.Text = string.Empty;

        // The crown sign shows only for members.
        ShopBuyCrownSign.Hide(!GameData.instance.CheckUserMember());

        UIL2TypeWindow.instance.ShowHideBackBtn(true);

        UITutorial.instance.FinishCurTutorial();

        // The tile must hold an "Item_Buffer_1" child with a SpriteText; its text becomes the
        // level line of the confirm window.
        GameObject buffer1 = HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "Item_Buffer_1");
        string need_level = buffer1.GetComponent<SpriteText>().Text;

        if (GoodsManager.instance.Good_IsExistDictInfo(id)) {
            int cash_cost = 0, gold_cost = 0;
            GoodsManager.GoodItem item = GoodsManager.instance.Good_GetDictInfo(id);

            // A current mall price is used when the mall list has the id; otherwise the goods' own
            // prices are used.
            if (GameData.instance.MallInfoList.ContainsKey(id)) {

                cash_cost = GameData.instance.MallInfoList[id].CurrCashPrice;
                gold_cost = GameData.instance.MallInfoList[id].CurrGoldPrice;
            }
            else {

                cash_cost = item.CashPrice;
                gold_cost = item.GoldPrice;
            }
            int itemcost = 0;
            // Any cash price above zero makes the buy a cash buy; otherwise it is a gold buy.
            if (cash_cost > 0) {
                buyinfo.moneytype = EnumMoneyType.EMT_Cash;
                itemcost = cash_cost;
            }
            else {
                buyinfo.moneytype = EnumMoneyType.EMT_Gold;
                if (GameData.instance.CheckUserMember()) {
                    // The member discount is truncated to int; for example, a factor of 0.9 turns
                    // 15 into 13. Mathf.Max then keeps the cost at least 1 when the price is 0.
                    gold_cost = (int)(gold_cost * CatsGameDefines.MEMBERSHIP_LEVEL_DISCOUNT);
                }
                itemcost = Mathf.Max(1, gold_cost);
                // Switches the payment toggle for gold; BuyComfirmInfoClear switches it back when
                // StateNum is 1.
                buy_item_pay_way.ToggleState();
            }

            buyinfo.itemcost = itemcost;
            buy_item_cost.Text = itemcost.ToString();
            BuyItemNeedLevel.Text = need_level;

            GameObject iconitem1 = HelperTool.FindChildGameObject(btn.transform.parent.gameObject, "CareBufferIconItem_Buffer_1");
            if (iconitem1 != null) {
                // Instantiate names the copy with "(Clone)" appended, the name BuyComfirmInfoClear
                // destroys it by; it is placed where "BuyItemIcon" sits.
                GameObject newicon = (GameObject)Instantiate(iconitem1);
                iconitem1 = GameObject.Find("BuyItemIcon");
                newicon.transform.parent = iconitem1.transform.parent;
                newicon.transform.localPosition = iconitem1.transform.localPosition;
            }
            BuyItemName.Text = item.Describe;
            BuyItemDetail.Text = item.CNdescribe;
            GameObject iconitem = HelperTool.NewGameObject("New Prefab/Goods" + "/" + item.Icon.ToLower());
            iconitem.transform.parent = BuyItemBoxBg.transform;
            iconitem.transform.localPosition = new Vector3(0, 20, -15);
            // Named so that BuyComfirmInfoClear can find and destroy it.
            iconitem.name = "BuyItemComfirmObject";
            if (BuyItemDetail.Text == string.Empty) {
                BuyItemDetail.Text = CatsGameDefines.EDP_Null;
            }
        }
    }

    /// <summary>
    /// Undoes ShopBuyGoods' opening step: hides the confirm window, shows the list again, resets
    /// buyinfo to id -1, quantity 1 and gold, and destroys the copied icons.
    /// </summary>
    private void BuyComfirmInfoClear() {
        UIL2TypeWindow.instance.ShowHideBackBtn(false);
        BuyItemComfirmWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.DISAPPEARD_TOP);
        ShowHideShopItemList(true);
        ShopBuyCrownSign.Hide(true);
        IsBuyComFirmShowFlag = false;
        buyinfo.id = -1;
        buyinfo.mallid = 0;
        buyinfo.num = 1;
        buyinfo.itemcost = 0;
        buyinfo.moneytype = EnumMoneyType.EMT_Gold;
        BuyItemNeedLevel.Text = string.Empty;
        BuyItemName.Text = string.Empty;
        BuyItemDetail.Text = string.Empty;
        GameObject.Destroy(GameObject.Find("BuyItemComfirmObject"));
        GameObject.Destroy(GameObject.Find("CareBufferIconItem_Buffer_1(Clone)"));
        // Puts the payment toggle back when a gold buy had switched it.
        if (buy_item_pay_way.StateNum == 1) {
            buy_item_pay_way.ToggleState();
        }
    }

    /// <summary>
    /// An empty field puts back the current count and marks the field as a placeholder with Data
    /// set to -1. Text that is not a number sets the count to 0, as TryParse does.
    /// </summary>
    private void LostFocusOnBuyNum(UITextField tf) {
        if (tf.Text.Length == 0) {
            tf.Data = -1;
            tf.spriteText.Color = CatsGameDefines.WorldMesg_COLOR;
            tf.Text = buyinfo.num.ToString();
        }
        else {
            int.TryParse(tf.Text, out buyinfo.num);
        }
    }
    private void FocusOnBuyNum(UITextField tf) {
        // Data must be a boxed int here; -1 means the field shows the placeholder, which focus
        // clears.
        if ((int)tf.Data == -1) {
            tf.Data = 1;
            tf.spriteText.Color = CatsGameDefines.WorldMesg_RoleName_COLOR;
            tf.Text = string.Empty;
        }
    }

    /// <summary>
    /// Writes a property label such as "name +5" into the child named by control.
    /// </summary>
    private void SetItemProp_1(string prop, string control, GameObject parent) {
        protocol.AddDogsProp value = DataAnalysis.DataAnalysis_1(prop);
        // The label is the enum name of the property without its first four characters, followed
        // by " +".
        string label = Enum.GetName(typeof(EnumDogProp), value.dog_prop).Substring(4) + " +";
        if (value.percent == 0) {
            label += value.value.ToString();
        }
        else {
            // With percent 100, a value of 5 reads "5%"; with percent 0 the raw value is shown
            // with no sign.
            label += (value.value * 1f / (value.percent / 100)) + "%";
        }
        GameObject text = HelperTool.FindChildGameObject(parent, control);
        ((SpriteText)text.GetComponent("SpriteText")).Text = label;
    }

    //商店界面业务处理
    #region
   

    private SHOP_CARE_STATE GetShopCareStateByName(string name) {
        // Maps the care tab names passed in OpenCareShopClick to care states; any other name gives
        // Empty_State.
        switch (name) {
            case "food":
                return SHOP_CARE_STATE.ShopCareFood_State;
            case "clean":
                return SHOP_CARE_STATE.ShopCareClean_State;
            case "medical":
                return SHOP_CARE_STATE.ShopCareMedical_State;
            case "toy":
                return SHOP_CARE_STATE.ShopCareToy_State;
            case "other":
                return SHOP_CARE_STATE.ShopCareOther_State;
            case "chest":
                return SHOP_CARE_STATE.ShopCareChest_State;
            default:
                return SHOP_CARE_STATE.Empty_State;
        }
    }

  

    /// <summary>
    /// Maps diamond-shop tab names to their states; any other name gives Empty_State.
    /// </summary>
    private SHOP_DIAMOND_STATE GetShopDiamondStateByName(string name) {
        switch (name) {
            case "diamond":
                return SHOP_DIAMOND_STATE.ShopDiamondDiamond_State;
            case "gold":
                return SHOP_DIAMOND_STATE.ShopDiamondGold_State;
            case "gift":
                return SHOP_DIAMOND_STATE.ShopDiamondGiftPack_State;
            case "right":
                return SHOP_DIAMOND_STATE.ShopDiamondRight_State;
            case "_btn":
                return SHOP_DIAMOND_STATE.ShopDiamodMine_State;
            case "freediamond":
                return SHOP_DIAMOND_STATE.ShopDiamondFreeDiamond_State;
            default:
                return SHOP_DIAMOND_STATE.Empty_State;
        }
    }

    // 进护理商店: 页签名即物品的背包分类
    public void OpenCareShopClick(UIButton btn) {
        ShopSetUpL2(SHOP_STATE.Care_State, SHOW_STATE.CareShop_State, ChangeShopCareRadioFunction, "food|clean|medical|toy|other|chest");
        OpenCloseCareShopWindow(true);
    }

    // 进钻石商店; 免费钻石页签是 freeDiamondRadioBtn
    public void OpenDiamondShopClick(UIButton btn) {
        ShopSetUpL2(SHOP_STATE.Diamond_State, SHOW_STATE.DiamondShop_State, ChangeShopDiamondRadioFunction, "diamond|gold|right");
        OpenCloseDiamondShopWindow(true);
    }

    /// <summary>
    /// Opens the shop window in the L2 window with the shop's tabs. The L2 close button closes it
    /// through ShopWindowCloseBtnClick, and the L2 window takes the shop window back.
    /// </summary>
    private void ShopSetUpL2(SHOP_STATE state, SHOW_STATE showstate, EZValueChangedDelegate tabdele, string tabs) {
        CheckUIFocus();
        // shop_state is set here so that ShopWindowCloseBtnClick later closes the matching panel.
        shop_state = state;
        ChangeShowState(showstate);
        OpenCloseShopWindow(true);
        UIL2TypeWindow.instance.CurShowWindow = ShopWindow.uiPanelBase;
        // The handler is added with += on each open.
        UIL2TypeWindow.instance.ColseButtonActionDele += ShopWindowCloseBtnClick;
        UIL2TypeWindow.instance.SetUpRadioButton(tabdele, tabs);
        UIL2TypeWindow.instance.L2WindowShow();
    }

    public void ChangeShopCareRadioFunction(IUIObject obj) {
        // CreateCareItem filters goods by shopshowname, so it is set before the build.
        shopshowname = obj.name;
        ChangeShopCareState(GetShopCareStateByName(obj.name));
        // The previous tab's pages are taken off the list before the new tab's pages are added.
        shopitem_list.ClearList(false);
        CreateCareItem();
    }

    public void ChangeShopDiamondRadioFunction(IUIObject obj) {
        ChangeShopDiamondState(GetShopDiamondStateByName(obj.name));
    }
    private void OpColseBuyCrownCountDown(bool isshow) {
        // Showing queues QueryGoodsBuyTime with MyRequestChecker; hiding stops the countdown and
        // blanks its text.
        if (isshow) {
            MyRequestChecker.AddOneRequest(QueryGoodsBuyTime);
        }
        else {
            NextBuyCrownText.CountDownEnable = false;
            NextBuyCrownText.Text = " ";
        }
    }


    /// <summary>
    /// Sends the buy-time query for query_id, yields false, then reads the reply from check and
    /// ends with true.
    /// </summary>
    IEnumerable<bool> QueryGoodsBuyTime(MyRequestChecker check) {
        NetControl.instance.netbase.QueryGoodsBuyTime(query_id);
        yield return false;
        if (check.ReData != null && check.IsSucess && check.ReData is string) {
            string dateTime = check.ReData as string;
            // The countdown runs when the reply contains "1900-01-01" or the goods is the gift
            // bag.
            if (dateTime.Contains("1900-01-01") || query_id == (int)GoodsManager.specialGoodsID.BUY_GIFT_BAG) {
                NextBuyCrownText.Format = CatsGameDefines.NextBuyLimiteNote;
                // The countdown is the returned time plus BuyGiftBagDeltaDay days minus the
                // current game time.
                NextBuyCrownText.CountDownTime = DataAnalysis.ConvertDateTime(check.ReData
                    as string) + TimeSpan.FromDays(CatsGameDefines.BuyGiftBagDeltaDay) - DataAnalysis.GetGameTime();
                NextBuyCrownText.CountDownEnable = true;
            }
            else if (query_id == (int)GoodsManager.specialGoodsID.BUY_MEMBER_CROWN) {
                NextBuyCrownText.Format = CatsGameDefines.UNABLE_TO_CONTINUE_TO_BUY;
                NextBuyCrownText.CountDownEnable = false;
            }
        }
        yield return true;
    }

    private void OpenCloseSpecialRightWidow(bool isshow) {
        // The item list is hidden while this window shows, and the page indicator is set to zero
        // pages.
        ShowHideShopItemList(!isshow);
        SpecialRightWidow.StartTransition(isshow ? UIPanelManager.SHOW_MODE.SHOW_TOP : UIPanelManager.SHOW_MODE.DISAPPEARD_TOP);
        if (isshow) {
            SetPagesShowNum(0);
        }
    }

    private void OpenCloseCareShopWindow(bool isshow) {
        CareShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.SHOW_TOP : UIPanelManager.SHOW_MODE.DISAPPEARD_TOP);
    }

    private void OpenCloseFurniShopWindow(bool isshow) {
    }

    private void OpenCloseClothShopWindow(bool isshow) {
        ClothShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.SHOW_TOP : UIPanelManager.SHOW_MODE.DISAPPEARD_TOP);
    }
    private void OpenCloseDiamondShopWindow(bool isshow) {
        DiamondShopWindow.uiPanelBase.StartTransition(isshow ? UIPanelManager.SHOW_MODE.SHOW_TOP : UIPanelManager.SHOW_MODE.DISAPPEARD_TOP);
    }

    public void ShopWindowCloseBtnClick(IUIObject btn) {
        // An open confirm window is cleared first so its copied icons and buyinfo are reset.
        if (IsBuyComFirmShowFlag) {
            BuyComfirmInfoClear();
        }
        ShowHideShopSlider(true);
        shopitem_list.ClearList(false);
        shopshowname = string.Empty;
        OpenCloseSpecialRightWidow(false);
        OpCloseFreeDiamondShop(false);
        // Both close steps read shop_state, so they must run before it is reset to Empty_State.
        ClosePanelByShopState(shop_state);
        CloseCurStateByShopState(shop_state);
        ChangeShowState(SHOW_STATE.Empty_State);
        #region 界面变更
        shop_state = SHOP_STATE.Empty_State;
        #endregion
        // Stops the ad countdown that the free-stamina tab relies on.
        AdsManager.Instance.ShutDownAdsTimeCountdown();

    }

    private void ClosePanelByShopState(SHOP_STATE state) {
        // Only the care, cloth, furniture and diamond states close a panel; any other state does
        // nothing.
        switch (state) {
            case SHOP_STATE.Care_State:
                OpenCloseCareShopWindow(false);                     //关闭护理界面物品
                break;
            case SHOP_STATE.Cloth_State:
                OpenCloseClothShopWindow(false);
                break;
            case SHOP_STATE.Furni_State:
                OpenCloseFurniShopWindow(false);
                break;
            case SHOP_STATE.Diamond_State:
                OpenCloseDiamondShopWindow(false);
                break;
        }

    }
    #endregion

}
