/*
 * Receives the server's street replies and passes each result on to GameData or to the window or
 * manager that shows it. Those replies cover lodger lists, street dogs, street events, address
 * exploration, street fights and the lucky draw. Calls to UIHouse, UIContest and the behaviour,
 * drop, street and turnplate managers are guarded by a null check on that instance, so a reply
 * that arrives while the object is absent leaves it untouched. Street-fight setup mirrors the cup
 * challenge in NetPremier: the success reply stores a new CTBattleInfo, and the fight-over reply
 * clears NetPremier's PremierResultIsSending flag. Several handlers have empty bodies and ignore
 * their reply.
 */
using UnityEngine;
using protocol;
using protocol.StreetProto;
using protocol.StreetProto.ClientCallback;
using protocol.StreetProto.ClientRequest;

public class NetStreet : IReceiveRequest
{
    #region 单例
    public NetStreet() { }
    /// <summary>
    /// Lazily created single shared instance, assigned only on the first read of instance.
    /// </summary>
    private static NetStreet sInstance = null;
    public static NetStreet instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new NetStreet();
            }
            return sInstance;
        }
    }
    #endregion

    #region IReceiveRequest 成员

    /* 
     * 获取街区房客列表失败
     */
    public void On_MS2C_GetStreetLodgerListFail(PtKeyValueInfo errinfo, int startHouseNo, byte runway, int sessionID)
    {
        // Logs the error object itself rather than its Value, and shows nothing to the player.
        Debuger.Log("On_MS2C_GetStreetLodgerListFail" + errinfo);        
    }
    
    /*
     * 获取街区房客列表成功
     */
    public void On_MS2C_GetStreetLodgerListOK(int startHouseNo, byte runway, PtCntStreetLodgerList streetLodgerList, int sessionID)
    {
        Debuger.Log("On_MS2C_GetStreetLodgerListOK");
        // GameData takes the list first; only runway 0 switches to the street scene, and only when
        // the loaded level is not already street, so any other runway value, or a reply while in
        // the street level, only updates data.
        GameData.instance.GetStreetLodgerListOK(startHouseNo, runway, streetLodgerList);
        if (runway == 0 && Application.loadedLevelName != "street")
        {
            newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMESTREET);  
        }
    }

    /* 
    * 批量获取街区房客的宠物数据 
    */
    public void On_MS2C_GetSomeStreetDogResult(byte neednum, PtCntStreetDogList streetdoglist, int sessionID)
    {
        if (StreetBehaviourManager.instance != null)
        {
            // The neednum count is not read; the whole list goes to StreetBehaviourManager.
            StreetBehaviourManager.instance.SetStreetDogList(streetdoglist);
        }
    }
    
    /*
     * 刷新街区突发事件失败
     */
    public void On_LS2C_RefreshStreetEventFail(PtKeyValueInfo errinfo, int startHouseNo, int endHouseNo, int sessionID)
    {
        Debuger.Log("On_LS2C_RefreshStreetEventFail"); 
    }
    
    /*
     * 刷新街区突发事件成功
     */
    public void On_LS2C_RefreshStreetEventOK(int startHouseNo, int endHouseNo, PtCntStreetEventList streeteventlist, int sessionID)
    {
        Debuger.Log("On_LS2C_RefreshStreetEventOK ");
        // The house range and the event list go to GameData unchanged; no window is refreshed
        // here.
        GameData.instance.RefreshStreetEvent(startHouseNo, endHouseNo, streeteventlist);
    }

    /*
     * 触发街区突发事件失败
     */
    public void On_LS2C_TriggerStreetEventFail(PtKeyValueInfo errinfo, int userdogid, int houseno, int eventid, byte canUseCash, int sessionID)
    {
        Debuger.Log("On_LS2C_TriggerStreetEventFail"); 
		// The error dialog appears only while in the street scene; in any other scene the failure
		// is only logged.
		if ((UIHouse.instance != null) && newGameMain.instance.curScene == newGameMain.GameScene._GAMESTREET)
		{
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
		}
    }

    /*
     * 触发街区突发事件成功
     */
    public void On_LS2C_TriggerStreetEventOK(int userdogid, int houseno, int eventid, byte canUseCash, int consumedCash, int consumedbones, int awardmaturity, int awardgold, int awardexp, PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        // dropgoodslist.Count is read for the log, so this handler needs a non-null drop list even
        // when no goods dropped.
        Debuger.Log("On_LS2C_TriggerStreetEventOK  awardgold : " + awardgold + " ,  awardexp: " + awardexp + " , awardmaturity: " + awardmaturity + " , dropgoodslist: " + dropgoodslist.Count);
        if (StreetBehaviourManager.instance != null)
        {
            // Consumed cash and bones are not used here; only the rewards and drops reach
            // StreetBehaviourManager.
            StreetBehaviourManager.instance.TriggerStreetEvent(awardgold, awardexp, awardmaturity, dropgoodslist);
        }
    }

    /*
     * 在街区触发宠物的行为反馈的相关奖励失败
     */
    public void On_LS2C_AwardForDogInteractOnStreetFail(PtKeyValueInfo errinfo, int userdogid, int awardgold, int awardexp, int sessionID)
    {
    }

    /*
     * 在街区触发宠物的行为反馈的相关奖励成功
     */
    public void On_LS2C_AwardForDogInteractOnStreetOK(int userdogid, int awardgold, int awardexp, int sessionID)
    {
    }

    /*
    * 查看货郎地号坐标上的庄园主信息请求 响应失败
    */
    public void On_MS2C_ViewLbsPosLordInfoFail(PtKeyValueInfo errinfo, string lbsPosXY, string lbsPosName, int sessionID)
    {
    }

    /*
    * 查看货郎地号坐标上的庄园主信息请求 响应成功
    */
    public void On_MS2C_ViewLbsPosLordInfoOK(string lbsPosXY, string lbsPosName, PtCntUserRoleInfo lordUserRole, PtCntUserDogInfo lordUserDog, int sessionID)
    {
    }

    /*
    * 收取货郎地号坐标上的庄园收益 请求响应失败
    */
    public void On_MS2C_TakeLbsPosManorIncomeFail(PtKeyValueInfo errinfo, string lbsPosXY, string lbsPosName, int sessionID)
    {
    }

    /*
    * 收取货郎地号坐标上的庄园收益 请求响应成功
    */
    public void On_MS2C_TakeLbsPosManorIncomeOK(string lbsPosXY, string lbsPosName, int takedGold, string lastTakeIncomeTime, string nextTakeIncomeTime, int sessionID)
    {
    }

    /*
    * 获取玩家的货郎地址探索列表 响应失败
    */
    public void On_MS2C_GetLbsAddrExploredNumListFail(PtKeyValueInfo errinfo, int sessionID)
    {
    }

    /*
    * 获取玩家的货郎地址探索列表 响应成功
    */
    public void On_MS2C_GetLbsAddrExploredNumListOK(PtIntKeyValueList lbsAddrExploredNumList, int sessionID)
    {
        // Stored in GameData whether or not UIHouse exists; the house window, when present, is
        // reset from the same list.
        GameData.instance.LBSAddrExploreList = lbsAddrExploredNumList;
        if (UIHouse.instance != null)
        {
            UIHouse.instance.ResetExploreTimeList(lbsAddrExploredNumList);
        }
    }

    /*
    * 获取当前用户可以进行探索的街区探索列表 响应失败
    */
    public void On_MS2C_GetLbsAddrExploreListFail(PtKeyValueInfo errinfo, string continent, string country, string city, byte pageno, int sessionID)
    {
        Debuger.Log("On_MS2C_GetLbsAddrExploreListFail");

    }

    /*
    * 获取当前用户可以进行探索的街区探索列表 响应成功
    */
    public void On_MS2C_GetLbsAddrExploreListOK(string continent, string country, string city, byte pageno, PtCntLbsAddrExploreList lbsAddrExploreList, int sessionID)
    {
        Debuger.Log("On_MS2C_GetLbsAddrExploreListOK");

    }

    /* 
    * 获取当前用户自己已占领的街区探索列表 响应失败
    */
    public void On_MS2C_GetMyLbsAddrExploreListFail(PtKeyValueInfo errinfo, int sessionID)
    {
    }

    /*
    * 获取当前用户自己已占领的街区探索列表 响应成功
    */
    public void On_MS2C_GetMyLbsAddrExploreListOK(PtCntLbsAddrExploreList myLbsAddrExploreList, int sessionID)
    {
    }

    /*
    * 获取目标地址探索地的庄园主信息列表 响应失败
    */
    public void On_MS2C_GetLbsAddrLordInfoFail(PtKeyValueInfo errinfo, int lbsAddrID, int sessionID)
    {
    }

    /* 
    * 获取目标地址探索地的庄园主信息列表 响应成功
    */
    public void On_MS2C_GetLbsAddrLordInfoOK(int lbsAddrID, PtCntUserRoleInfo lordUserRole, PtCntUserDogInfo lordUserDog, int sessionID)
    {
    }

    /*
    * 获取当前用户剩余的街区探索次数 响应失败
    */
    public void On_LS2C_GetLeftLbsAddrExploreTimesFail(PtKeyValueInfo errinfo, int sessionID)
    {
        Debuger.Log("GetLeftLbsAddrExploreTimesFail");
    }

    /*
    * 获取当前用户剩余的街区探索次数 响应成功
    */
    public void On_LS2C_GetLeftLbsAddrExploreTimesOK(byte leftLbsAddrExploreTimes, int sessionID)
    {
        if (UIHouse.instance != null)
        {
            // The remaining count arrives as a byte, so it lies in the range 0 to 255.
            UIHouse.instance.SetExploreTimes(leftLbsAddrExploreTimes);
        }
    }



    /*
    * 探索街区地块请求 响应失败
    */
    public void On_MS2C_LbsAddrExploreFail(PtKeyValueInfo errinfo, int lbsAddrID, int userdogid, byte canUseCash, int sessionID)
    {
        Debuger.Log("On_MS2C_LbsAddrExploreFail");
        // Error key "20" shows no dialog; every other key shows the server's message text in the
        // house window.
        if (errinfo.Key == "20")
        {
            //省略
        }
        else
        {
            if (UIHouse.instance != null)
            {
                UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
            }
        }
    }

    /*
    * 探索街区地块请求 响应成功
    */
    public void On_MS2C_LbsAddrExploreOK(int lbsAddrID, int userdogid, byte canUseCash, byte consumedLbsAddrExploreTimes, byte leftLbsAddrExploreTimes, int consumedCash, int consumedbones, int awardgold, PtCntUserGoodsList dropgoodslist, int exploredNum, byte c_LbsPosLevel, int sessionID)
    {
        Debuger.Log("On_MS2C_LbsAddrExploreOK");
        if (GetDropManager.instance != null)
        {
            // Coins drop at the selected pet using "drop_coin_normal". The loop then adds each
            // good's Num to the running totals keyed by GoodsID: 2 held plus 3 dropped gives 5,
            // and a new GoodsID starts at its own Num.
            GetDropManager.instance.CreateCoinOfDog(newGameMain.instance.selectPetControl, awardgold, "drop_coin_normal");
            foreach (PtCntUserGoodsInfo good in dropgoodslist)
            {
                if (GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(good.GoodsID))
                {
                    GetDropManager.instance.Get_FurniCollect_AllGoods[good.GoodsID] += good.Num;
                }
                else
                {
                    GetDropManager.instance.Get_FurniCollect_AllGoods.Add(good.GoodsID, good.Num);
                }
            }
            // The same drop list is also shown at the selected pet after the totals are updated.
            GetDropManager.instance.NormalDropGoods(newGameMain.instance.selectPetControl, dropgoodslist);
        }
    }

    /* 
    * 发起街区对战请求 响应失败 防作弊客户端用
    */
	public void On_LS2C_AskStreetFightFail(PtKeyValueInfo errinfo, int dstUserID, int sessionID)
	{
        Debuger.Log("On_LS2C_AskStreetFightFail");
		if (UIHouse.instance != null)
		{
			// The connecting wait is closed before the error dialog opens, both only when UIHouse
			// exists.
			UIHouse.instance.OPCloseConectingWaiting(false, false);
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
		}
	}

    /*
    * 发起街区对战请求响应成功
    */
    public void On_LS2C_AskStreetFightOK(PtIntList srcUserDogList, PtCntUserRoleInfo dstUserRole, PtCntUserDogList dstUserDogList, long premierID, int sessionID)
    {
        Debuger.Log("On_LS2C_AskStreetFightOK");
        // As with the cup challenge, the new battle info replaces the old one and holds the
        // premierID that PremierOver will prefer; here StreetManager starts the fight instead of
        // UIHouse.
        GameData.instance.ContestBattleInfo = new CTBattleInfo();
        GameData.instance.ContestBattleInfo.Init(premierID, dstUserRole.UserID, srcUserDogList, dstUserDogList, dstUserRole.Level, dstUserRole.Gender, dstUserRole.Icon, dstUserRole.RoleName);
        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }
        if (StreetManager.instance != null)
        {
            StreetManager.instance.StartChallengeStreetDog();
        }
    }

    /**
    * 上报街区对战回合结果响应成功
    */
    public void On_LS2C_StreetFightOverOK(long premierID, byte premierResult, byte fightEvaluate,
        int luckyDrawGroupID, int awardScore, PtIntKeyValueList awardmaturitylist, int awardgold, int awardexp,
        PtCntUserGoodsList dropgoodslist, int sessionID)
    {
        Debuger.Log("On_LS2C_StreetFightOverOK");
        // Clears NetPremier's shared flag so the next PremierOver call can send again.
        NetPremier.instance.PremierResultIsSending = false;
        if (null != UIContest.instance)
        {
            UIContest.instance.ObtainScore = awardScore;
            UIContest.instance.ObtainGoldNum = awardgold;
            UIContest.instance.ObtainHeartExp = awardexp;
            // Only the first maturity entry is shown; ObtainScore is set here but not in the cup
            // or rob replies.
            if (0 < awardmaturitylist.Count)
            {
                UIContest.instance.ObtainMaturityNum = ((PtIntKeyValueInfo)awardmaturitylist[0]).Value;
            }
            UIContest.instance.ReturnSceneType = 2;
            UIContest.instance.StartCheck = false;
            // Unlike the cup and rob replies there is no draw state: any result other than 1 shows
            // FAIL.
            if (premierResult == 1)
            {
                UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.BONUS);
            }
            else
            {
                UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.FAIL);
            }
        }
    }

    /*
   * 街区幸运摇摇乐一次 响应失败
   */
    public void On_LS2C_LuckyDrawFail(PtKeyValueInfo errinfo, int groupID, int sessionID)
    {
        Debuger.Log("On_LS2C_LuckyDrawFail");
    }

    /*
    * 街区幸运摇摇乐一次 响应成功
    */
    public void On_LS2C_LuckyDrawOK(int groupID, int drawedid, int awardItemID, int awardNum, int sessionID)
    {
        // The drawn id goes to the turnplate and WaitForServer is set to true; awardItemID and
        // awardNum are not used here.
        Debuger.Log("On_LS2C_LuckyDrawOK   " + drawedid);
        if (TurnplateGameManager.instance != null)
        {
            TurnplateGameManager.instance.TurnplateGameID = drawedid;
            TurnplateGameManager.instance.WaitForServer = true;
        }
    }

    #endregion
}
