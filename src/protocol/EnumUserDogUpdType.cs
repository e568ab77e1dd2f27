namespace protocol
{
	/// <summary>
	/// Values equal the Int32 wire codes of METHODS.EnumUserDogUpdType_Read/_Write.
	/// </summary>
	public enum EnumUserDogUpdType
	{
		EUDUT_All = 0,
		EUDUT_DogBase = 1,
		EUDUT_StateInfo = 2,
		EUDUT_LevelInfo = 3,
		EUDUT_GlobalProp = 4,
		EUDUT_CareProp = 5,
		EUDUT_GameProp = 6,
		EUDUT_MatchInteraction = 7,
		EUDUT_MarryInfo = 8
	};
}
