/*
 * Holds a user's account record: login and machine codes, registration, cash, online time, state
 * and gag settings with their durations, and session times.
 */
using System.Runtime.InteropServices;
using LaserFrameWork;

namespace protocol
{
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserInfo
	{
		public int UserID;
		public string LoginName;
		public string Password;
		public string MacCode;
		public string LastLoginMacCode;
		public byte LastLoginMacCodeBlocked;
		public string PlatKey;
		public byte RegFrom;
		public string RegTime;
		public byte DeviceType;
		public string EMail;
		public string IdentityCard;
		public int Cash;
		public string LastChargeTime;
		/// <summary>
		/// This total is a long while the daily count is an int, since a day is only 86,400
		/// seconds, far below int's 2,147,483,647.
		/// </summary>
		public long OnlineSeconds;
		public int OnlineSecondsToday;
		public string LastOstRecTime;
		public byte State;
		public string StateSetTime;
		public short StateHoldDays;
		public byte GagState;
		public string GagSetTime;
		public int GagHoldMinutes;
		public byte IsGM;
		public string LoginTime;
		public string LogoutTime;
		public string LoginIP;
	};
}
