/*
 * Drives two parts of the house screen: the paged list of pending friend requests, and the panel
 * for interacting with a visited friend's dog. Request batches arrive through
 * GetMyFriendApplyList, which builds rows in alternating colours with CreateApplyItem and adds
 * previous and next page rows. For dogs, ShowFriendDogInterUI takes the clicked dog and fills
 * curMainDogInfo and curSelectDogInfo. It also enables the action buttons by relationship and
 * marriage state. The action handlers then read those fields, pair the two dogs' AllPetManager
 * objects and send requests. RunMakeDogState sets mMakeDogTarget and TotalCharm, which
 * DogCopulation reads when its request runs, and the hide methods undo the panel and restore the
 * other windows.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LaserFrameWork;
using protocol;

public partial class UIHouse : UIBase
{
    public void GetMyFriendApplyList(PtCntUserGameLogList gameloglist, bool isend)
    {
        StopResetForApplyFriendTimeOut();
        AddFriendMoverList.ReleaseUpdateOk();

        online_friend_has_apply = false;
        // isend is kept in Addfriend_Over; while it is true, no next-page row is added below this
        // batch.
        Addfriend_Over = isend;

        // A previous-page row goes on top only while the batch counter is still 0 and the current
        // page is not page 1; its button passes Data -1 to AddFriendPrevNextPage.
        if (addfriend_apply_count == 0 && current_pageno != 1)
        {
            UIListItemContainer addfrdbottom = HelperTool.NewGameObject("New Prefab/Goods/AddFriendMover PrevPage").GetComponent<UIListItemContainer>();
            HelperTool.FindChildTransform(addfrdbottom.gameObject, "Text").GetComponent<SpriteText>().Text = CatsGameDefines.PRE_PAGE_TEXT;

            UIButton pgbutton = HelperTool.FindChildTransform(addfrdbottom.gameObject, "AddFriendMoverBG").GetComponent<UIButton>();
            pgbutton.scriptWithMethodToInvoke = this;
            pgbutton.methodToInvoke = "AddFriendPrevNextPage";
            pgbutton.Data = -1;

            AddFriendsDetailList.AddItem(addfrdbottom);
            // The previous-page row uses up one colour slot, so the request rows under it keep
            // alternating from there.
            Addfriend_color = !Addfriend_color;
        }
        

        // The counter rises once per call, not once per row, so the next-page test below counts
        // batches. Example: on the first call 0 becomes 1 and a previous-page row is possible; on
        // the third call it reaches 3 and a next-page row is possible.
        addfriend_apply_count++;
        foreach (PtCntUserGameLogInfo applyLog in gameloglist)
        {
            // Only requests with FriendAudited 0 become rows; audited ones are skipped and take no
            // colour slot.
            if (applyLog.FriendAudited != 0)//列表里什么都不显示
                continue;

            AddFriendsDetailList.AddItem(CreateApplyItem(applyLog));

        }
        // A next-page row is added from the third batch on, unless this batch was marked as the
        // last one; its button passes Data -2 to the same handler as the previous-page row.
        if (addfriend_apply_count >= 3 && !Addfriend_Over)
        {
            UIListItemContainer addfrdbottom;
            // The footer prefab follows the current colour flag so it continues the stripe, but
            // the flag is not flipped after it; both prefabs show NEXT_PAGE_TEXT.
            if (Addfriend_color)
            {
                addfrdbottom = HelperTool.NewGameObject("New Prefab/Goods/AddFriendMover PrevPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(addfrdbottom.gameObject, "Text").GetComponent<SpriteText>().Text = CatsGameDefines.NEXT_PAGE_TEXT;
            }
            else
            {
                addfrdbottom = HelperTool.NewGameObject("New Prefab/Goods/AddFriendMover NextPage").GetComponent<UIListItemContainer>();
                HelperTool.FindChildTransform(addfrdbottom.gameObject, "Text").GetComponent<SpriteText>().Text = CatsGameDefines.NEXT_PAGE_TEXT;

            }

            UIButton pgbutton = HelperTool.FindChildTransform(addfrdbottom.gameObject, "AddFriendMoverBG").GetComponent<UIButton>();
            pgbutton.scriptWithMethodToInvoke = this;
            pgbutton.methodToInvoke = "AddFriendPrevNextPage";
            pgbutton.Data = -2;

            AddFriendsDetailList.AddItem(addfrdbottom);

        }


    }



    /// <summary>
    /// Maps an accept or refuse choice to the audit code sent for that user: 1 accepts, 2 refuses.
    /// </summary>
    private void FriendAppyDeal(bool isok, int userid)
    {
        if (isok)
            NetFriend.instance.AuditFriendApply(userid, 1);
        else
            NetFriend.instance.AuditFriendApply(userid, 2);
    }

    /// <summary>
    /// Builds one request row. The prefab is chosen by Addfriend_color, which is flipped right
    /// after, so consecutive rows alternate between AddFriendMover1 and AddFriendMover2.
    /// </summary>
    UIListItemContainer CreateApplyItem(PtCntUserGameLogInfo applyLog)
    {

        UIListItemContainer applyitem;
        if (Addfriend_color)
            applyitem = ((GameObject)GameObject.Instantiate(AddFriendMover1)).GetComponent<UIListItemContainer >();
        else
            applyitem = ((GameObject)GameObject.Instantiate(AddFriendMover2)).GetComponent<UIListItemContainer >();

        Addfriend_color = !Addfriend_color;

        // The row's GameObject is named after the requester's role name.
        applyitem.name = applyLog.RelatedRoleName;

        HelperTool.FindChildGameObject(applyitem.gameObject, "FriendAdderMoverNameText").GetComponent<SpriteText>().Text = applyLog.RelatedRoleName;
        HelperTool.FindChildGameObject(applyitem.gameObject, "FriendAdderLevelText").GetComponent<SpriteText>().Text = applyLog.RelatedLevel.ToString();

        // Accept and refuse buttons are positioned and wired only in the apply-detail state. Both
        // carry the requester's user ID as Data for their handlers.
        if (addfriend_state == AddFriend_State.FriendDetail_Apply)
        {
            UIButton YesBtn = HelperTool.FindChildGameObject(applyitem.gameObject, "FriendDetailMoverYesBtn").GetComponent<UIButton>();
            YesBtn.transform.localPosition = new Vector3(180, 0, -10);
            YesBtn.scriptWithMethodToInvoke = this;
            YesBtn.methodToInvoke = "FriendDetailDealYesApply";
            YesBtn.Data = applyLog.RelatedUserID;
            YesBtn.Text = CatsGameDefines.Agree_Btn_Show_Text;


            UIButton NoBtn = HelperTool.FindChildGameObject(applyitem.gameObject, "FriendDetailMoverNoBtn").GetComponent<UIButton>();
            NoBtn.transform.localPosition = new Vector3(280, 0, -10);
            NoBtn.scriptWithMethodToInvoke = this;
            NoBtn.methodToInvoke = "FriendDetailDealNoApply";
            NoBtn.Data = applyLog.RelatedUserID;
            NoBtn.Text = CatsGameDefines.RefuseBtn_Show_Text;
        }

        // The level button opens the requester's role info through ViewRoleInfoClick, with the
        // user ID as Data.
        UIButton playerbtn = HelperTool.FindChildGameObject(applyitem.gameObject, "FriendAdderLevel").GetComponent<UIButton>();
        playerbtn.scriptWithMethodToInvoke = this;
        playerbtn.methodToInvoke = "ViewRoleInfoClick";
        playerbtn.Data = applyLog.RelatedUserID;
        playerbtn.name = "AddFriendsDetail Window";

        SimpleSprite friend_photo_sprite = HelperTool.FindChildGameObject(applyitem.gameObject, "FriendDetailMover_PlayerImage").GetComponent<SimpleSprite>();

        List<SimpleSprite> frd_photo_spr_list = new List<SimpleSprite>();
        frd_photo_spr_list.Add(friend_photo_sprite);
        // The photo is requested at 92 by 92 into a one-item sprite list, under
        // friend_photo_apply_id, using the icon and gender from the log.
        LoadPhotoManager.instance.ApplyPhoto(friend_photo_apply_id, applyLog.RelatedIcon, frd_photo_spr_list, 92, 92,applyLog.RelatedGender);

        return applyitem;
    }


    /// <summary>
    /// Shows the offline friend-request notice with a transition when ishave is true. Hiding it
    /// turns a non-zero HasOffLineFriendApply into -1 and leaves 0 unchanged.
    /// </summary>
    public void HasOffLineFriendApplyNote(bool ishave)
    {
        if (ishave)
        {
            HasFriendApply_Window.gameObject.SetActive(true);
            HasFriendApply_Window.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        }
        else
        {
            HasFriendApply_Window.gameObject.SetActive(false);
            if (GameData.instance.HasOffLineFriendApply != 0)
                GameData.instance.HasOffLineFriendApply = -1;
        }
    }

    #region //R3.40  弹狗互动界面

    /// <summary>
    /// Returns true when id equals the last dog interacted with, which blocks the repeat. Otherwise
    /// it records id and restarts the timer that clears it. A repeat does not restart the timer, so
    /// the wait counts from when that dog was first picked. last_dog_id 0 stands for no dog.
    /// </summary>
    bool Is_Inter_Same_Dog(int id)
    {
        if (last_dog_id == id)
        {
            return true;
        }

        // StopCoroutine by name stops a timer that was started by name, so only one clearing timer
        // runs; switching to another dog restarts the full wait.
        StopCoroutine("SameDogInteractLimited");
        StartCoroutine("SameDogInteractLimited");

        last_dog_id = id;
        return false;
    }
    IEnumerator SameDogInteractLimited()
    {
        yield return new WaitForSeconds(CatsGameDefines.SameDogInteractTime);
        last_dog_id = 0;
    }

  
    public void ShowFriendDogInterUI(GameObject dog)
    {        
        // Blocks a second interaction with the same dog until SameDogInteractTime has passed since
        // it was picked.
        if (Is_Inter_Same_Dog(dog.GetComponentInChildren<AllPetManager>().dog_id))
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.DontInterSameDog);
            return;
        }
        
        UIButton lv1Interfirst = null;
        UIButton lv1Intersecond = null;
        UIButton lv1Interthird = null;
        UIButton lv1Interfourth = null;
        UIButton lv1lnterfifth = null;
        GameObject tmpInterObj = null;
        UIButton lvlInterSix = null;
        
        // While the panel is up, the other windows are hidden, the door flag is cleared and dog
        // calling is set to UnStart. HideFriendProgress and NormalHideFriendProgress set these
        // back.
        CheckUIFocus();
        ShowHideAllWindow(false);

        ChangeOpenTheDoorFlag(false);

        PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;

        CameraModeWindow.uiPanelBase.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        mIsCanFriednInteract = false;
        mIsShowInterUI = true;
        // A previously selected dog goes back to PET_AI before the new one replaces it.
        if (mSelectedFriendDog != null)
            (mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)) as AllPetManager).ChangePetState(AllPetManager._PET_STATE.PET_AI);
        mSelectedFriendDog = dog;

        // The panel is found by name, parented to the EZGUI camera and placed in view.
        // HideFriendDogInterUI only moves it away, so this Find locates it again on the next
        // opening.
        mFriendDogInteractUI = GameObject.Find("FriendDogInter");
        mFriendDogInteractUI.transform.parent = GameObject.Find("EZGUI_Camera").transform;
        mFriendDogInteractUI.transform.localPosition = new Vector3(-4, -92, 400);

        lv1Interfirst = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI, "Lvl1InteractBt").GetComponent("UIButton");
        lv1Intersecond = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI, "Lvl2InteractBt").GetComponent("UIButton");
        UIButton lv2Dark = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI, "Lvl2Dark").GetComponent("UIButton");

        lv1Interthird = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI, "Lvl3InteractBt").GetComponent("UIButton");
        UIButton lv3Dark = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI, "Lvl3Dark").GetComponent("UIButton");
        lv1Interfourth = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI, "Lvl4InteractBt").GetComponent("UIButton");
        UIButton lv4Dark = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI, "Lvl4Dark").GetComponent("UIButton");

       

        UIButton lv5Dark = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI, "Lvl5Dark").GetComponent("UIButton");
        lv1lnterfifth = (UIButton)HelperTool.FindChildGameObject(mFriendDogInteractUI, "Lvl5InteractBt").GetComponent("UIButton");

        // Buttons 1 to 4 go to the relation actions and button 5 to the proposal. Button 5 is
        // reset to full scale because an earlier opening may have hidden it with scale 0.
        lv1Interfirst.scriptWithMethodToInvoke = this;
        lv1Interfirst.methodToInvoke = "DoInteractActionOne";

        lv1Intersecond.scriptWithMethodToInvoke = this;
        lv1Intersecond.methodToInvoke = "DoInteractActionTwo";

        lv1Interthird.scriptWithMethodToInvoke = this;
        lv1Interthird.methodToInvoke = "DoInteractActionThree";

        lv1Interfourth.scriptWithMethodToInvoke = this;
        lv1Interfourth.methodToInvoke = "DoInteractActionFour";

        lv1lnterfifth.scriptWithMethodToInvoke = this;
        lv1lnterfifth.methodToInvoke = "DoInteractPropose";

        lv1lnterfifth.transform.localScale = new Vector3(1, 1, 1);

        Destroy(tmpInterObj);
        tmpInterObj = null;

        // The relation display holds the progress bar and four level markers; it is moved into
        // view here and back out by the hide methods.
        mRelationShipDisplay = GameObject.Find("RelationshipDisplay");
        mRelationProgress = (UIProgressBar)mRelationShipDisplay.GetComponent("UIProgressBar");

        lvlInterSix = (UIButton)HelperTool.FindChildGameObject(mRelationShipDisplay, "Lvl1InteractBt").GetComponent("UIButton");
        UIButton lvlInterSeven = (UIButton)HelperTool.FindChildGameObject(mRelationShipDisplay, "Lvl2InteractBt").GetComponent("UIButton");
        UIButton lvlInterEigtht = (UIButton)HelperTool.FindChildGameObject(mRelationShipDisplay, "Lvl3InteractBt").GetComponent("UIButton");
        UIButton lvlInterNight = (UIButton)HelperTool.FindChildGameObject(mRelationShipDisplay, "Lvl4InteractBt").GetComponent("UIButton");

        mRelationShipDisplay.transform.position = new Vector3(10060, 9809, 10500);


        int tmpUserId = GameData.instance.VisitUserRoleInfo.UserID;

        // A visited user who is not in FriendList gets relation 0, which falls in the lowest tier.
        int selectRelation = 0; 
        if (GameData.instance.FriendList.ContainsKey(tmpUserId))
        {
            PtCntUserFriendInfo friendInfo = GameData.instance.FriendList[tmpUserId];
            selectRelation = friendInfo.RelationShip;
        }

        int tmpUserDogId = mSelectedFriendDog.GetComponentInChildren<AllPetManager>().dog_id;
        int tmpCurDogId = newGameMain.instance.selectDogManager.dog_id;

        // Goods ID 99006 anywhere in the bag counts for the proposal check below.
        bool isHaveMakeDogItem = false;
        foreach (PtCntUserGoodsInfo goodItem in GameData.instance.RoleInfo.GoodsBag)
        {
            if (goodItem.GoodsID == 99006)
            {
                isHaveMakeDogItem = true;
            }
        }

        // curMainDogInfo becomes the player's currently selected dog, and curSelectDogInfo the
        // clicked dog from the visited user's list. The action handlers read both fields later.
        foreach (PtCntUserDogInfo mainDogInfo in GameData.instance.RoleInfo.DogList)
        {
            if (mainDogInfo.UserDogID == newGameMain.instance.selectDogManager.dog_id)
            {
                curMainDogInfo = mainDogInfo;
            }
        }

        foreach (PtCntUserDogInfo dogInfo in GameData.instance.VisitUserRoleInfo.DogList)
        {
            if (dogInfo.UserDogID == tmpUserDogId)
            {
                curSelectDogUserID = GameData.instance.VisitUserRoleInfo.UserID;
                curSelectDogInfo = dogInfo;
            }
        }

        // When the clicked dog is the main dog's mate from this same user, the propose button is
        // hidden with scale 0. A breed or care button may take its spot instead.
        if (curMainDogInfo.MateUserDogID == curSelectDogInfo.UserDogID && curMainDogInfo.MateUserID == GameData.instance.VisitUserRoleInfo.UserID)
        {
            lv1lnterfifth.transform.localScale = new Vector3(0, 0, 0);
            //配偶求求生孩子
            if (curMainDogInfo.MarryState == (byte)EnumMarryState.EMS_HasMarried)
            {
                // The breed button is a new object under the propose button's parent. It is named
                // so the hide methods can find and destroy it, and it calls DoInteractMakeDog.
                tmpInterObj = (HelperTool.NewGameObject("UI/Button/BreedInteractBt"));
                tmpInterObj.name = "BreedInteractBtName";
                tmpInterObj.transform.parent = lv1lnterfifth.transform.parent;
                tmpInterObj.transform.localPosition = lv1lnterfifth.transform.localPosition;
                UIButton proposeSixth = tmpInterObj.GetComponent<UIButton>();
                proposeSixth.scriptWithMethodToInvoke = this;
                proposeSixth.methodToInvoke = "DoInteractMakeDog";
                tmpInterObj.GetComponentInChildren<SpriteText>().text = CatsGameDefines.PROPOSE_MAKE_DOG;
            }

            //配偶求生娃
            if (curMainDogInfo.MarryState == 3 && curMainDogInfo.MateUserDogID == curSelectDogInfo.UserDogID)
            {
                // In marriage state 3, any breed button made just above is destroyed at once, so
                // only the care button, which calls DoInteractTakeCare, remains.
                DestroyImmediate(tmpInterObj);
                tmpInterObj = (HelperTool.NewGameObject("UI/Button/CareInteractBt"));
                tmpInterObj.name = "CareInteractBtName";
                tmpInterObj.transform.parent = lv1lnterfifth.transform.parent;
                tmpInterObj.transform.localPosition = lv1lnterfifth.transform.localPosition;
                UIButton takeCare = tmpInterObj.GetComponent<UIButton>();
                takeCare.scriptWithMethodToInvoke = this;
                takeCare.methodToInvoke = "DoInteractTakeCare";
                tmpInterObj.GetComponentInChildren<SpriteText>().text = CatsGameDefines.PROPOSE_TAKE_CARE;

            }
        }
        //不是配偶关系也不是幼儿
        else
        {
            // Extra buttons left from an earlier opening are removed by name, because tmpInterObj
            // does not outlive a call.
            Destroy(GameObject.Find("BreedInteractBtName"));
            Destroy(GameObject.Find("CareInteractBtName"));
            //没有配偶也还没怀孕
            Destroy(GameObject.Find("FetationInteract"));
            if (curMainDogInfo.MarryState == 0)
            {
                lv1lnterfifth.transform.localScale = new Vector3(1, 1, 1);
                if (tmpInterObj != null)
                {
                    Destroy(tmpInterObj);
                    tmpInterObj = null;
                }
            }
        }

        // The dark cover over the proposal shows when the two dogs share a gender, either dog's
        // MarryState is non-zero, the relation is negative, or goods 99006 is missing. Example: a
        // male and a female both at state 0, relation 15 and the item in the bag leave the cover
        // hidden.
        if ((curMainDogInfo.Gender == curSelectDogInfo.Gender) || curMainDogInfo.MarryState != 0 || curSelectDogInfo.MarryState != 0 || selectRelation < 0 || !isHaveMakeDogItem)
        {
            lv5Dark.Hide(false);
        }
        else
        {
            lv5Dark.Hide(true);
        }


        // Tiers start at 10, 40 and 80. Each tier shows one level marker and maps the relation
        // within the tier onto the bar. At 90: (90 - 80) * 0.05 = 0.5; at 60: (60 - 40) * 0.025 =
        // 0.5; at 25: (25 - 10) * 0.03 = 0.45.
        if (selectRelation >= 80)
        {
            lvlInterSix.Hide(true);
            lvlInterSeven.Hide(true);
            lvlInterEigtht.Hide(true);
            lvlInterNight.Hide(false);
            mRelationProgress.Value = (selectRelation - 80) * 0.05f;


            // At 80 and above, the dark covers on buttons 2 to 4 are all hidden; each lower tier
            // leaves one more button covered.
            lv2Dark.Hide(true);
            lv3Dark.Hide(true);
            lv4Dark.Hide(true);
        }
        else if (selectRelation >= 40)
        {
            lvlInterSix.Hide(true);
            lvlInterSeven.Hide(true);
            lvlInterEigtht.Hide(false);
            lvlInterNight.Hide(true);
            mRelationProgress.Value = (selectRelation - 40) * 0.025f;


            lv2Dark.Hide(true);
            lv3Dark.Hide(true);
            lv4Dark.Hide(false);
        }
        else if (selectRelation >= 10)
        {
            lvlInterSix.Hide(true);
            lvlInterSeven.Hide(false);
            lvlInterEigtht.Hide(true);
            lvlInterNight.Hide(true);
            // This tier's factor reaches only 0.87 at its top value of 39.
            mRelationProgress.Value = (selectRelation - 10) * 0.03f;


            lv2Dark.Hide(true);
            lv3Dark.Hide(false);
            lv4Dark.Hide(false);
        }
        else
        {
            lvlInterSix.Hide(false);
            lvlInterSeven.Hide(true);
            lvlInterEigtht.Hide(true);
            lvlInterNight.Hide(true);
            // Below 10 the bar is relation times 0.1, so 9 gives 0.9 and a negative relation gives
            // a negative value.
            mRelationProgress.Value = (selectRelation) * 0.1f;


            lv2Dark.Hide(false);
            lv3Dark.Hide(false);
            lv4Dark.Hide(false);
        }

        // The clicked dog waits in the friend-interact idle state, and its manager is kept in
        // mSelectedFriendDogManager. The player's dog goes to friend idle.
        AllPetManager petManager = mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)) as AllPetManager;
        petManager.ChangePetState(AllPetManager._PET_STATE.PET_FRIEDN_INTERACT_IDLE);
        mSelectedFriendDogManager = petManager;

        newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_FRIEDN_IDLE);
    }

    /// <summary>
    /// Ends the interaction. Both dogs go back to PET_AI with mIsInFriendInteract cleared, and the
    /// selection is dropped. The other windows and the door flag come back, dog calling restarts,
    /// and the relation display moves out of view.
    /// </summary>
    public void HideFriendProgress()
    {
        if (mSelectedFriendDog != null)
        {
            AllPetManager petManager = mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)) as AllPetManager;
            petManager.mIsInFriendInteract = false;
            petManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
        }

        newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
        newGameMain.instance.selectDogManager.mIsInFriendInteract = false;

        mSelectedFriendDog = null;
        ShowHideAllWindow(true);

        ChangeOpenTheDoorFlag(true);

        PracticeManager.instance.Call_Dog_State = CallDogState.Start;

        if (mRelationShipDisplay != null)
        {
            mRelationShipDisplay.transform.position = new Vector3(10060, 1000, 1000);
        }

        if (PracticeManager.instance != null)
        {
            PracticeManager.instance.Call_Dog_State = CallDogState.Start;
        }
    }

    /// <summary>
    /// Restores the screen like HideFriendProgress and also clears the common return button. It
    /// leaves both dogs' pet states and flags untouched. DoInteractMakeDog uses it when breeding is
    /// refused.
    /// </summary>
    public void NormalHideFriendProgress()
    {
        mSelectedFriendDog = null;
        ShowHideAllWindow(true);

        ChangeOpenTheDoorFlag(true);

        PracticeManager.instance.Call_Dog_State = CallDogState.Start;

        Clear_CommonReturn();

        if (mRelationShipDisplay != null)
        {
            mRelationShipDisplay.transform.position = new Vector3(10060, 1000, 1000);
        }

        if (PracticeManager.instance != null)
        {
            PracticeManager.instance.Call_Dog_State = CallDogState.Start;
        }
    }

    /// <summary>
    /// Destroys the breed, care and fetation buttons by name and moves the panel out of view.
    /// Clearing mFriendDogInteractUI makes later calls skip the move until ShowFriendDogInterUI
    /// finds the panel again.
    /// </summary>
    public void HideFriendDogInterUI()
    {
        Destroy(GameObject.Find("BreedInteractBtName"));
        Destroy(GameObject.Find("CareInteractBtName"));
        Destroy(GameObject.Find("FetationInteract"));
        mIsShowInterUI = false;
        if (mFriendDogInteractUI != null)
        {
            mFriendDogInteractUI.transform.position = new Vector3(1000, 1000, 1000);
            mFriendDogInteractUI = null;
        }
    }

    /// <summary>
    /// Asks the server for a contest with the visited user. When the current dog has 1 bone or
    /// fewer and another of the player's dogs has more, a two-button note appears first and the
    /// request is sent on confirm. In every other case the request is sent at once.
    /// </summary>
    public void AskContest(UIButton btn)
    {
        PtCntUserDogInfo curDogInfo = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);

        if (curDogInfo.Bones <= 1)
        {
            foreach (newGameMain.SceneDogs dog in newGameMain.instance.mydogslist)
            {
                PtCntUserDogInfo otherDogInfo = GameData.instance.GetCntDogInfoByDogID(dog.dog_ID);
                if (otherDogInfo.Bones > 1)
                {
                    UINoteWindow noteWindow = new UINoteWindow();
                    noteWindow.note1 = CatsGameDefines.EnergyNotEnoughWhenContest;

                    noteWindow.UINoteWindowComFirmDele = delegate()
                    {
                        NetPremier.instance.AskPremier(GameData.instance.VisitUserRoleInfo.UserID);
                    };
                    noteWindow.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
                    UINoteWindow.instance.AddOneShowToNoteList(noteWindow);
                    return;
                }
            }
        }
        NetPremier.instance.AskPremier(GameData.instance.VisitUserRoleInfo.UserID);

    }

    /// <summary>
    /// Sets contest type 1, starts the loading screen, then switches to the contest scene.
    /// </summary>
    public void TakePartInConterst()
    {
        GameData.instance.DogContestType = 1;
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMECONTEST);
    }

    /// <summary>
    /// The pet states and panel are reset first. The proposal is then sent with the player's dog,
    /// the visited user and the dog chosen in ShowFriendDogInterUI.
    /// </summary>
    public void DoInteractPropose(UIButton btn)
    {
        HideFriendProgress();
        HideFriendDogInterUI();
        NetControl.instance.netbase.DogMakeProposal(newGameMain.instance.selectDogManager.dog_id, GameData.instance.VisitUserRoleInfo.UserID, curSelectDogInfo.UserDogID);
    }

    public bool UsedDiamondCompulation
    {
        get { return isUsedDiamond; }
    }

    /// <summary>
    /// Counts the player's dogs in MarryState 3; reaching UINursery.MAXCOUNT blocks breeding.
    /// Otherwise the main dog may breed if its last copulation was on an earlier day or it still
    /// has tries left today. With no tries left, CompulationUseCash runs instead.
    /// </summary>
    public void DoInteractMakeDog(UIButton button)
    {
        bool isCanMakeBaby = true;
        int curBabyCount = 0;
        foreach (PtCntUserDogInfo mainDogInfo in GameData.instance.RoleInfo.DogList)
        {
            if (mainDogInfo.MarryState == 3)
            {
                curBabyCount++;
            }
            if (curBabyCount >= UINursery.MAXCOUNT)
            {
                isCanMakeBaby = false;
                break;
            }
        }

        if (curMainDogInfo.MarryState != 3 && isCanMakeBaby)
        {
            // DateTime.Parse throws on text it cannot read, so both copulation times must parse
            // for this branch to continue.
            DateTime mainLastCopulationTime = DateTime.Parse(curMainDogInfo.LastCopulationTime);
            DateTime extLastCopulationTime = DateTime.Parse(curSelectDogInfo.LastCopulationTime);

            // Example: a last copulation yesterday passes even with 0 tries left, while one today
            // with C_TodayLeftCopulationNum 0 goes to CompulationUseCash.
            if (GameTimeManager.instance.Local_Time.Date != mainLastCopulationTime.Date || curMainDogInfo.C_TodayLeftCopulationNum > 0)
            {
                RunMakeDogState();
            }
            else
            {
                CompulationUseCash();
            }
        }
        else
        {
            // Both refusal messages can appear together when both conditions hold.
            NormalHideFriendProgress();
            if (!isCanMakeBaby)
                ExceptionWindowShow(CatsGameDefines.HAS_OTHER_DOG_BABYHOUSE, true);
            if (curMainDogInfo.MarryState == 3)
                ExceptionWindowShow(CatsGameDefines.NOT_IN_MAKE_DOG_STATE, true);
        }
        // The panel is hidden on every path.
        HideFriendDogInterUI();
    }

    /// <summary>
    /// Starts the breeding animation. It keeps the target dog ID for DogCopulation and sums both
    /// dogs' base charm into TotalCharm for the failure message. It links each dog's manager to the
    /// other and gives the player's dog a random action from group 10, with the matching action for
    /// the friend dog. Finally it clears the leave and can-interact flags on both dogs.
    /// </summary>
    void RunMakeDogState()
    {
        mMakeDogTarget = curSelectDogInfo.UserDogID;
        TotalCharm = curSelectDogInfo.C_BaseCharm + curMainDogInfo.C_BaseCharm;

        AllPetManager petManager = mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)) as AllPetManager;
        petManager.mFriendTargDog = newGameMain.instance.selectPetModel;
        petManager.mFriendTargDogManager = newGameMain.instance.selectDogManager;

        newGameMain.instance.selectDogManager.mFriendTargDog = petManager.gameObject;
        newGameMain.instance.selectDogManager.mFriendTargDogManager = petManager;

        string actName = FriendDogActionConfig.GetRandomAction(10);
        newGameMain.instance.selectDogManager.mFriendInteractName = actName;
        petManager.mFriendInteractName = FriendDogActionConfig.GetRelativeAction(actName);

        petManager.ChangeXXOOState();
        newGameMain.instance.selectDogManager.ChangeXXOOState();

        petManager.mIsLeaveFriendInteract = false;
        newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = false;

        petManager.mCanFriendInter = false;
        newGameMain.instance.selectDogManager.mCanFriendInter = false;

        newGameMain.instance.selectDogManager.mIsInFriendInteract = true;
    }

    public void DogCopulationToServer()
    {
        // The diamond flag is frozen into a byte before the request is queued, so the request
        // sends the value at queue time; the flag is cleared for the next breeding.
        usedDiamond = UsedDiamondCompulation ? (byte)1 : (byte)0;
        isUsedDiamond = false;
        MyRequestChecker.AddOneRequest(DogCopulation);
    }

    /// <summary>
    /// Runs under MyRequestChecker. It sends the copulation request with the target from
    /// RunMakeDogState and the frozen diamond byte, yields false, then reads the reply left in
    /// data. A result of 1 puts both dogs in the pregnant state. Any other result shows the failure
    /// text, with data.Num_1 replacing X in NotePregnentTime. A failed or empty reply shows
    /// nothing.
    /// </summary>
    IEnumerable<bool> DogCopulation(MyRequestChecker data)
    {
        NetControl.instance.netbase.DogCopulation(newGameMain.instance.selectDogManager.dog_id, GameData.instance.VisitUserRoleInfo.UserID, mMakeDogTarget, 0, usedDiamond);
        yield return false;

        if (data.IsSucess && data.ReData != null)
        {
            byte fetationresult = (byte)data.ReData;

            if (fetationresult == 1)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.COMPULATION_SUCCESS);
                foreach (PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
                {
                    if (newGameMain.instance.selectDogManager.dog_id == dog.UserDogID)
                    {
                        newGameMain.instance.selectDogManager.CreatePregnantState(dog.Gender);

                        foreach (newGameMain.SceneDogs curdog in newGameMain.instance.dogList)
                        {
                            if (curdog.dog_ID == mMakeDogTarget && curdog.user_ID == GameData.instance.VisitUserRoleInfo.UserID)
                            {
                                // The partner's pregnant state gets 1 when the player's dog is
                                // female and 2 otherwise.
                                curdog.petModel.GetComponent<AllPetManager>().CreatePregnantState((dog.Gender == (byte)EnumDogSex.EDS_Female ? 1 : 2));
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            else
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.COMPULATION_FAIL + CatsGameDefines.NotePregnentTime.Replace("X", data.Num_1.ToString()) + DogsShowInfo.GetDogMaxFetationlosstimes(TotalCharm));
            }
        }
        yield return true;
    }

    /// <summary>
    /// The care item, goods 2001, goes to the visited dog when it is female and otherwise to the
    /// player's own dog, each under its owner's user ID. When the clicked dog's FetationHealth is
    /// 100 or more, nothing is sent and a full-nutrition message is shown.
    /// </summary>
    public void DoInteractTakeCare(UIButton button)
    {
        HideFriendProgress();
        HideFriendDogInterUI();

        bool haveTakeCareTool = false;
        // The loop stops at the first tool, so one press uses one tool however many 2001 stacks
        // the bag holds.
        foreach (PtCntUserGoodsInfo goodInfo in GameData.instance.RoleInfo.GoodsBag)
        {
            if (goodInfo.GoodsID == 2001)
            {
                haveTakeCareTool = true;

                if (curSelectDogInfo.FetationHealth >= 100)
                {
                    ExceptionWindowShow(CatsGameDefines.Nutrition_Full, true);
                }
                else
                if (curSelectDogInfo.Gender == (byte)EnumDogSex.EDS_Female)
                {
                    NetControl.instance.netbase.UseDogUpgradeGoods(GameData.instance.VisitUserRoleInfo.UserID, curSelectDogInfo.UserDogID, goodInfo.GoodsID, goodInfo.UniqueID);
                }
                else
                {
                    NetControl.instance.netbase.UseDogUpgradeGoods(GameData.instance.RoleInfo.UserID, curMainDogInfo.UserDogID, goodInfo.GoodsID, goodInfo.UniqueID);
                }
                break;
            }
        }

        // With no goods 2001 in the bag, the player is told a care tool is needed.
        if (!haveTakeCareTool)
        {
            ExceptionWindowShow(CatsGameDefines.PROPOSE_TAKECARETOOL, true);
        }
    }

    #region //与狗狗互动相关

    /// <summary>
    /// Shared by the four relation buttons, and it hides the panel first on every path. With fewer
    /// than 1 bone, the interaction ends and FurniInterUseCash runs instead. If the relation
    /// reaches the level's threshold, both dogs are linked and play a random action from actID's
    /// group, with a return button wired to BreakInteract. Below the threshold, the message for
    /// that level is shown.
    /// </summary>
    void RelationActionCall(RELATION_STATE relation, RELATION_ACTION_STATE actID)
    {
        HideFriendDogInterUI();

        float bones = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Bones;

        if (bones < 1)
        {
            HideFriendProgress();
            FurniInterUseCash();
            return;
        }


        // With no selected dog, nothing more happens after the panel is hidden.
        if (mSelectedFriendDog != null)
        {
            AllPetManager petManager = mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)) as AllPetManager;

            int tmpUserId = GameData.instance.VisitUserRoleInfo.UserID;

            // A visited user who is not in FriendList counts as relation 0, as when the buttons open.
            if ((GameData.instance.FriendList.ContainsKey(tmpUserId) ? GameData.instance.FriendList[tmpUserId].RelationShip : 0) >= (int)relation)
            {
                CommonReturnBtnShow(BreakInteract);
                petManager.mFriendTargDog = newGameMain.instance.selectPetModel;
                petManager.mFriendTargDogManager = newGameMain.instance.selectDogManager;

                newGameMain.instance.selectDogManager.mFriendTargDog = petManager.gameObject;
                newGameMain.instance.selectDogManager.mFriendTargDogManager = petManager;

                string actName = FriendDogActionConfig.GetRandomAction((int)actID);
                newGameMain.instance.selectDogManager.mFriendInteractName = actName;
                petManager.mFriendInteractName = FriendDogActionConfig.GetRelativeAction(actName);

                petManager.ChangeNomalInteract();
                newGameMain.instance.selectDogManager.ChangeNomalInteract();

                petManager.mIsLeaveFriendInteract = false;
                newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = false;

                petManager.mCanFriendInter = false;
                newGameMain.instance.selectDogManager.mCanFriendInter = false;

                newGameMain.instance.selectDogManager.mIsInFriendInteract = true;
            }
            else
            {
                HideFriendProgress();
                switch (relation)
                {
                    case RELATION_STATE.ONE:
                        ExceptionWindowShow(CatsGameDefines.NeedAchieveStrangerLevel, true);
                        break;
                    case RELATION_STATE.TWO:
                        ExceptionWindowShow(CatsGameDefines.NeedAchieveFamilarLevel, true);
                        break;
                    case RELATION_STATE.THREE:
                        ExceptionWindowShow(CatsGameDefines.NeedAchieveFriendlyLevel, true);
                        break;
                    case RELATION_STATE.FOUR:
                        ExceptionWindowShow(CatsGameDefines.NeedAchieveCloseLevel, true);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Each of buttons 1 to 4 passes the same level for both the relation threshold and the action
    /// group.
    /// </summary>
    public void DoInteractActionOne(UIButton btn)
    {
        RelationActionCall(RELATION_STATE.ONE, RELATION_ACTION_STATE.ONE);
    }

    public void DoInteractActionTwo(UIButton btn)
    {
        RelationActionCall(RELATION_STATE.TWO, RELATION_ACTION_STATE.TWO);
    }

    public void DoInteractActionThree(UIButton btn)
    {
        RelationActionCall(RELATION_STATE.THREE, RELATION_ACTION_STATE.THREE);
    }

    public void DoInteractActionFour(UIButton btn)
    {
        RelationActionCall(RELATION_STATE.FOUR, RELATION_ACTION_STATE.FOUR);
    }

    /// <summary>
    /// Stops a running action. Both dogs go back to PET_AI and their leave and can-interact flags
    /// are set. HideFriendProgress then restores the screen. The flags must be set before that
    /// call, because it clears mSelectedFriendDog.
    /// </summary>
    public void BreakInteract()
    {
        if (mSelectedFriendDog != null)
        {
            AllPetManager petManager = mSelectedFriendDog.GetComponentInChildren(typeof(AllPetManager)) as AllPetManager;
            petManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
            newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);

            petManager.mIsLeaveFriendInteract = true;
            newGameMain.instance.selectDogManager.mIsLeaveFriendInteract = true;

            petManager.mCanFriendInter = true;
            newGameMain.instance.selectDogManager.mCanFriendInter = true;

            newGameMain.instance.selectDogManager.mIsInFriendInteract = false;

            HideFriendProgress();
        }
    }

    #endregion//

    #endregion //
}
