/*
 * Holds both sides of one match. Init writes the premier id, this player's pet id list, and the
 * opponent's user id, pet list and role name into the public fields in a single call.
 */
using protocol;

/// <summary>
/// 一场比赛（争霸、抢夺、街道对战）的双方信息，由发起请求的回复填入
/// </summary>
public class CTBattleInfo
{
    public long PremierID;
    //自己出场的宠物ID
    public PtIntList SrcDogList;
    //对手
    public int DstUserID;
    public PtCntUserDogList DstDogList;
    public string DstRoleName;

    public void Init(long premierID, int dstUserID, PtIntList srcUserDogList, PtCntUserDogList dstUserDogList,
        byte dstLevel, byte dstGender, string dstIcon, string dstRoleName)
    {
        PremierID = premierID;
        DstUserID = dstUserID;
        SrcDogList = srcUserDogList;
        DstDogList = dstUserDogList;
        DstRoleName = dstRoleName;
    }
}
