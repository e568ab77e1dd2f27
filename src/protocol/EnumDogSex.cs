namespace protocol
{
	/// <summary>
	/// Dog gender as sent in the Gender byte: 2 is female.
	/// </summary>
	public enum EnumDogSex
	{
		EDS_Female = 2
	};
}
