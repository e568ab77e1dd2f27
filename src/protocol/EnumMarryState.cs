namespace protocol
{
	/// <summary>
	/// Dog marry state as sent in the MarryState byte: 0 single, 2 married, 3 pregnant.
	/// </summary>
	public enum EnumMarryState
	{
		EMS_HasMarried = 2
	};
}
