/*
 * Shows the current player's name, level and gender from InfoExChange's CurPlayerShowInfo, and
 * switches to a change panel. That panel's name field and gender toggle are filled from the same
 * info. Start registers L2_Change with UIHouse so the change view can be opened from there.
 * L2_Back returns to the detail view, and both L2_Back and L2_Close turn IME composition off
 * again. ConfirmChangeClick only sends the edited name and gender to the server and stores nothing
 * itself.
 */
using UnityEngine;
using protocol;

/// <summary>
/// The player's own detail in the L2 window (name, level, gender), and its change view for the
/// name and gender, opened by the window's change button or the bag's player-name card.
/// </summary>
public class UIPlayerDetail : MyL2BaseContent
{
    // 详情页
    public UIPanel DetailPanel;
    public SpriteText NameText;
    public SpriteText LevelText;
    // 性别: 状态 0 男 (Gender 1), 1 女 (Gender 2)
    public UIStateToggleBtn GenderIcon;

    // 修改页
    public UIPanel ChangePanel;
    public MyTextField NameField;
    public UIStateToggleBtn GenderBtn;

    protected override void Start()
    {
        base.Start();
        // Lets UIHouse open the change view by calling this window's L2_Change.
        UIHouse.instance.ReturnPlayerChangeInfoEvent = L2_Change;
    }

    protected override void L2_SetupPre()
    {
        this.CurShowName = CatsGameDefines.PlayerDetailTitile;
        base.L2_SetupPre();
        // ShowDetail runs after the base setup, so every opening starts on the detail view rather
        // than the change view.
        ShowDetail();
    }

    void ShowDetail()
    {
        PtCntUserRoleInfo info = InfoExChange.instance.CurPlayerShowInfo.info;
        NameText.Text = info.RoleName;
        LevelText.Text = info.Level.ToString();
        // The subtraction expects Gender to be 1 or 2, giving toggle state 0 or 1; for example,
        // Gender 2 shows state 1.
        GenderIcon.SetState(info.Gender - 1);
        // The change panel is sent back before the detail panel is brought forward, so the detail
        // view ends up in front.
        ChangePanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        DetailPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        UIL2TypeWindow.instance.ShowHideChangeBtn(true);
    }

    public override void L2_Change()
    {
        base.L2_Change();
        PtCntUserRoleInfo info = InfoExChange.instance.CurPlayerShowInfo.info;
        NameField.Text = info.RoleName;
        // Uses the same mapping as the detail icon, so the toggle starts on the player's current
        // gender.
        GenderBtn.SetState(info.Gender - 1);
        // This is the reverse of the transitions in ShowDetail, which puts the change panel in
        // front.
        DetailPanel.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
        ChangePanel.StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
        UIL2TypeWindow.instance.Cur_Show_Name = CatsGameDefines.ChangeInfoTitile;
        Input.imeCompositionMode = IMECompositionMode.On;//在用户改名和性别的时候可以切换语言
    }

    public override void L2_Back()
    {
        base.L2_Back();
        ShowDetail();
        UIL2TypeWindow.instance.Cur_Show_Name = CatsGameDefines.PlayerDetailTitile;
        // Reverses the IME switch made in L2_Change once the detail view is back.
        Input.imeCompositionMode = IMECompositionMode.Off;
    }

    public override void L2_Close()
    {
        // Turned off before the base close, so closing straight from the change view does not
        // leave IME composition on.
        Input.imeCompositionMode = IMECompositionMode.Off;
        base.L2_Close();
    }

    public void ConfirmChangeClick(UIButton btn)
    {
        // Only a null or empty name is refused here; its length and content are not checked in
        // this method.
        if (string.IsNullOrEmpty(NameField.Text))
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.ChangeNameEmptyNote);
            return;
        }
        // Toggle state 0 or 1 goes out as gender byte 1 or 2, the reverse of the mapping used when
        // the view is filled.
        NetControl.instance.netbase.ChangeRoleNameAndGender(NameField.Text, (byte)(GenderBtn.StateNum + 1));
    }
}
