namespace protocol
{
	/// <summary>
	/// List of PtPushNotifyInfo.
	/// </summary>
	public class PtPushNotifyList : System.Collections.ArrayList
	{
		public PtPushNotifyList()
		{
		}
	}
}
