namespace protocol
{
	/// <summary>
	/// Values equal the Int32 wire codes of METHODS.EnumGameLogType_Read/_Write.
	/// </summary>
	public enum EnumGameLogType
	{
		EGLT_Unknown = 0,
		EGLT_CommentMe = 1,
		EGLT_Event = 2,
		EGLT_SelfRec = 3,
		EGLT_Expense = 4,
		EGLT_FriendApply = 5,
		EGLT_RelationShip = 6,
		EGLT_Count = 7
	};
}
