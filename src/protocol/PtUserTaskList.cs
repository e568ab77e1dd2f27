namespace protocol
{
	/// <summary>
	/// List of PtUserTaskInfo.
	/// </summary>
	public class PtUserTaskList : System.Collections.ArrayList
	{
		public PtUserTaskList()
		{
		}
	}
}
