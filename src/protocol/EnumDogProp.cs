namespace protocol
{
	/// <summary>
	/// Dog property named by a goods effect.
	/// </summary>
	public enum EnumDogProp
	{
		EDP_Maturity,
		EDP_Bones,
		EDP_Clean
	};
}
