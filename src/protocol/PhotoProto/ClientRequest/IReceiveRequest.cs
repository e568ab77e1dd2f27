using protocol;

namespace protocol.PhotoProto.ClientRequest
{
	/// <summary>
	/// Implemented by NetPhoto, one callback per reply of this service (头像照片上传下载);
	/// each ends with the session id of the frame it came in.
	/// </summary>
	public interface IReceiveRequest
	{
		void On_LS2C_ApplyUploadPhotoFail(PtKeyValueInfo errinfo, byte phototype, int userdogid, int photosize, int sessionID);
		void On_LS2C_ApplyUploadPhotoOK(byte phototype, int userdogid, int photosize, string verficode, int sessionID);
		void On_US2C_UploadPhotoOK(byte phototype, int userdogid, string photourl, int sessionID);
		void On_US2C_UploadPhotoFail(PtKeyValueInfo errinfo, string verficode, int sessionID);
		void On_US2C_DownloadPhotoFail(PtKeyValueInfo errinfo, int targetuserid, byte phototype, int targetuserdogid, string photourl, int sessionID);
		void On_US2C_DownloadPhotoOK(int targetuserid, byte phototype, int targetuserdogid, string photourl, byte orderid, byte isdownloadover, PtByteList photodata, int sessionID);
		void On_US2C_GenWebUploadPhotoVerifyCodeResult(string verifycode, int sessionID);
		void On_LS2C_WebUploadPhotoFail(PtKeyValueInfo errinfo, byte phototype, int userdogid, string photofile, int sessionID);
		void On_LS2C_WebUploadPhotoOK(byte phototype, int userdogid, string photofile, int sessionID);
	}
}
