using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserDogEquipInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserDogEquipInfo
	{
		public int UserID;
		public int UserDogID;
		public int EquipID;
		public string UniqueID;
		public string ExpireTime;
	};
}
