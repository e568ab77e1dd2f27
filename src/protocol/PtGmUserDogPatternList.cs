namespace protocol
{
	/// <summary>
	/// List of PtGmUserDogPatternInfo.
	/// </summary>
	public class PtGmUserDogPatternList : System.Collections.ArrayList
	{
		public PtGmUserDogPatternList()
		{
		}
	}
}
