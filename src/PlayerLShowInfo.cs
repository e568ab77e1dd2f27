using protocol;

/// <summary>
/// 界面显示用的玩家数据
/// </summary>
public class PlayerLShowInfo
{
    public PtCntUserRoleInfo info;
}
