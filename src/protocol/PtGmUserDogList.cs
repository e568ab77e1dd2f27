namespace protocol
{
	/// <summary>
	/// List of PtGmUserDogInfo.
	/// </summary>
	public class PtGmUserDogList : System.Collections.ArrayList
	{
		public PtGmUserDogList()
		{
		}
	}
}
