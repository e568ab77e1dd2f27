namespace protocol
{
	/// <summary>
	/// Values equal the Int32 wire codes of METHODS.EnumRoleActState_Read/_Write.
	/// </summary>
	public enum EnumRoleActState
	{
		ERAS_InHome = 0,
		ERAS_WalkDog = 1,
		ERAS_Visit = 2,
		ERAS_InPark = 3,
		ERAS_OutDoor = 99
	};
}
