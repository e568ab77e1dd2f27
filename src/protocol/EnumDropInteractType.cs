namespace protocol
{
	/// <summary>
	/// Values equal the Int32 wire codes of METHODS.EnumDropInteractType_Read/_Write.
	/// </summary>
	public enum EnumDropInteractType
	{
		EDIT_Unknown = 0,
		EDIT_Food = 1,
		EDIT_Water = 2,
		EDIT_Wash = 3,
		EDIT_Caress = 4,
		EDIT_StreetEvent = 5,
		EDIT_TreatIllness = 6,
		EDIT_PremierWin = 7,
		EDIT_StreetFightWin = 8
	};
}
