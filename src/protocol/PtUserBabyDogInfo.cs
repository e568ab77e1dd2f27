/*
 * Describes one baby dog keyed by a long BabyDogID. It holds the parent dog, the mate's user, role
 * name, dog nickname and gender, and its own breed data and birth time. It also has an exchange
 * code, a pattern id with a position string, a state with its change time, and the taking user and
 * dog. HoldDays is a byte, so at most 255.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserBabyDogInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserBabyDogInfo
	{
		public long BabyDogID;
		public int UserID;
		public int UserDogID;
		public int MateUserID;
		public string MateRoleName;
		public int MateUserDogID;
		public string MateDogNickName;
		public byte MateDogGender;
		public int DogItemID;
		public int Generations;
		public byte NoFullBlood;
		public byte Traits1;
		public string BirthTime;
		public string NickName;
		public byte Gender;
		public string ExchangeCode;
		public byte HoldDays;
		public int PatternID;
		public string PatternPos;
		public byte State;
		public string StateChangeTime;
		public int TakeUserID;
		public int TakeUserDogID;
	};
}
