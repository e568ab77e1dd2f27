/*
 * Fills the player card from the PtCntUserRoleInfo passed to Show, then RefreshView decides which
 * buttons to show from GameData's friend and black lists. RefreshView reads mRoleInfo, so Show
 * must have run first.
 */
using UnityEngine;
using protocol;

/// <summary>
/// 查看一个玩家的资料：名字、等级，以及按和他的关系显示的加好友、删好友、拉黑、解除黑名单按钮。
/// 好友或黑名单变了（NetFriend）就 RefreshView。
/// </summary>
public class RoleDetailInfo : BaseUIContent
{
    public static RoleDetailInfo instance;

    public SpriteText RoleNameText;
    public SpriteText LevelText;
    public UIButton AddFriendBtn;
    public UIButton DelFriendBtn;
    public UIButton AddBlackBtn;
    public UIButton DelBlackBtn;

    //正在看的玩家
    PtCntUserRoleInfo mRoleInfo;

    protected override void Awake()
    {
        base.Awake();
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    //mood: 要看的玩家 PtCntUserRoleInfo
    public override void Show(object mood)
    {
        base.Show(mood);
        mRoleInfo = (PtCntUserRoleInfo)mood;
        RoleNameText.Text = mRoleInfo.RoleName;
        LevelText.Text = mRoleInfo.Level.ToString();
        RefreshView();
    }

    //自己没有这些按钮；好友可删，黑名单里的可解除，其他人可加好友或拉黑
    public void RefreshView()
    {
        bool isSelf = mRoleInfo.UserID == GameData.instance.RoleInfo.UserID;
        bool isFriend = GameData.instance.FriendList.ContainsKey(mRoleInfo.UserID);
        bool isBlack = GameData.instance.IsInBlackList(mRoleInfo.UserID);
        // Hide(true) hides a button. For example, a friend who is also blacklisted shows only
        // DelFriendBtn and DelBlackBtn, while a stranger shows AddFriendBtn and AddBlackBtn.
        AddFriendBtn.Hide(isSelf || isFriend || isBlack);
        DelFriendBtn.Hide(isSelf || !isFriend);
        AddBlackBtn.Hide(isSelf || isBlack);
        DelBlackBtn.Hide(isSelf || !isBlack);
    }
}
