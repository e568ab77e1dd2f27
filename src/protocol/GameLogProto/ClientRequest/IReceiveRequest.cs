using protocol;

namespace protocol.GameLogProto.ClientRequest
{
	/// <summary>
	/// Implemented by NetGameLog, one callback per reply of this service (游戏日志);
	/// each ends with the session id of the frame it came in.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_BS2C_GetMyGameLogListOK(EnumGameLogType logtype, byte pageno, byte totalpage, PtCntUserGameLogList gameloglist, int sessionID);
		void On_BS2C_GetMyGameLogListFail(PtKeyValueInfo errinfo, EnumGameLogType logtype, byte pageno, int sessionID);
		void On_BS2C_GetMyMakeProposalGameLogOK(PtCntUserGameLogInfo gamelog, int sessionID);
		void On_BS2C_GetMyMakeProposalGameLogFail(PtKeyValueInfo errinfo, int sessionID);
		void On_BS2C_HasAddOneGameLog(PtCntUserGameLogInfo gamelog, int sessionID);
	}
}
