namespace protocol
{
	/// <summary>
	/// Furniture type; wire code 0 (METHODS.EnumFurnitureType_Read/_Write).
	/// </summary>
	public enum EnumFurnitureType
	{
		EFT_Unknown = 0
	};
}
