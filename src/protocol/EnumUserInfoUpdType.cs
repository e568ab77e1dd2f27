namespace protocol
{
	/// <summary>
	/// Values equal the Int32 wire codes of METHODS.EnumUserInfoUpdType_Read/_Write.
	/// </summary>
	public enum EnumUserInfoUpdType
	{
		EUIUT_All = 0,
		EUIUT_LoginInfo = 1,
		EUIUT_AccountInfo = 2,
		EUIUT_OnlineInfo = 3,
		EUIUT_State = 4,
		EUIUT_GagState = 5
	};
}
