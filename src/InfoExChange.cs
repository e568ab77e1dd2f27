/*
 * A singleton, created on first use, that holds the player and pet view models. Its methods copy
 * from or recompute against GameData.instance when data changes. The role and property refresh
 * methods all end in SetPlayerInfo, which just assigns GameData.instance.RoleInfo to
 * CurPlayerShowInfo.info.
 */
using protocol;

/// <summary>
/// GameData 与界面之间的数据交换：数据变化后刷新界面显示用的玩家和宠物数据
/// </summary>
public class InfoExChange
{
    static InfoExChange sInstance = null;
    public static InfoExChange instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new InfoExChange();
            return sInstance;
        }
    }

    public PlayerLShowInfo CurPlayerShowInfo = new PlayerLShowInfo();
    public DogsLShowInfo CurDogShowInfo = new DogsLShowInfo();

    //玩家的金币、钻石等变化
    public void SetPlayerInfo()
    {
        CurPlayerShowInfo.info = GameData.instance.RoleInfo;
    }

    //角色信息被替换
    public void ModifyRoleInfo()
    {
        SetPlayerInfo();
    }

    //等级经验等属性变化
    public void SetPlayerInfoForPropertyUpdate()
    {
        SetPlayerInfo();
    }

    //自己的宠物信息变化：正在显示的是这只宠物就刷新
    public void ModifyDogInfo()
    {
        // A pet belonging to another user is never refreshed here, so a visited friend's pet stays
        // on screen unchanged.
        if (CurDogShowInfo.UserID != GameData.instance.RoleInfo.UserID)
            return;
        PtCntUserDogInfo doginfo = GameData.instance.GetCntDogInfoByDogID(CurDogShowInfo.DogsUseId);
        // The result is used only when its id matches, so a pet the lookup did not find leaves the
        // view as it was.
        if (doginfo.UserDogID == CurDogShowInfo.DogsUseId)
            CurDogShowInfo.SetNewData(doginfo);
    }

    //显示自己当前选中的宠物
    public void SetDogsInfo()
    {
        SetPlayerInfo();
        CurDogShowInfo.SetNewData(GameData.instance.ViewSelectDogInfo());
        // UserID is set after SetNewData because SetNewData first copies the pet record's own
        // UserID.
        CurDogShowInfo.UserID = GameData.instance.RoleInfo.UserID;
    }

    //显示别人的宠物，userid 为 0 时用宠物信息里的主人
    public void SetDogsInfo(int userid, PtCntUserDogInfo doginfo)
    {
        CurDogShowInfo.SetNewData(doginfo);
        if (userid != 0)
            CurDogShowInfo.UserID = userid;
    }
}
