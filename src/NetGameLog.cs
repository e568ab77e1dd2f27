/*
 * Receives game-log pages and single new log entries from the server and routes them. Friend-apply
 * logs feed either the house's apply list or an offline-apply flag in GameData, and other log
 * types go to ClientMessageManager. mFailRetry counts consecutive page failures, and any
 * successful page resets it.
 */
using UnityEngine;
using protocol;
using protocol.GameLogProto.ClientRequest;
using protocol.GameLogProto.ClientCallback;


public class NetGameLog : IReceiveRequest
{
	private static NetGameLog sInstance; 
	private int mFailRetry;
	
	public static NetGameLog instance 
	{
		get
		{
			if(sInstance==null)
			{
				sInstance = new NetGameLog();
			}
			return sInstance;
		}
	}

	/// <summary>
	/// HasOffLineFriendApply works as a three-way flag. While it is 0 (not yet checked), the page
	/// is only scanned for an unaudited apply (FriendAudited 0): the flag becomes 1 and the UI
	/// shows a hint if one is found, or -1 if none is. Once the flag is non-zero, pages go to the
	/// house list instead. isLastPage is true for, say, page 3 of 3.
	/// </summary>
	public void On_BS2C_GetMyGameLogListOK(EnumGameLogType logtype,byte pageno,byte totalpage,PtCntUserGameLogList gameloglist,int sessionID)
	{
		bool isLastPage = pageno == totalpage;
		mFailRetry = 0;
		Debuger.Log("pageno: " +pageno+ " totalpage: "+totalpage);
		if(logtype == EnumGameLogType.EGLT_FriendApply){
			if(GameData.instance.HasOffLineFriendApply == 0){
				bool isHave = false;
				foreach(PtCntUserGameLogInfo logInfo in gameloglist){
					if(logInfo.FriendAudited == 0){
						isHave = true;
						break;
					}
				}
				if(isHave){
					GameData.instance.HasOffLineFriendApply = 1;
					if(UIHouse.instance!=null){
						UIHouse.instance.HasOffLineFriendApplyNote(true);
					}
				}
				else{
					GameData.instance.HasOffLineFriendApply = -1;
				}
			}
			else{
				if(UIHouse.instance != null){
					UIHouse.instance.OPCloseConectingWaiting(false, true);
					UIHouse.instance.SetRequestPageDate(pageno, totalpage);
			    	UIHouse.instance.GetMyFriendApplyList(gameloglist, isLastPage);
				}
			}
		}
		else{
		    ClientMessageManager.instance.GetMyGameLogList(logtype, pageno, totalpage, gameloglist,sessionID);
		}
	}
	
	public void On_BS2C_GetMyGameLogListFail(PtKeyValueInfo errinfo,EnumGameLogType logtype,byte pageno,int sessionID)
	{
		if(UIHouse.instance != null){
			UIHouse.instance.OPCloseConectingWaiting(false, true);
		}
		// On failure the same page is requested again right away, at most three times in a row.
		if(mFailRetry++ < 3)
			NetControl.instance.netbase.GetMyGameLogList(logtype,pageno);
		Debuger.Log("On_BS2C_GetMyGameLogListFail");
	}

	public void On_BS2C_GetMyMakeProposalGameLogOK(PtCntUserGameLogInfo gamelog,int sessionID)
	{
		
		if(gamelog.LogType != EnumGameLogType.EGLT_Unknown && UIHouse.instance!=null)
			UIHouse.instance.DisplayProposalSign();
	}
	
	public void On_BS2C_GetMyMakeProposalGameLogFail(PtKeyValueInfo errinfo,int sessionID)
	{
		Debuger.Log("On_BS2C_GetMyMakeProposalGameLogFail");
	}
	
	/// <summary>
	/// A new log is passed to ClientMessageManager whenever that manager exists. Without UIHouse,
	/// an unaudited friend apply is remembered by setting HasOffLineFriendApply to 1. Inside the
	/// house, the log becomes a notice unless furniture mode is showing.
	/// </summary>
	public void On_BS2C_HasAddOneGameLog(PtCntUserGameLogInfo gamelog,int sessionID)
	{
		Debuger.Log("On_BS2C_HasAddOneGameLog");
		if(ClientMessageManager.instance!=null){
		    ClientMessageManager.instance.AddMyGameLog(gamelog);
		}
		if(UIHouse.instance==null)
		{
			if(gamelog.LogType == EnumGameLogType.EGLT_FriendApply && gamelog.FriendAudited == 0){
				GameData.instance.HasOffLineFriendApply = 1;
			}
		}
		else{
			if(UIHouse.cur_showstate!=UIHouse.SHOW_STATE.Furniture_State)
		        UIHouse.instance.ReceiveNoticeInfoToArrey(gamelog);
		}
		if(gamelog.LogContext == EnumGameLogContext.EGLC_Robed){
			if(MyExceptionManager.instance!=null)
		    	MyExceptionManager.instance.ShowOneMessageToScreen(DataAnalysis.GetMessageText(CatsGameDefines.Message_Rob,gamelog.LogParam));
		}
	}
}
