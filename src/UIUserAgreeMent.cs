using UnityEngine;

/// <summary>
/// Shows the user agreement (mood "User") or the privacy policy (mood "Privacy") in the L2 window.
/// </summary>
public class UIUserAgreeMent : MyL2BaseContent
{
    public UIScrollList NoteScroller;
    public override void Show(object mood)
    {
        bool user = "User".Equals(mood);
        CurShowName = user ? CatsGameDefines.UserAgreementText : CatsGameDefines.UsePrivacyAgreement;
        NoteScroller.ClearList(true);
        GameObject row = HelperTool.NewGameObject("New Prefab/MainHouseUI/SettingDetailText");
        row.transform.FindChild("SettingText1").GetComponent<SpriteText>().Text = user ? CatsGameDefines.UserAgreementContent : CatsGameDefines.PrivacyPolicyContent;
        NoteScroller.AddItem(row.GetComponent<UIListItemContainer>());
        base.Show(mood);
    }
}
