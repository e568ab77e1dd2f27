namespace protocol
{
	/// <summary>
	/// List of PtCntUserTaskInfo.
	/// </summary>
	public class PtCntUserTaskList : System.Collections.ArrayList
	{
		public PtCntUserTaskList()
		{
		}
	}
}
