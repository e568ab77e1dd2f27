namespace protocol
{
	/// <summary>
	/// List of PtUserDogInfo.
	/// </summary>
	public class PtUserDogList : System.Collections.ArrayList
	{
		public PtUserDogList()
		{
		}
	}
}
