namespace protocol
{
	/// <summary>
	/// List of PtGmUserDogEquipInfo.
	/// </summary>
	public class PtGmUserDogEquipList : System.Collections.ArrayList
	{
		public PtGmUserDogEquipList()
		{
		}
	}
}
