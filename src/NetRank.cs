/*
 * Turns leaderboard replies into screen updates for three rankings: per-game ranks keyed by gameID
 * and mode, user ranks keyed by EnumUserRankType, and street-fight ranks. Page replies close the
 * connecting indicator on UIHouse, then pass the page number, page total and rows to
 * UIRankingChart. Own-rank replies write a score and position pair into the same chart. A
 * user-rank page that arrives while the chart is closed goes to the current MyRequestChecker
 * instead. Four of the six failure replies close the indicator, and two of them show the server's
 * error text.
 */
using System;
using UnityEngine;

using protocol;
using protocol.RankProto;
using protocol.RankProto.ClientCallback;
using protocol.RankProto.ClientRequest;

/// <summary>
/// Handles leaderboard replies. Page lists are only drawn while UIRankingChart is open.
/// </summary>
public class NetRank : IReceiveRequest
{
    private static NetRank sInstance;

	public NetRank()
	{
	}

	/// <summary>
	/// Uses the same lazy, unlocked singleton pattern: it is created on first read and kept for the
	/// whole run.
	/// </summary>
	public static NetRank instance
	{
		get
		{
			if (sInstance == null)
			{
				sInstance = new NetRank();
			}
			return sInstance;
		}
	}
	#region IReceiveRequest 成员
	/* 
	 * 获取玩法排行榜成功
	 */
	public void On_RS2C_GetGameRankOK(short gameID, byte gameMode, int pageno, int pagetotal, PtGameRankList ranklist, int sessionID)
	{
		Debuger.Log(" On_RS2C_GetGameRankOK" + pagetotal);
		if (UIHouse.instance != null)
		{
			// Closes the connecting indicator before the list is drawn. The second argument is
			// true in every rank handler, and false in the battle-request handlers.
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}
		if (UIRankingChart.IsOn)
		{
			UIRankingChart.instance.SetRequestPageDate(pageno, pagetotal);
			UIRankingChart.instance.CreateRankList(ranklist);
		}
	}

