/*
 * Pairs UserID with FansUserID and holds the add time and a profile snapshot of the second user.
 * It matches PtUserAttentToInfo field for field, except that it has no Explain string.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserFansInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserFansInfo
	{
		public int UserID;
		public int FansUserID;
		public string AddTime;
		public string RoleName;
		public int HouseNo;
		public byte Gender;
		public string Birthday;
		public string Country;
		public string City;
		public string Icon;
		public byte Level;
		public string DogItemIdSet;
	};
}
