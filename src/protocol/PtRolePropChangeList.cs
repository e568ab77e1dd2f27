namespace protocol
{
	/// <summary>
	/// List of PtRolePropChangeInfo.
	/// </summary>
	public class PtRolePropChangeList : System.Collections.ArrayList
	{
		public PtRolePropChangeList()
		{
		}
	}
}
