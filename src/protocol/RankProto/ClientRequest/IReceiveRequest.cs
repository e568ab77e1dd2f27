/*
 * Declares the leaderboard callbacks as six OK/Fail pairs: a page of the game, user or street
 * fight ranking, and the matching GetMy...RankNo lookup. Each Fail gives errinfo plus the OK's
 * keys, without its results.
 */
using protocol;

namespace protocol.RankProto.ClientRequest
{
	/// <summary>
	/// Implemented by NetRank, one callback per reply of this service (排行榜);
	/// each ends with the session id of the frame it came in.
	/// </summary>
	public interface IReceiveRequest
	{
		/// <summary>
		/// A page OK carries pageno, pagetotal and the list, while its Fail keeps pageno but not
		/// pagetotal.
		/// </summary>
		void On_RS2C_GetGameRankOK(short gameID, byte gameMode, int pageno, int pagetotal, PtGameRankList ranklist, int sessionID);
		void On_RS2C_GetGameRankFail(PtKeyValueInfo errinfo, short gameID, byte gameMode, int pageno, int sessionID);
		/// <summary>
		/// Gives myRankNo together with the PtGameRankInfo entry itself.
		/// </summary>
		void On_RS2C_GetMyGameRankNoOK(short gameID, byte gameMode, int myRankNo, PtGameRankInfo myRank, int sessionID);
		void On_RS2C_GetMyGameRankNoFail(PtKeyValueInfo errinfo, short gameID, byte gameMode, int sessionID);
		/// <summary>
		/// User rankings are keyed by EnumUserRankType, and street fight rankings by a plain byte
		/// ranktype.
		/// </summary>
		void On_RS2C_GetUserRankOK(EnumUserRankType ranktype, int pageno, int pagetotal, PtUserRankList ranklist, int sessionID);
		void On_RS2C_GetUserRankFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int pageno, int sessionID);
		void On_RS2C_GetMyUserRankNoOK(EnumUserRankType ranktype, int myRankNo, PtUserRankInfo myRank, int sessionID);
		void On_RS2C_GetMyUserRankNoFail(PtKeyValueInfo errinfo, EnumUserRankType ranktype, int sessionID);
		void On_RS2C_GetStreetFightRankOK(byte ranktype, int pageno, int pagetotal, PtStreetFightRankList ranklist, int sessionID);
		void On_RS2C_GetStreetFightRankFail(PtKeyValueInfo errinfo, byte ranktype, int pageno, int sessionID);
		void On_RS2C_GetMyStreetFightRankNoOK(byte ranktype, int myRankNo, PtStreetFightRankInfo myRank, int sessionID);
		void On_RS2C_GetMyStreetFightRankNoFail(PtKeyValueInfo errinfo, byte ranktype, int sessionID);
	}
}
