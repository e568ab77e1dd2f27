using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtGmUserTaskCondInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtGmUserTaskCondInfo
	{
		public int UserID;
		public int TaskID;
		public byte CondID;
		public string DataWhenCreate;
		public string C_DataCurrent;
		public byte C_IsReach;
	};
}
