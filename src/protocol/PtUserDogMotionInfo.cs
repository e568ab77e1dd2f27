using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserDogMotionInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserDogMotionInfo
	{
		public int UserID;
		public int UserDogID;
		public short MotionID;
		public byte Level;
		public int SkillExp;
		public string UpgradeTime;
		public byte StrengthLevel;
		public string StrengthTime;
	};
}
