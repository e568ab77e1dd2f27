namespace protocol
{
	/// <summary>
	/// List of PtUserDogMotionInfo.
	/// </summary>
	public class PtUserDogMotionList : System.Collections.ArrayList
	{
		public PtUserDogMotionList()
		{
		}
	}
}
