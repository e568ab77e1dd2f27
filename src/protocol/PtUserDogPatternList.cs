namespace protocol
{
	/// <summary>
	/// List of PtUserDogPatternInfo.
	/// </summary>
	public class PtUserDogPatternList : System.Collections.ArrayList
	{
		public PtUserDogPatternList()
		{
		}
	}
}
