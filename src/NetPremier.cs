/*
 * Handles the client side of two server exchanges, the cup challenge and the rob, both as outgoing
 * requests and as the server's replies. A request goes out through AskPremier or AskRob. Its
 * success reply stores a new CTBattleInfo in GameData and opens the contest, and the fight's
 * outcome is later sent by PremierOver. PremierResultIsSending is shared state: PremierOver sets
 * it and will not send again until an over-reply handler here, or the street-fight reply in
 * NetStreet, clears it.
 */
using System;
using UnityEngine;


using protocol;
using protocol.PremierProto;
using protocol.PremierProto.ClientCallback;
using protocol.PremierProto.ClientRequest;

public class NetPremier : IReceiveRequest
{
	/// <summary>
	/// Single shared instance, created on the first read of instance and only assigned when still
	/// null.
	/// </summary>
	private static NetPremier sInstance;
	public NetPremier()
	{
	}
	
	public static NetPremier instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new NetPremier();
			}
			return sInstance;
		}
	}


	/// <summary>
	/// True from the moment PremierOver sends a result until a reply handler resets it; while true,
	/// further PremierOver calls return without sending anything.
	/// </summary>
	public bool PremierResultIsSending
	{
		get;
		set;
	}
	#region IReceiveRequest 成员
	
	/*
	 * 发起争霸请求失败
	 */
	public void On_LS2C_AskPremierFail(PtKeyValueInfo errinfo, int dstUserID, int sessionID)
	{
        Debuger.Log("On_LS2C_AskPremierFail " + errinfo.Value);

        if (UIHouse.instance != null)
        {
            UIHouse.instance.OPCloseConectingWaiting(false, false);
        }
        // Clears isKinematic on the parent's rigidbody of the selected-dog manager, so physics
        // acts on it again after a refused challenge.
        newGameMain.instance.selectDogManager.transform.parent.rigidbody.isKinematic = false;
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }
    }

	public void On_LS2C_AskPremierOK(PtIntList srcUserDogList, PtCntUserRoleInfo dstUserRole, PtCntUserDogList dstUserDogList, long premierID, int sessionID)
	{
		Debuger.Log("On_LS2C_AskPremierOK");
		// Replaces any earlier battle info; PremierOver later prefers its PremierID, so this fight
		// reports under the premierID received here.
		GameData.instance.ContestBattleInfo = new CTBattleInfo();
		GameData.instance.ContestBattleInfo.Init(premierID, dstUserRole.UserID, srcUserDogList, dstUserDogList,dstUserRole.Level,dstUserRole.Gender,dstUserRole.Icon,dstUserRole.RoleName);
		if (UIHouse.instance != null)
		{
			UIHouse.instance.TakePartInConterst();
		}
	}
	/* 
	 * 上报争霸回合结果失败通知: 防作弊客户端用
	 */
	public void On_FS2C_PremierOverFail(PtKeyValueInfo errinfo, long premierID, byte premierResult, byte fightEvaluate, int sessionID)
	{
        Debuger.Log("On_FS2C_PremierOverFail" + errinfo.Value);
        // Clearing the flag lets a later PremierOver call send the result again.
        PremierResultIsSending = false;

        if (UIContest.instance != null)
        {
            UIContest.instance.StartCheck = false;
        }

        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }
    }
	/* 
	 * 上报争霸回合结果正常通知: 防作弊客户端和登录服务器都会发出
	 */
	public void On_LS2C_PremierOverOK(long premierID, byte premierResult, byte fightEvaluate, PtIntKeyValueList awardmaturitylist, int awardgold, int awardexp, int changedpremiercup, PtCntUserGoodsList dropgoodslist, int sessionID)
	{
		Debuger.Log("On_LS2C_PremierOverOK: " + changedpremiercup);
		PremierResultIsSending = false;
		// Result 1 is a win, 2 a draw and any other value a loss, matching the state choice below.
		if (premierResult == 1)
		{
			GameData.instance.winPremier = true;
		}
		// Takes the cup change off the visited player's count and clamps at zero: with 10 cups and
		// a change of 12, 10 - 12 = -2 becomes 0.
		GameData.instance.VisitUserRoleInfo.PremierCup = GameData.instance.VisitUserRoleInfo.PremierCup - changedpremiercup;
		if (GameData.instance.VisitUserRoleInfo.PremierCup < 0)
		{
			GameData.instance.VisitUserRoleInfo.PremierCup = 0;
		}
		if (UIContest.instance != null)
		{
			UIContest.instance.ObtainGoldNum = awardgold;
			UIContest.instance.ObtainHeartExp = awardexp;
            // The shown change is clamped against the player's own count instead: with 3 cups and
            // a change of -5, 3 + (-5) < 0, so -3 is shown.
            int curPremierCup = GameData.instance.RoleInfo.PremierCup;
            if (curPremierCup + changedpremiercup < 0)
            {
                changedpremiercup = -curPremierCup;
            }
			UIContest.instance.ObtainTrophyNum = changedpremiercup;
			// Only the first entry's Value is shown; an empty list leaves the earlier maturity
			// number in place.
			if (awardmaturitylist.Count > 0)
			{
				UIContest.instance.ObtainMaturityNum = ((PtIntKeyValueInfo)awardmaturitylist[0]).Value;
			}
			// The return type is 1 here, 2 in the street-fight reply and 3 in the rob reply.
			UIContest.instance.ReturnSceneType = 1;
			UIContest.instance.StartCheck = false;
			if (premierResult == 1)
			{
				UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.BONUS);
			}
			else if (premierResult == 2)
			{
				UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.DRAW);
			}
			else
			{
				UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.FAIL);
			}
		}
	}

	/*
	 * 抢夺失败通知
	 */
	public void On_LS2C_AskRobFail(PtKeyValueInfo errinfo, int dstUserID, int sessionID)
	{
        if (MyExceptionManager.instance != null)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(ServerLanguageInfoConfig.ParseInfo(errinfo.Value));
        }
        Debuger.Log("On_LS2C_AskRobFail");
	}

	/*
	 * 抢夺成功通知
	 */
	public void On_LS2C_AskRobOK(PtIntList srcUserDogList, PtCntUserRoleInfo dstUserRole, PtCntUserDogList dstUserDogList, long premierID, int consumedGold, string protectEndTime, int sessionID)
	{
        Debuger.Log("On_LS2C_AskRobOK");

        GameData.instance.RoleInfo.ProtectEndTime = protectEndTime;
        MyExceptionManager.instance.SetRobEndTime();

        // 检查目标用户的宠物动作是否为空
        bool bAllOK = false;
        // One target dog with a non-empty motion list is enough to start the fight; a null list,
        // an empty list or dogs without motions lead to the immediate report below.
        if (dstUserDogList != null)
        {
            foreach (PtCntUserDogInfo dog in dstUserDogList)
            {
                if (dog.MotionList != null && dog.MotionList.Count > 0)
                {
                    bAllOK = true;
                }
            }
        }

        if (bAllOK) // 如果动作列表存在,则正常抢夺
        {
            GameData.instance.ContestBattleInfo = new CTBattleInfo();
            GameData.instance.ContestBattleInfo.Init(premierID, dstUserRole.UserID, srcUserDogList, dstUserDogList, dstUserRole.Level, dstUserRole.Gender, dstUserRole.Icon, dstUserRole.RoleName);
            if (UIHouse.instance != null)
            {
                UIHouse.instance.TakePartInConterst();
            }
        }
        else// 目标用户动作列表为空，直接定义为抢夺失败
        {
            // Reports the rob at once with result 1 and evaluation 3, without opening the contest
            // screen. It still goes through the PremierResultIsSending guard; an earlier fight's
            // battle info is dropped so that PremierOver keeps this rob's premierID.
            GameData.instance.ContestBattleInfo = null;
            NetPremier.instance.PremierOver(premierID, 1, 3);
        }
	}

	/* 
	 * 上报抢夺回合结果通知: 防作弊客户端和登录服务器都会发出
	 */
	public void On_LS2C_RobOverOK(long premierID, byte premierResult, byte fightEvaluate, int getGoldBag, int sessionID)
	{
		Debuger.Log("On_LS2C_PremierOverOK");
		PremierResultIsSending = false;

		if (UIContest.instance != null)
		{
			UIContest.instance.ObtainGoldNum = getGoldBag;
			UIContest.instance.ReturnSceneType = 3;
			UIContest.instance.StartCheck = false;
			if (premierResult == 1)
			{
				UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.BONUS);
			}
			else if (premierResult == 2)
			{
				UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.DRAW);
			}
			else
			{
				UIContest.instance.ChangeState(UIContest.CONTEST_ROUND.FAIL);
			}
		}

        // 后来要求，不管结果如何，都要弹出提示:  光荣返还{0}铜钱到宠物的铜钱袋里面。
        else if (newGameMain.instance.curScene != newGameMain.GameScene._GAMECONTEST)
        {
            // Runs only when no UIContest exists and the scene is not the contest scene; {0} in
            // the message is replaced with the returned gold.
            if (MyExceptionManager.instance != null)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.ROB_WIN_GOLD.Replace("{0}", getGoldBag.ToString()));
            }
        }
		// Whatever the result, asks the server again for the visited user's data under the key
		// OtherVisitorInfo.
		PtIntList ul = new PtIntList();
		ul.Add(GameData.instance.VisitUserRoleInfo.UserID);
		NetControl.instance.netbase.RequestSomeUserData("OtherVisitorInfo", ul);
	}
	#endregion
	
	#region 发送请求
	/*
	 * 请求发起争霸
	 */
	public void AskPremier(int dstUserID)
	{
		Debuger.Log("AskPremier");
		byte[] encodedmsg = SendCallback.C2LS_AskPremier(dstUserID);
		// Sends on the m_asSid session of the shared network base.
		int asSid = NetControl.instance.netbase.m_asSid;
        NetControl.instance.netbase.SendMsg(asSid, encodedmsg);
	}
	
	/* 
	 * 上报争霸回合结果: 该消息把结果发给防作弊服务器和登录服务器进行记录
	 */
    public void PremierOver(long premierID, byte premierResult, byte fightEvaluate)
    {
        Debuger.Log("PremierOver, premierId : " + premierID + ", result : " + premierResult + ", fight evaluate :" + fightEvaluate + ", PremierResultIsSending : " + PremierResultIsSending);

        // A result already in flight makes this call a no-op; its values are dropped, not queued.
        if (PremierResultIsSending)
        {
            return;
        }
        PremierResultIsSending = true;
        // When battle info exists its PremierID wins over the argument; with no battle info the
        // argument is sent as is.
        if ((GameData.instance.ContestBattleInfo != null) && (premierID != GameData.instance.ContestBattleInfo.PremierID))
        {
            premierID = GameData.instance.ContestBattleInfo.PremierID;
        }

        byte[] encodedmsg = SendCallback.C2FS_PremierOver(premierID, premierResult, fightEvaluate);
        SendMsg(encodedmsg);
    }

	public void AskRob(int dstUserID)
	{
		Debuger.Log("AskRob");
		byte[] msg = SendCallback.C2LS_AskRob(dstUserID);
        SendMsg(msg);
	}

    /// <summary>
    /// Sends on the m_asSid session; when NetControl or its netbase is missing, the message is
    /// dropped without a log.
    /// </summary>
    private void SendMsg(byte[] msg)
    {
        if (NetControl.instance != null && NetControl.instance.netbase != null)
        {
            int sid = NetControl.instance.netbase.m_asSid;
            NetControl.instance.netbase.SendMsg(sid, msg);
        }
    }
	#endregion
}
