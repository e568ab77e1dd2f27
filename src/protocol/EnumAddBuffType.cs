namespace protocol
{
	/// <summary>
	/// Buff type, compared as int with PtCntUserAddBuffInfo.AddBuffType.
	/// </summary>
	public enum EnumAddBuffType
	{
	};
}
