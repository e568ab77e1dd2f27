namespace protocol
{
	/// <summary>
	/// List of PtUserDogEquipInfo.
	/// </summary>
	public class PtUserDogEquipList : System.Collections.ArrayList
	{
		public PtUserDogEquipList()
		{
		}
	}
}
