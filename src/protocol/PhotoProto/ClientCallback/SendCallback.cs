using System;
using VirtualWorld;
using protocol;

namespace protocol.PhotoProto.ClientCallback
{
   public class SendCallback
   {
		public SendCallback()
		{
		}

		/// <summary>
		/// The photo bytes go out as a PtByteList, a 16-bit count then the bytes, as DownloadPhotoOK
		/// brings them back.
		/// </summary>
		public static byte[] C2US_UploadPhoto(System.String verficode,System.Byte[] photodata)
		{
	           VirtualWorld.InStream Is = new VirtualWorld.InStream();
	           Is.WriteShort((Int16)3400);
	           Is.WriteString(verficode);
	           protocol.PtByteList m_photodata = new protocol.PtByteList();
	           m_photodata.AddRange(photodata);
	           METHODS.PtByteList_Write(Is, m_photodata);
			
			return Is.GetByteStream();
		}
   }

}
