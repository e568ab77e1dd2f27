namespace protocol
{
	/// <summary>
	/// List of PtCntUserDogPatternInfo.
	/// </summary>
	public class PtCntUserDogPatternList : System.Collections.ArrayList
	{
		public PtCntUserDogPatternList()
		{
		}
	}
}
