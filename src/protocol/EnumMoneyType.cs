namespace protocol
{
	/// <summary>
	/// Currency a purchase is paid in.
	/// </summary>
	public enum EnumMoneyType
	{
		EMT_Cash,
		EMT_Gold
	};
}
