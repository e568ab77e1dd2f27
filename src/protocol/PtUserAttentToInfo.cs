/*
 * Pairs UserID with AttentToUserID and holds the add time, an Explain string and a snapshot of the
 * second user's profile. DogItemIdSet is a single string rather than a list, and Level is a byte.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserAttentToInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserAttentToInfo
	{
		public int UserID;
		public int AttentToUserID;
		public string AddTime;
		public string Explain;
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
