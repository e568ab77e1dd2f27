namespace protocol
{
	/// <summary>
	/// List of PtCntUserDogEquipInfo.
	/// </summary>
	public class PtCntUserDogEquipList : System.Collections.ArrayList
	{
		public PtCntUserDogEquipList()
		{
		}
	}
}
