namespace protocol
{
	/// <summary>
	/// Values equal the Int32 wire codes of METHODS.EnumStreetEventType_Read/_Write.
	/// </summary>
	public enum EnumStreetEventType
	{
		ESET_Unknown = 0,
		ESET_PickMoney = 1
	};
}
