/*
 * Handles the server's replies and notifications for pet proposals, marriage, divorce, mating,
 * pregnancy, births, the nursery, and pet-soul and baby exchanges, by implementing the protocol's
 * receive interface on a singleton. Each handler does some of three things: it shows a message
 * through UIHouse or MyExceptionManager, it updates cached pet records in GameData, or it settles
 * a pending request through MyRequestChecker.OnAnswer. GameData holds the player's RoleInfo and
 * the visited user's VisitUserRoleInfo. A pet record is read from its list entry, changed, and
 * written back to the same index. UIHouse's selected-pet copies are then replaced so the house
 * view shows the new values.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using protocol;
using UnityEngine;

public class NetMarry : protocol.MarryProto.ClientRequest.IReceiveRequest
{
    /// <summary>
    /// Created on the first read of instance and kept for the process lifetime; the class holds no
    /// other fields, so every handler works through the static managers it reaches.
    /// </summary>
    private static NetMarry sInstance = null;
    public static NetMarry instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetMarry();
            }

            return sInstance;
        }
    }

    /// <summary>
    /// 主动方收到的申请失败
    /// </summary>
    public void On_LS2C_DogMakeProposalFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int sessionID)
    {
        // The raw error value goes to the log, while the player sees the text that
        // ServerLanguageInfoConfig.ParseInfo makes from it.
        Debuger.Log("On_LS2C_DogMakeProposalFail" + errinfo.Value);
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }

    /// <summary>
    /// 主动方收到的申请成功
    /// </summary>
    public void On_LS2C_DogMakeProposalOK(int myuserdogid, int targetuserid, int targetuserdogid, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(CatsGameDefines.PROPOSE_REQUEST_SUCCESS, true);
        }
    }

    /// <summary>
    /// 被动方收到的回复失败
    /// </summary>
    public void On_LS2C_AuditMakeProposalFail(PtKeyValueInfo errinfo, int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }
    }

    /// <summary>
    /// 被动方收到的回复成功
    /// </summary>
    public  void On_LS2C_AuditMakeProposalOK(int myuserdogid, int applyuserid, int applyuserdogid, byte auditresult, int sessionID)
    {
        // Matches are collected here and written back in a second loop, because changing
        // message_list while its Keys are being enumerated would break the enumeration.
        Dictionary<int, PtCntUserGameLogInfo> mmessage_list = new Dictionary<int, PtCntUserGameLogInfo>();
        foreach (int key in ClientMessageManager.instance.mate_message.message_list.Keys)
        {
            PtCntUserGameLogInfo xlogInfo = ClientMessageManager.instance.mate_message.message_list[key];
            // An entry matches only if it is a proposal log from applyuserid that is still
            // unanswered (FriendAudited 0), and its CommentMsg joins the receiver's dog id and the
            // applicant's dog id with a bar. For example, myuserdogid 12 and applyuserdogid 34
            // must give exactly "12|34".
            if ((xlogInfo.LogContext == EnumGameLogContext.EGLC_MakeProposal && xlogInfo.RelatedUserID == applyuserid)
                && xlogInfo.CommentMsg == myuserdogid.ToString() + "|" + applyuserdogid.ToString() && xlogInfo.FriendAudited == 0)
            {
                // After this, the entry no longer matches a later reply unless auditresult itself
                // is 0.
                xlogInfo.FriendAudited = auditresult;
                mmessage_list.Add(key, xlogInfo);
            }
        }

        foreach(int key in mmessage_list.Keys)
        {
            // Removing and re-adding under the same key stores the changed xlogInfo back in the
            // shared list; an Add without the Remove would throw for the existing key.
            ClientMessageManager.instance.mate_message.message_list.Remove(key);
            ClientMessageManager.instance.mate_message.message_list.Add(key, mmessage_list[key]);
        }    
    }

    /// <summary>
    /// 被动方自己的宠物结婚后会收到这个通知
    /// </summary>
    public void On_LS2C_NotifyDogMarried(int myuserdogid, int mateuserid, PtCntUserDogInfo mateuserdog, byte marriedfor, int sessionID)
    {
        // The pet-record updates need both singletons, while the success message below only needs
        // UIHouse, so the message can show even when the records are not touched.
        if (UIHouse.instance != null && GameData.instance != null)
        {
            if (GameData.instance.RoleInfo.DogList != null)
            {
                for (int i = 0; i < GameData.instance.RoleInfo.DogList.Count; i++)
                {
                    PtCntUserDogInfo dogInfo = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
                    if (dogInfo.UserDogID == myuserdogid)
                    {
                        // The incoming mate owner id is stored on the local pet, and the
                        // visited-house check below uses it.
                        dogInfo.MateUserID = mateuserid;
                        // Resetting to a far-past date makes the copulation handlers see a
                        // different day on the next mating, so they restart the daily count from
                        // copulationTimesDayLimit.
                        dogInfo.LastCopulationTime = "1900-01-01 00:00:00";
                        // Written back by index so the stored list entry holds the new mate and
                        // the new time.
                        GameData.instance.RoleInfo.DogList[i] = dogInfo;

                        // The selection is matched on both the dog id and its owner, so that a
                        // selected pet of a visited user with the same dog id is left unchanged.
                        if (UIHouse.instance.curSelectDogInfo.UserDogID == myuserdogid
                            && UIHouse.instance.curSelectDogUserID == GameData.instance.RoleInfo.UserID)
                        {
                            UIHouse.instance.curSelectDogInfo = dogInfo;
                        }
                        // The main pet is matched on the dog id only.
                        if (UIHouse.instance.curMainDogInfo.UserDogID == myuserdogid)
                        {
                            UIHouse.instance.curMainDogInfo = dogInfo;
                        }
                        break;
                    }
                }
            }

            // The mate's record is only refreshed while the player is viewing the mate owner's
            // data; in every other case only the player's own pet changes.
            if (GameData.instance.VisitUserRoleInfo.DogList != null && GameData.instance.VisitUserRoleInfo.UserID == mateuserid)
            {
                for (int i = 0; i < GameData.instance.VisitUserRoleInfo.DogList.Count; i++)
                {
                    PtCntUserDogInfo dogInfo = (PtCntUserDogInfo)GameData.instance.VisitUserRoleInfo.DogList[i];
                    if (dogInfo.UserDogID == mateuserdog.UserDogID)
                    {
                        // Only the time is reset for the mate's pet; its MateUserID is not changed
                        // here.
                        dogInfo.LastCopulationTime = "1900-01-01 00:00:00";
                        GameData.instance.VisitUserRoleInfo.DogList[i] = dogInfo;

                        if (UIHouse.instance.curSelectDogInfo.UserDogID == mateuserdog.UserDogID
                            && UIHouse.instance.curSelectDogUserID == GameData.instance.VisitUserRoleInfo.UserID)
                        {
                            UIHouse.instance.curSelectDogInfo = dogInfo;
                        }
                        break;
                    }
                }
            }
        }
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(CatsGameDefines.PROPOSE_SUCCESS, true);
        }
    }

    /// <summary>
    /// 获取配偶简单信息失败
    /// </summary>
    public void On_LS2C_GetMateInfoFail(PtKeyValueInfo errinfo, int myuserdogid, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
        }

    }

    /// <summary>
    /// 获取宠物基本信息成功
    /// </summary>
    public void On_LS2C_GetMateInfoOK(int myuserdogid, PtCntUserDogInfo mateUserDog, int sessionID)
    {
        Debuger.Log("On_LS2C_GetMateInfoOK");
        // The mate's pet data becomes the answer to the pending request, so the caller that sent
        // the request gets it through MyRequestChecker.
        MyRequestChecker.OnAnswer(true, mateUserDog);
    }

    /// <summary>
    /// 获取他人宠物基本信息失败
    /// </summary>
    public void On_LS2C_GetOthersDogInfoFail(PtKeyValueInfo errinfo, int targetuserid, int targetuserdogid, string forwhat, int sessionID)
    {
        // Lookups tagged "GetFetationHealth" are background refreshes, so their failures show
        // nothing; any other tag shows the error.
        if (forwhat != "GetFetationHealth")
        {
            if (UIHouse.instance != null)
            {
                UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
            }
        }
    }

    /// <summary>
    /// 获取他人宠物基本信息成功
    /// </summary>
    public void On_LS2C_GetOthersDogInfoOK(int targetuserid, int targetuserdogid, string forwhat, PtCntUserDogInfo targetUserDog, int sessionID)
    {
        Debuger.Log("On_LS2C_GetOthersDogInfoOK");
        // A "GetFetationHealth" result only updates local data and does not answer
        // MyRequestChecker; every other tag hands the pet to the pending request instead.
        if (forwhat == "GetFetationHealth")
        {
            // The health value is copied only when the looked-up pet is a married female whose
            // mate belongs to the player. It goes to the player's own pet whose id equals her
            // MateUserDogID.
            if (targetUserDog.MarryState == (byte)EnumMarryState.EMS_HasMarried
                && targetUserDog.Gender == (byte)EnumDogSex.EDS_Female && targetUserDog.MateUserID == GameData.instance.RoleInfo.UserID)//如果是自己女朋友
            {
                if (GameData.instance.RoleInfo.DogList != null)
                {
                    for (int i = 0; i < GameData.instance.RoleInfo.DogList.Count; i++)
                    {
                        PtCntUserDogInfo tempdog = (PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[i];
                        if (tempdog.UserDogID == targetUserDog.MateUserDogID)
                        {
							tempdog.FetationHealth = targetUserDog.FetationHealth;
							GameData.instance.RoleInfo.DogList[i] = tempdog;
                            break;
                        }
                    }
                }

            }
        }
        else
        {
            MyRequestChecker.OnAnswer(true, targetUserDog);
        }
    }

    /// <summary>
    /// 请求离婚失败
    /// </summary>
    public void On_LS2C_DogBreakMarriageFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int sessionID)
    {
        Debuger.Log("On_LS2C_DogBreakMarriageFail: " + errinfo.Key + "||: " + errinfo.Value);

        // A failed divorce is shown through MyExceptionManager instead of UIHouse, so the message
        // does not depend on the house view.
        MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
    }

    /// <summary>
    /// 被动方自己的宠物离婚会收到这个通知
    /// </summary>
    public void On_LS2C_NotifyDogBreakMarriage(int myuserdogid, int mateuserid, string materolename, int mateuserdogid, string matedognickname, int sessionID)
    {
        // This notification only shows a message; no cached pet data is changed here.
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(CatsGameDefines.Divorce_OTHER_SUCCESS, true);
        }
    }

    /// <summary>
    /// 请求离婚成功
    /// </summary>
    public void On_LS2C_DogBreakMarriageOK(int myuserdogid, int targetuserid, int targetuserdogid, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ExceptionWindowShow(CatsGameDefines.Divorce_REQUEST_SUCCESS, true);
        }
    }

    /// <summary>
    /// 收到交配结果通知
    /// </summary>
    public void On_LS2C_NotifyDogCopulation(int myuserdogid, int mateuserid, string materolename, int mateuserdogid, string matedognickname, byte fetationresult, byte copulationTimesDayLimit, int sessionID)
    {
        Debuger.Log("On_LS2C_NotifyDogCopulation, myuserdogid : " + myuserdogid + ", mateuserid : " + mateuserid);
        if (UIHouse.instance != null)
        {
            // As in the married notice, the mate's daily mating count is only kept while the
            // player is viewing the mate owner's data.
            if (GameData.instance.VisitUserRoleInfo.DogList != null && GameData.instance.VisitUserRoleInfo.UserID == mateuserid)
            {
                for (int i = 0; i < GameData.instance.VisitUserRoleInfo.DogList.Count; i++)
                {
                    PtCntUserDogInfo dogInfo = (PtCntUserDogInfo)GameData.instance.VisitUserRoleInfo.DogList[i];
                    if (dogInfo.UserDogID == mateuserdogid)
                    {
                        // The daily count works like this. If the last mating was on another local
                        // date, the time is stamped now and the remaining count becomes the limit
                        // minus one; otherwise the count drops by one and stops at 0. With a limit
                        // of 3: a first mating today gives 2, and later ones give 1, then 0, then
                        // 0. A limit of 0 gives the int -1, which the byte cast turns into 255 in
                        // the default unchecked context.
                        if (DateTime.Parse(dogInfo.LastCopulationTime).Date != GameTimeManager.instance.Local_Time.Date)
                        {
                            dogInfo.LastCopulationTime = GameTimeManager.instance.Local_Time.ToString();
                            // The stamp is written with ToString and read back with
                            // DateTime.Parse, so both use the current culture's date format.
                            dogInfo.C_TodayLeftCopulationNum = (byte)(copulationTimesDayLimit - 1);
                        }
                        else
                        {
                            if (dogInfo.C_TodayLeftCopulationNum > 0)
                                dogInfo.C_TodayLeftCopulationNum -= 1;
                        }
                        GameData.instance.VisitUserRoleInfo.DogList[i] = dogInfo;

                        if (UIHouse.instance.curSelectDogInfo.UserDogID == mateuserdogid
                            && UIHouse.instance.curSelectDogUserID == GameData.instance.VisitUserRoleInfo.UserID)
                        {
                            UIHouse.instance.curSelectDogInfo = dogInfo;
                        }
                        break;
                    }
                }
            }

            // The value 2 is kept if none of the player's pets has myuserdogid; it is then passed
            // to CreatePregnantState unchanged.
            int selectDogGenders = 2;

            foreach (PtCntUserDogInfo dogInfo in GameData.instance.RoleInfo.DogList)
            {
                if (dogInfo.UserDogID == myuserdogid)
                {
                    selectDogGenders = dogInfo.Gender;
                    break;
                }
            }

            // A fetationresult of 1 takes the success path; every other value only shows the
            // failure message and changes no scene model.
            if (fetationresult == 1)
            {
                UIHouse.instance.ExceptionWindowShow(CatsGameDefines.COMPULATION_SUCCESS, true);
                if (newGameMain.instance.dogList != null)
                {
                    foreach (newGameMain.SceneDogs xsceneDog in newGameMain.instance.dogList)
                    {
                        // The pregnant state is put on both partners' scene models, each found by
                        // its owner id and dog id, and both get the gender of the player's pet.
                        if ((xsceneDog.user_ID == GameData.instance.RoleInfo.UserID && xsceneDog.dog_ID == myuserdogid)
                                                    || (xsceneDog.user_ID == mateuserid && xsceneDog.dog_ID == mateuserdogid))//特殊的小孩显示处理
                        {
                            // A scene dog without an AllPetManager is skipped.
                            AllPetManager xallPetManager = xsceneDog.petModel.GetComponent<AllPetManager>();
                            if (xallPetManager != null)
                            {
                                xallPetManager.CreatePregnantState(selectDogGenders);
                            }
                        }
                    }
                }
            }
            else
            {
                UIHouse.instance.ExceptionWindowShow(CatsGameDefines.COMPULATION_FAIL, true);
            }
        }
    }

    /// <summary>
    /// 交配完成
    /// </summary>
    public  void On_LS2C_DogCopulationOK(int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte canusecash, int consumedCash, byte fetationresult, int fetationlosstimes, byte copulationTimesDayLimit, int sessionID)
    {
        Debuger.Log("On_LS2C_DogCopulationOK-------Times: " + fetationlosstimes);
        if (UIHouse.instance != null && GameData.instance != null)
        {
            if (GameData.instance.VisitUserRoleInfo.DogList != null && GameData.instance.VisitUserRoleInfo.UserID == targetuserid)
            {
                for (int i = 0; i < GameData.instance.VisitUserRoleInfo.DogList.Count; i++)
                {
                    PtCntUserDogInfo dogInfo = (PtCntUserDogInfo)GameData.instance.VisitUserRoleInfo.DogList[i];
                    if (dogInfo.UserDogID == targetuserdogid)
                    {
                        // This follows the same daily count rule as the copulation notification,
                        // applied to the target pet in the visited house.
                        if (DateTime.Parse(dogInfo.LastCopulationTime).Date != GameTimeManager.instance.Local_Time.Date)
                        {
                            dogInfo.LastCopulationTime = GameTimeManager.instance.Local_Time.ToString();
                            dogInfo.C_TodayLeftCopulationNum = (byte)(copulationTimesDayLimit - 1);
                        }
                        else
                        {
                            if (dogInfo.C_TodayLeftCopulationNum > 0)
                                dogInfo.C_TodayLeftCopulationNum -= 1;
                        }
                        GameData.instance.VisitUserRoleInfo.DogList[i] = dogInfo;
                        if (UIHouse.instance.curSelectDogInfo.UserDogID == targetuserdogid
                            && UIHouse.instance.curSelectDogUserID == GameData.instance.VisitUserRoleInfo.UserID)
                        {
                            UIHouse.instance.curSelectDogInfo = dogInfo;
                        }
                    }
                }
            }
        }
        // The loss count is stored on the current checker before OnAnswer, so it is already there
        // when the request is answered with the result.
        if (MyRequestChecker.CurRChecker != null)
        {
            MyRequestChecker.CurRChecker.Num_1 = fetationlosstimes;
            MyRequestChecker.OnAnswer(true, fetationresult);
        }
    }

    /// <summary>
    /// 交配失败
    /// </summary>
    public void On_LS2C_DogCopulationFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int philtregoodsid, byte canusecash, int sessionID)
    {
        // The raw error value is passed on unparsed; turning it into text is left to whoever
        // handles the answer.
        MyRequestChecker.OnAnswer(false, errinfo.Value);
    }

    /// <summary>
    /// 交配导致流产被通知
    /// </summary>
    public void On_LS2C_NotifyDogAbortion(int myuserdogid, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            // Any on-screen pregnancy interaction object is removed first, so it does not stay
            // behind once the pregnancy is gone.
            UnityEngine.Object.Destroy(GameObject.Find("FetationInteract"));
            // The pet is the player's own, so it is matched under the player's user id.
            foreach (newGameMain.SceneDogs xsceneDog in newGameMain.instance.dogList)
            {
                if (xsceneDog.dog_ID == myuserdogid
                    && xsceneDog.user_ID == GameData.instance.RoleInfo.UserID) 
                {
                    // Only the first matching scene model loses its pregnant state.
                    xsceneDog.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
                    break;
                }
            }
            foreach (PtCntUserDogInfo dogInfo in GameData.instance.RoleInfo.DogList)
            {
                if (dogInfo.UserDogID == myuserdogid)
                {
                    // A gender 2 pet lost her own pregnancy; for any other pet the text names its mate.
                    if (MyExceptionManager.instance != null)
                    {
                        if (dogInfo.Gender == (byte)EnumDogSex.EDS_Female)
                        {
                            // The nickname goes in by a plain Replace of "{0}" instead of
                            // string.Format, so other braces in the text stay as they are.
                            string Word = CatsGameDefines.DOG_ME_Abortion.Replace("{0}", dogInfo.NickName.ToString());
                            MyExceptionManager.instance.ShowOneMessageToScreen(Word);
                        }
                        else
                        {
                            string Word = CatsGameDefines.DOG_MATE_Abortion.Replace("{0}", dogInfo.NickName.ToString());
                            MyExceptionManager.instance.ShowOneMessageToScreen(Word);
                        }
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 宝宝出生被通知
    /// </summary>
    public void On_LS2C_NotifyDogChildBirth(int myuserdogid, byte getbabydog, int sessionID)
    {
        // The birth message is shown even when UIHouse is absent; the scene cleanup below needs
        // UIHouse and GameData.
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.DogGiveBirth);
        }

        if (UIHouse.instance != null && GameData.instance != null)
        {
            UnityEngine.Object.Destroy(GameObject.Find("FetationInteract"));
            // The cleanup depends on the scene. In the player's own house, the player's pet loses
            // its pregnant state. In a friend's house, the player's selected pet and its mate
            // owned by the visited user lose it. In other scenes only the interaction object is
            // removed.
            if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE)
            {
                foreach (newGameMain.SceneDogs xsceneDog in newGameMain.instance.dogList)
                {
                    if (xsceneDog.dog_ID == myuserdogid
                        && xsceneDog.user_ID == GameData.instance.RoleInfo.UserID) //男的不为孕妇啦,女的放到访问好友屋的代码里面~
                    {
                        // The comparison with true uses Unity's implicit bool conversion, which is
                        // false when the component is missing or has been destroyed.
                        if (xsceneDog.petModel.GetComponent<AllPetManager>() == true)
                        {
                            xsceneDog.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
                        }
                        break;
                    }
                }
            }

            if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
            {
                // A value of -1 means the player's pet was not found, and the mate lookup below is
                // then skipped.
                int xteamdogmateuserid = -1;
                int xteamdogmateuserdogid = -1;

                //宠物有可能是男(孩子没有那么快),或者是女(孩子生下来啦)
                foreach (PtCntUserDogInfo dogInfo in GameData.instance.RoleInfo.DogList)
                {
                    if (dogInfo.UserDogID == myuserdogid)
                    {
                        xteamdogmateuserdogid = dogInfo.MateUserDogID;
                        xteamdogmateuserid = dogInfo.MateUserID;
                        // The selected pet is compared by dog id only.
                        if (dogInfo.UserDogID == newGameMain.instance.selectDogManager.dog_id)
                        {
                            newGameMain.instance.selectDogManager.DestroyPregnantState();
                        }
                        break;
                    }
                }

                // The mate's model is only cleared when the mate belongs to the user whose house
                // is being visited, because only that user's pets are in the scene.
                if ((xteamdogmateuserdogid != -1) && (xteamdogmateuserid != -1) && xteamdogmateuserid == GameData.instance.VisitUserRoleInfo.UserID)
                {
                    foreach (newGameMain.SceneDogs xsceneDog in newGameMain.instance.dogList)
                    {
                        if (xsceneDog.dog_ID == xteamdogmateuserdogid
                        && xsceneDog.user_ID == xteamdogmateuserid) //男的不为孕妇啦,女的放到访问好友屋的代码里面~
                        {
                            if (xsceneDog.petModel.GetComponent<AllPetManager>() == true)
                            {
                                xsceneDog.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
                            }
                            break;
                        }
                    }
                }
            }

        }
    }

    /// <summary>
    /// 宠物图鉴忘记领取通知
    /// </summary>
    public void On_MS2C_NotifyBabyDogMiss(PtUserBabyDogInfo missbabydog, int sessionID)
    {

    }

    /// <summary>
    /// 带宠物回家请求失败
    /// </summary>
    public void On_MS2C_TakeInBabyDogFail(PtKeyValueInfo errinfo, long babyDogID, int sessionID)
    {
        if (MyExceptionManager.instance !=null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }
    }

    /// <summary>
    /// 带宠物回家请求成功
    /// </summary>
    public void On_MS2C_TakeInBabyDogOK(long babyDogID, PtCntUserDogInfo userdog, string onceHasDogBreeds, short C_HasDogTitle, int sessionID)
    {
        Debuger.Log("On_MS2C_TakeInBabyDogOK");

        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.TAKEIN_DOG_SUCCESS);
        }

        if (UINursery.instance != null)
        {
            // The baby is cleared and the new pet added only while the nursery view exists; the
            // static refresh after it runs in every case.
            UINursery.instance.DestroyBaby();

            newGameMain.instance.AddNewUserDog(userdog);
        }

        UINursery.ReFreshAfterTakeInFunction();
    }

    /// <summary>
    /// 流产请求失败
    /// </summary>
    public void On_LS2C_DogMedicineAbortionFail(PtKeyValueInfo errinfo, int myuserdogid, int targetuserid, int targetuserdogid, int medicinegoodsid, int sessionID)
    {
        Debuger.Log("On_LS2C_DogMedicineAbortionFail");
    }

    /// <summary>
    /// 流产请求成功
    /// </summary>
    public void On_LS2C_DogMedicineAbortionOK(int myuserdogid, int targetuserid, int targetuserdogid, int medicinegoodsid, int sessionID)
    {
        Debuger.Log("On_LS2C_DogMedicineAbortionOK");
        // The scene pet is matched against the selected pet's owner, not the player, so abortion
        // by medicine also works on a visited user's pet in view.
        foreach (newGameMain.SceneDogs xsceneDog in newGameMain.instance.dogList)
        {
            if (xsceneDog.dog_ID == myuserdogid
                && xsceneDog.user_ID == newGameMain.instance.selectDogManager.user_id)
            {
                xsceneDog.petModel.GetComponent<AllPetManager>().DestroyPregnantState();
                break;
            }
        }
        // The message text uses the same female/mate rule as the abortion notification, but it is
        // looked up only in the player's own pet list.
        foreach (PtCntUserDogInfo dogInfo in GameData.instance.RoleInfo.DogList)
        {
            if (dogInfo.UserDogID == myuserdogid)
            {
                if (MyExceptionManager.instance != null)
                {
                    if (dogInfo.Gender == (byte)EnumDogSex.EDS_Female)
                    {
                        string Word = CatsGameDefines.DOG_ME_Abortion.Replace("{0}", dogInfo.NickName.ToString());
                        MyExceptionManager.instance.ShowOneMessageToScreen(Word);
                    }
                    else
                    {
                        string Word = CatsGameDefines.DOG_MATE_Abortion.Replace("{0}", dogInfo.NickName.ToString());
                        MyExceptionManager.instance.ShowOneMessageToScreen(Word);
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// 获取宠物幼儿列表
    /// </summary>
    public void On_MS2C_GetBabyDogResult(byte hasbabydog, PtUserBabyDogList babydoglist, int sessionID)
    {
        Debuger.Log("On_MS2C_GetBabyDogResult");

        // The whole baby list is replaced. The current baby becomes the first entry, or for an
        // empty list its id is set to -1 to mean there is none; TakeInDogSoulOK compares against
        // this id.
        GameData.instance.BabyDogList = babydoglist;
        if (babydoglist.Count == 0)
        {
            GameData.instance.BabyDogInfo.BabyDogID = -1;
        }
        else
        {
            GameData.instance.BabyDogInfo = (PtUserBabyDogInfo)babydoglist[0];
        }
        UINursery.HintNotTakeInBabyFunction();

        // The scene switches to the nursery only when UINursery allows it; otherwise only the data
        // and the hint are refreshed.
        if (UINursery.CanChangeScene)
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMENURSERY);
    }

    /// <summary>
    /// 收取宠物之魂失败
    /// </summary>
    public void On_MS2C_TakeInDogSoulFail(PtKeyValueInfo errinfo, long babyDogID, int sessionID)
    {
        Debuger.Log("On_MS2C_TakeInDogSoulFail");

        try
        {
            // The error value is expected to be text, a bar, then a numeric item id. A value
            // without a bar, a non-numeric id, or any other exception in this block falls back to
            // the catch, which shows the parsed error text.
            int xneedItemID = Int32.Parse(errinfo.Value.Split('|')[1]);
            GoodsManager.GoodItem item = GoodsManager.instance.Good_GetDictInfo(xneedItemID);
            string Word = UseORBuyGoodsByID.NewGetPriceByID(xneedItemID);
            string Message = CatsGameDefines.NoGoodsOnGivingInDogSoul.Replace("{0}", item.Describe).Replace("{1}", Word);
            // The price text decides the currency: if it contains the diamond word, the buy prompt
            // charges cash, otherwise gold.
            UseORBuyGoodsByID.BuyGoodsByID(item.GoodsID, Message, Word.Contains(CatsGameDefines.DiamondWord) ? EnumMoneyType.EMT_Cash : EnumMoneyType.EMT_Gold);
        }
        catch
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }
    }

    /// <summary>
    /// 收取宠物之魂成功
    /// </summary>
    public void On_MS2C_TakeInDogSoulOK(long babyDogID, int addDogSoul, int sessionID)
    {
        Debuger.Log("On_MS2C_TakeInDogSoulOK: " + addDogSoul);

        //宠物图鉴发放界面刷新
        if (UINursery.instance && GameData.instance.BabyDogInfo.BabyDogID == babyDogID)
        {
            UINursery.instance.TakeInDogSoulOK();
        }

        GameData.instance.RemoveBabyFromList(babyDogID);
        GameData.instance.RoleInfo.DogSoul += addDogSoul;
        MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.TakeInDogSoulSuccessfully);
    }

    /// <summary>
    /// 兑换宠物之魂失败
    /// </summary>
    public void On_MS2C_ExchangeDogSoulFail(PtKeyValueInfo errinfo, string exchangeCode, int sessionID)
    {
        Debuger.Log("On_MS2C_ExchangeDogSoulFail: " + errinfo.Value);
        try
        {
            // This has the same "text|item id" parsing and buy-prompt fallback as the soul take-in
            // failure.
            int xneedItemID = Int32.Parse(errinfo.Value.Split('|')[1]);
            GoodsManager.GoodItem item = GoodsManager.instance.Good_GetDictInfo(xneedItemID);
            string Word = UseORBuyGoodsByID.NewGetPriceByID(xneedItemID);
            string Message = CatsGameDefines.NoGoodsOnGivingInDogSoul.Replace("{0}", item.Describe).Replace("{1}", Word);
            UseORBuyGoodsByID.BuyGoodsByID(item.GoodsID, Message, Word.Contains(CatsGameDefines.DiamondWord) ? EnumMoneyType.EMT_Cash : EnumMoneyType.EMT_Gold);
        }
        catch
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }
    }

    /// <summary>
    /// 兑换宠物之魂成功
    /// </summary>
    public void On_MS2C_ExchangeDogSoulOK(string exchangeCode, int addDogSoul, int sessionID)
    {
        Debuger.Log("On_MS2C_ExchangeDogSoulOK");

        GameData.instance.RoleInfo.DogSoul += addDogSoul;
        MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.ExchangeDogSoulSuccessfully);
    }

    /// <summary>
    /// 兑换宠物幼儿失败
    /// </summary>
    public void On_MS2C_ExchangeBabyDogFail(PtKeyValueInfo errinfo, string exchangeCode, byte canUseHgdtCard, int sessionID)
    {
        Debug.Log("On_MS2C_ExchangeBabyDogFail: " + errinfo.Key + "||: " + errinfo.Value);
        try
        {
            int xneedItemID = Int32.Parse(errinfo.Value.Split('|')[1]);
            // Only item 99009 opens a buy prompt, with its price put in place of "XX" and paid in
            // gold; any other parsed id just shows the error text.
            if (xneedItemID == 99009)
            {
                string Word = CatsGameDefines.AdoptCat_NoAdoptingCard.Replace("XX", UseORBuyGoodsByID.GetPriceByID(99009));
                UseORBuyGoodsByID.BuyGoodsByID(xneedItemID, Word, EnumMoneyType.EMT_Gold);
            }
            else
            {
                if (MyExceptionManager.instance != null)
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
                }
            }
        }
        catch
        {
            if (MyExceptionManager.instance != null)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
            }
        }
    }

    /// <summary>
    /// 请求兑换宠物幼儿成功
    /// </summary>
    public void On_MS2C_ExchangeBabyDogOK(string exchangeCode, byte canUseHgdtCard, int usedHgdtCardID, int usedHgdtCardNum, PtCntUserDogInfo userdog, string onceHasDogBreeds, short C_HasDogTitle, int sessionID)
    {
       Debug.Log("On_MS2C_ExchangeBabyDogOK: " + canUseHgdtCard + "||usedHgdtCardID: " + usedHgdtCardID + "||usedHgdtCardNum: " + usedHgdtCardNum);

       // The new pet is added before the card bookkeeping, so it is added in both branches.
       newGameMain.instance.AddNewUserDog(userdog);
       // With canUseHgdtCard 1 the used cards are taken from the bag's entry that holds at least
       // the used count, and the card message is shown only if there is one and the pet type is
       // known; otherwise nothing is shown.
       if (canUseHgdtCard == 1)
       {
           PtCntUserGoodsList m_CntUserGoodsList = GameData.instance.RoleInfo.GoodsBag;
           
           for (int i = 0; i < m_CntUserGoodsList.Count; i++)
           {
               PtCntUserGoodsInfo pair = (PtCntUserGoodsInfo)m_CntUserGoodsList[i];
               if (pair.GoodsID == usedHgdtCardID && pair.Num >= usedHgdtCardNum)
               {
                   pair.Num -= usedHgdtCardNum;
                   m_CntUserGoodsList[i] = pair;
                   Debug.Log("UserDogID: "+userdog.UserDogID+"ItemID: "+userdog.DogItemID);
                   if (MyExceptionManager.instance != null && DogsInfoConfig.instance.Dog_IsExistDictInfo(userdog.DogItemID))
                   {
                       DogsInfoConfig.DogInfo userDogInfo = DogsInfoConfig.instance.GetDogInfo(userdog.DogItemID);
                       // The format arguments are, in order: the used card count, the pet's
                       // generations, and the pet type's description.
                       string Word = string.Format(CatsGameDefines.ExchangeDogWithHightGenerationSuccess, usedHgdtCardNum.ToString(), userdog.Generations, userDogInfo.Describe);

                       MyExceptionManager.instance.ShowOneMessageToScreen(Word);
                   }
                   break;
               }
           }
       }
       else
       {
           if (MyExceptionManager.instance != null)
           {
               // Without cards, the plain take-in success message is shown instead.
               MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.TAKEIN_DOG_SUCCESS);
           }
       }
    }
}
