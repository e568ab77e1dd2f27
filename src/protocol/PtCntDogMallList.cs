namespace protocol
{
	/// <summary>
	/// List of PtCntDogMallInfo.
	/// </summary>
	public class PtCntDogMallList : System.Collections.ArrayList
	{
		public PtCntDogMallList()
		{
		}
	}
}
