namespace protocol
{
	/// <summary>
	/// Values equal the Int32 wire codes of METHODS.EnumActivityType_Read/_Write.
	/// </summary>
	public enum EnumActivityType
	{
		EAT_Unknown = 0,
		EAT_GodOfWealth = 1,
		EAT_LevelUp = 2,
		EAT_DayPresent4Charge = 3,
		EAT_GlobalPresent = 4,
		EAT_ChargeGola = 5
	};
}
