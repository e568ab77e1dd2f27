namespace protocol
{
	/// <summary>
	/// List of PtCntUserDogInfo.
	/// </summary>
	public class PtCntUserDogList : System.Collections.ArrayList
	{
		public PtCntUserDogList()
		{
		}
	}
}
