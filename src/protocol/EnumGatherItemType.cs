namespace protocol
{
	/// <summary>
	/// Values equal the Int32 wire codes of METHODS.EnumGatherItemType_Read/_Write.
	/// </summary>
	public enum EnumGatherItemType
	{
		EGIT_Unknown = 0,
		EGIT_SmallAnimal = 1
	};
}
