using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// The fields of the own role that only its owner receives.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtCntUserSelfInfo
	{
		public string UnlockGoods;
		public string UnlockDogs;
		public byte OpenedDogShowNum;
		public int C_DestroyDogNum4Agile;
		public int C_DestroyDogNum4Stamina;
		public int C_DestroyDogNum4Charm;
		public int C_FriendLimit;
		public PtAdScoreList C_AdScoreList;
	};
}
