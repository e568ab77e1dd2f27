/*
 * Holds the stored state of one dog with no C_ fields. It covers identity and breeding data, level
 * and growth, needs each followed by the string time it was last calculated, combat stats,
 * marriage and pregnancy history, and then equipment, pattern and motion lists. PtGmUserDogInfo
 * repeats all of these in the same order and inserts its C_ fields among them.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtUserDogInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtUserDogInfo
	{
		public int UserID;
		public int UserDogID;
		public int DogItemID;
		public int Generations;
		public byte NoFullBlood;
		public string GetTime;
		public string NickName;
		public byte Gender;
		public byte Traits1;
		public byte DogQuality;
		public short BornMotion;
		public byte State;
		public string StateChangeTime;
		public byte Level;
		public int Exp;
		public int Maturity;
		/// <summary>
		/// Health is a byte while Illness and Comfort are int. The calc times beside them are
		/// strings, so any time arithmetic happens in the code that reads them.
		/// </summary>
		public byte Health;
		public string LastHealthCalcTime;
		public int Illness;
		public string GetIllnessTime;
		public int Comfort;
		public short BaseMaxBones;
		public short Bones;
		public string LastBonesCalcTime;
		public byte Obedience;
		public string LastObedienceCalcTime;
		public byte RobFatigue;
		public string LastRobFatigueCalcTime;
		public byte Food;
		public string LastFoodCalcTime;
		public byte Water;
		public string LastWaterCalcTime;
		public byte Clean;
		public string LastCleanCalcTime;
		public byte Intimacy;
		public string LastIntimacyCalcTime;
		public short Speed;
		public short Stamina;
		public short Agile;
		public int Charm;
		public byte FightOrd;
		public int PraisedTimes;
		public int DogScore;
		public int PremierWinNum;
		public byte MarryState;
		public int MateUserID;
		public int MateUserDogID;
		public string LastMarryTime;
		public byte MarryTimes;
		public string LastDivorceTime;
		public string LastCopulationTime;
		/// <summary>
		/// TodayCopulationNum, MarryTimes, FetationTimes and ParturitionTimes are bytes, so each
		/// counter holds 0 to 255.
		/// </summary>
		public byte TodayCopulationNum;
		public string LastFetationTime;
		public byte FetationTimes;
		public byte FetationHealth;
		public string LastFetationHealthCalcTime;
		public string LastParturitionTime;
		public byte ParturitionTimes;
		public PtUserDogEquipList EquipList;
		public PtUserDogPatternList PatternList;
		public PtUserDogMotionList MotionList;
	};
}
