/*
 * Holds the full record of one dog. Every field of PtUserDogInfo appears here in the same order,
 * with C_ fields inserted among them: C_DogName, C_Breed and C_Icon after DogItemID, C_GrowthStage
 * after GetTime, and each C_ stat or speed beside the stored value it pairs with. A default
 * instance has null strings, zeroed numbers and default nested lists.
 */
using System.Runtime.InteropServices;

namespace protocol
{
	/// <summary>
	/// Fields in the wire order of METHODS.PtGmUserDogInfo_Read/_Write.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct PtGmUserDogInfo
	{
		public int UserID;
		public int UserDogID;
		public int DogItemID;
		public string C_DogName;
		public byte C_Breed;
		public string C_Icon;
		public int Generations;
		public byte NoFullBlood;
		public string GetTime;
		public byte C_GrowthStage;
		public string NickName;
		public byte Gender;
		public byte Traits1;
		public byte DogQuality;
		public short BornMotion;
		public byte State;
		public string StateChangeTime;
		public byte Level;
		public int Exp;
		public int C_UpgradeExp;
		public int Maturity;
		public int C_MaxMaturity;
		public byte C_Luck;
		public byte Health;
		/// <summary>
		/// C_HealthType is the only enum among the health fields. Health itself is a byte, so it
		/// holds 0 to 255, while Illness is an int.
		/// </summary>
		public EnumHealthType C_HealthType;
		public byte C_RateForIllness;
		public string LastHealthCalcTime;
		public int Illness;
		public string GetIllnessTime;
		/// <summary>
		/// Comfort and C_Comfort are int. The need values that follow (Obedience, RobFatigue, Food,
		/// Water, Clean, Intimacy) are bytes.
		/// </summary>
		public int Comfort;
		public int C_Comfort;
		public short BaseMaxBones;
		public short C_MaxBones;
		public short Bones;
		public string LastBonesCalcTime;
		public byte Obedience;
		public string LastObedienceCalcTime;
		public byte RobFatigue;
		public string LastRobFatigueCalcTime;
		public byte Food;
		/// <summary>
		/// Food, Water, Clean and Intimacy are each followed by a byte C_ speed field and then a
		/// last-calc time string, so each need carries its three fields together in this order.
		/// </summary>
		public byte C_FoodDuceSpeed;
		public string LastFoodCalcTime;
		public byte Water;
		public byte C_WaterDuceSpeed;
		public string LastWaterCalcTime;
		public byte Clean;
		public byte C_CleanDuceSpeed;
		public string LastCleanCalcTime;
		public byte Intimacy;
		public byte C_IntimacyDuceSpeed;
		public string LastIntimacyCalcTime;
		/// <summary>
		/// Speed, Stamina and Agile are short and each is followed by its C_ counterpart of the
		/// same type. Charm and C_Charm follow the same pattern as int.
		/// </summary>
		public short Speed;
		public short C_Speed;
		public short Stamina;
		public short C_Stamina;
		public short Agile;
		public short C_Agile;
		public int Charm;
		public int C_Charm;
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
		public byte TodayCopulationNum;
		public string LastFetationTime;
		public byte FetationTimes;
		public byte FetationHealth;
		public string LastFetationHealthCalcTime;
		public string LastParturitionTime;
		public byte ParturitionTimes;
		public PtGmUserDogEquipList EquipList;
		public PtGmUserDogPatternList PatternList;
		public PtGmUserDogMotionList MotionList;
	};
}
