namespace protocol
{
	/// <summary>
	/// Dog state as sent in the State byte: 0 is the common state.
	/// </summary>
	public enum EnumDogState
	{
		EDS_Common = 0
	};
}
