/*
 * Describes a dog as sent to the client. It keeps a reduced set of PtUserDogInfo's fields in the
 * same relative order. In place of some stored values it has C_ fields: C_Stamina and C_Agile
 * instead of Stamina and Agile, plus C_MaxMaturity, C_MaxBones, C_Charm, C_BaseCharm and
 * C_TodayLeftCopulationNum. It is a plain value type, and no code here fills or checks it.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// A dog as the client receives it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtCntUserDogInfo
	{
		public int UserID;
		public int UserDogID;
		public int DogItemID;
		public int Generations;
		public string NickName;
		public byte Gender;
		public byte Traits1;
		public byte DogQuality;
		public short BornMotion;
		public byte State;
		public int Maturity;
		public int C_MaxMaturity;
		public int Illness;
		public short C_MaxBones;
		public short Bones;
		public byte Obedience;
		public byte RobFatigue;
		public byte Food;
		public byte Water;
		public byte Clean;
		public byte Intimacy;
		public short C_Stamina;
		public short C_Agile;
		public int C_Charm;
		public int C_BaseCharm;
		public byte FightOrd;
		public byte MarryState;
		public int MateUserID;
		public int MateUserDogID;
		public string LastMarryTime;
		public string LastCopulationTime;
		public byte C_TodayLeftCopulationNum;
		public string LastFetationTime;
		public byte FetationHealth;
		public string LastParturitionTime;
		/// <summary>
		/// The nested lists use the PtCnt types rather than the PtUser or PtGm ones, so client and
		/// server list shapes can differ.
		/// </summary>
		public PtCntUserDogEquipList EquipList;
		public PtCntUserDogPatternList PatternList;
		public PtCntUserDogMotionList MotionList;
	};
}
