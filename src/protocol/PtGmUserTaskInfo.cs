using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtGmUserTaskInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtGmUserTaskInfo
	{
		public int UserID;
		public int TaskID;
		public byte State;
		public string AcceptTime;
		public string FinishTime;
		public int FinishNum;
		public PtGmUserTaskCondList CondList;
	};
}
