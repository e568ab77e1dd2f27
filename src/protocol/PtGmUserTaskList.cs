namespace protocol
{
	/// <summary>
	/// List of PtGmUserTaskInfo.
	/// </summary>
	public class PtGmUserTaskList : System.Collections.ArrayList
	{
		public PtGmUserTaskList()
		{
		}
	}
}
