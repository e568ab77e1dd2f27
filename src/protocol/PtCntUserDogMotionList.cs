namespace protocol
{
	/// <summary>
	/// List of PtCntUserDogMotionInfo.
	/// </summary>
	public class PtCntUserDogMotionList : System.Collections.ArrayList
	{
		public PtCntUserDogMotionList()
		{
		}
	}
}
