namespace protocol
{
	/// <summary>
	/// Goods class; wire codes run from 0 in declaration order (METHODS.EnumGoodsClass_Read/_Write).
	/// </summary>
	public enum EnumGoodsClass
	{
		EGC_Unknown = 0,
		EGC_RoleUpgrade = 1,
		EGC_RoleBuffer = 2,
		EGC_MemberCard = 3,
		EGC_DogCare = 4,
		EGC_DogBuffer = 5,
		EGC_DogRestore = 6,
		EGC_DogUpgrade = 7,
		EGC_Collect = 8
	};
}
