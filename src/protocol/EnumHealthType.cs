namespace protocol
{
	/// <summary>
	/// Health type of a dog; wire code 0 (METHODS.EnumHealthType_Read/_Write).
	/// </summary>
	public enum EnumHealthType
	{
		EHT_Unknown = 0
	};
}
