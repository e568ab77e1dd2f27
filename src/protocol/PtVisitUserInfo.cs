/*
 * Holds the profile of a visited user with one dog: the profile fields also in
 * PtUserVisitedLogInfo, with HouseNo and RoleName in the other order, plus C_Age and single-dog
 * fields.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	/// <summary>
	/// 访问玩家PET
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtVisitUserInfo
	{
		public int UserID;
		public int HouseNo;
		public string RoleName;
		public byte Gender;
		public string Birthday;
		public int C_Age;
		public string Country;
		public string City;
		public string Icon;
		public byte Level;
		public int UserDogID;
		public int DogItemID;
		public string C_DogNickName;
		public byte C_DogGender;
	};
}
