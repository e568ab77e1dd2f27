namespace protocol
{
	/// <summary>
	/// User rank type; wire code 0 (METHODS.EnumUserRankType_Read/_Write).
	/// </summary>
	public enum EnumUserRankType
	{
		EURT_Unknown = 0
	};
}