	/* 
	 * 获取玩法排行榜失败
	 */
	public void On_RS2C_GetGameRankFail(PtKeyValueInfo errinfo, short gameID, byte gameMode, int pageno, int sessionID)
	{
		Debuger.Log("On_RS2C_GetGameRankFail");
		if (UIHouse.instance != null)
		{
            // Shows the parsed server error with false as the second argument, while the user-rank
            // failure passes true. The connecting indicator is not closed on this path.
            UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), false);
			
		}
	}

	/* 
	 * 获取当前用户玩法排名成功
	 */
	public void On_RS2C_GetMyGameRankNoOK(short gameID, byte gameMode, int myRankNo, PtGameRankInfo myRank, int sessionID)
	{
		Debuger.Log("On_RS2C_GetMyGameRankNoOK");

		// Own-rank replies check only that the chart instance exists, not IsOn, and they read
		// myRank without a null check.
		if (UIRankingChart.instance != null)
		{
			UIRankingChart.instance.SetMyRankingInfoText(myRank.Score.ToString(), myRank.RankIdx.ToString());
		}
	}

	/* 
	 * 获取当前用户玩法排名,请求处理失败
	 */
	public void On_RS2C_GetMyGameRankNoFail(PtKeyValueInfo errinfo, short gameID, byte gameMode, int sessionID)
	{
		// Only logs. No indicator is closed and no text is changed.
		Debuger.Log(" On_RS2C_GetMyGameRankNoFail");
	}

	/* 
	 * 获取用户排行榜成功
	 */
	public void On_RS2C_GetUserRankOK(EnumUserRankType ranktype, int pageno, int pagetotal, PtUserRankList ranklist, int sessionID)
	{
		Debuger.Log(pageno + "On_RS2C_GetUserRankOK!!!" + ranktype + "!!!!!!!!" + pagetotal + " count " + ranklist.Count);
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}

		// When the chart is closed, the user rank reply goes to the pending MyRequestChecker
		// instead, with pagetotal stored in Num_1.
		if (UIRankingChart.IsOn)
		{
			UIRankingChart.instance.SetRequestPageDate(pageno, pagetotal);
			UIRankingChart.instance.CreateRankList(ranklist);
		}
		else
		{
			// If the chart is closed and no checker is pending, the page is dropped. The checker
			// receives true and the list as received.
			if (MyRequestChecker.CurRChecker != null)
			{
				MyRequestChecker.CurRChecker.Num_1 = pagetotal;
				MyRequestChecker.OnAnswer(true, ranklist);
			}
		}
	}

	/* 
	 * 获取用户排行榜失败
	 */
	public void On_RS2C_GetUserRankFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int pageno, int sessionID)
	{
		Debuger.Log("On_RS2C_GetUserRankFail");
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
			// The indicator is closed before the error window opens.
			UIHouse.instance.ExceptionWindowShow(ServerLanguageInfoConfig.ParseInfo(errinfo.Value), true);
		}
	}

	/* 
	 * 获取当前用户排名成功
	 */
	public void On_RS2C_GetMyUserRankNoOK(EnumUserRankType ranktype, int myRankNo, PtUserRankInfo myRank, int sessionID)
	{
		Debuger.Log("On_RS2C_GetMyUserRankNoOK" + myRankNo);
        if (UIRankingChart.instance != null)
        {
            // User ranks show RankInt and RankNo; the game and street ranks show Score and
            // RankIdx.
            UIRankingChart.instance.SetMyRankingInfoText(myRank.RankInt.ToString(), myRank.RankNo.ToString());
        }
	}

	/* 
	 * 获取当前用户排名,请求处理失败
	 */
	public void On_RS2C_GetMyUserRankNoFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int sessionID)
	{
		Debuger.Log("On_RS2C_GetMyUserRankNoFail");
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}
	}
	
	/* 
	 * 获取街区玩法排行榜成功
	 */
	public void On_RS2C_GetStreetFightRankOK(byte ranktype, int pageno, int pagetotal, PtStreetFightRankList ranklist, int sessionID)
	{
		Debuger.Log(" On_RS2C_GetStreetFightRankOK" + ranklist.Count);
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}
		// As with the other list replies, the page is drawn only while the chart is open.
		if (UIRankingChart.IsOn)
		{
            UIRankingChart.instance.SetRequestPageDate(pageno, pagetotal);
			UIRankingChart.instance.CreateRankList(ranklist);
		}
	}

	/* 
	 * 获取街区玩法排行榜失败
	 */
	public void On_RS2C_GetStreetFightRankFail(PtKeyValueInfo errinfo, byte ranktype, int pageno, int sessionID)
	{
		// A failed street-rank page closes the indicator but shows no error text.
		Debuger.Log("On_RS2C_GetStreetFightRankFail");
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}
	}

	/* 
	 * 获取当前用户街区排名成功
	 */
	public void On_RS2C_GetMyStreetFightRankNoOK(byte ranktype, int myRankNo,  PtStreetFightRankInfo myRank, int sessionID)
	{
		// myRank must be non-null, because this log line reads its Score before the chart is
		// checked.
		Debuger.Log("On_RS2C_GetMyStreetFightRankNoOK" + myRank.Score.ToString());

        if (UIRankingChart.instance != null)
        {
            UIRankingChart.instance.SetMyRankingInfoText(myRank.Score.ToString(), myRank.RankIdx.ToString());
        }
	}

	/* 
	 * 获取当前玩家街区排名,请求处理失败
	 */
	public void On_RS2C_GetMyStreetFightRankNoFail(PtKeyValueInfo errinfo, byte ranktype, int sessionID)
	{
		// Like the other own-rank failures except the game one, this only closes the indicator.
		Debuger.Log("On_RS2C_GetMyStreetFightRankNoFail");
		if (UIHouse.instance != null)
		{
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}
	}
	#endregion
}
