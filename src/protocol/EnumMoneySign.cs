namespace protocol
{
	/// <summary>
	/// Which currency sign a price is shown with.
	/// </summary>
	public enum EnumMoneySign
	{
		English,
		Chines
	};
}
