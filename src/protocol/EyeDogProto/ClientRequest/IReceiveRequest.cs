using protocol;

namespace protocol.EyeDogProto.ClientRequest
{
	/// <summary>
	/// Implemented by the client to receive the version lookup replies.
	/// </summary>
	public interface IReceiveRequest
	{
		/// <summary>
		/// 查询服务器版本成功 (2549)
		/// </summary>
		void On_S2C_LookServerForVersionOK(string cnttype, string cntversion, string cntmd5, short filesCount, int sessionID);

		/// <summary>
		/// 查询服务器版本失败 (2550)
		/// </summary>
		void On_S2C_LookServerForVersionFail(PtKeyValueInfo res, string cnttype, string cntversion, int sessionID);
	}
}
