using protocol;

namespace protocol.AdProto.ClientRequest
{
	/// <summary>
	/// Implemented by the client to receive the advertisement list reply.
	/// </summary>
	public interface IReceiveRequest
	{
/// <summary>
		/// 请求开始显示广告的回复
		/// </summary>
		/// <param name="adProvider">广告提供商</param>
		/// <param name="adlist">广告信息列表</param>
		/// <param name="sessionID">会话编码</param>
		void On_ADS2C_GetAdListResult(string adProvider, byte sendord, byte sendover, PtAdList adlist, int sessionID);
	}
}
