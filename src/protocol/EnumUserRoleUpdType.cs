namespace protocol
{
	/// <summary>
	/// Values equal the Int32 wire codes of METHODS.EnumUserRoleUpdType_Read/_Write.
	/// </summary>
	public enum EnumUserRoleUpdType
	{
		EURUT_All = 0,
		EURUT_AllIns = 1,
		EURUT_RoleBase = 2,
		EURUT_Money = 3,
		EURUT_LevelInfo = 4,
		EURUT_ActionInfo = 5,
		EURUT_HouseInfo = 6,
		EURUT_UnlockInfo = 7,
		EURUT_GuildInfo = 8,
		EURUT_StaticNum = 9,
		EURUT_ActState = 10
	};
}
