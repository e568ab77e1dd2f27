/// <summary>
/// Plain data holder for paging, session and request fields, extending BackInfo.
/// </summary>
public class ClientNetApplyDataInfo : BackInfo
{
    public long request_mood;
    public int cur_read_page;
    public int total_page;
    public int cursessionid;
    public int surface_point_item;

	public ClientNetApplyDataInfo()
	{
    }
}
