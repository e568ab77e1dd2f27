namespace protocol
{
	/// <summary>
	/// List of PtDogPropChangeInfo.
	/// </summary>
	public class PtDogPropChangeList : System.Collections.ArrayList
	{
		public PtDogPropChangeList()
		{
		}
	}
}
