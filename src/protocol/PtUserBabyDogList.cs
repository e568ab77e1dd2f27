namespace protocol
{
	/// <summary>
	/// List of PtUserBabyDogInfo.
	/// </summary>
	public class PtUserBabyDogList : System.Collections.ArrayList
	{
		public PtUserBabyDogList()
		{
		}
	}
}
