namespace protocol
{
	/// <summary>
	/// List of PtGmUserDogMotionInfo.
	/// </summary>
	public class PtGmUserDogMotionList : System.Collections.ArrayList
	{
		public PtGmUserDogMotionList()
		{
		}
	}
}
