/*
 * Draws one row of the trophy ranking from a PtUserRankInfo: role name, a blank colored second
 * label, the rank value, the order text, and the level on a button that opens the role's info
 * through UIHouse.
 */
using UnityEngine;
using protocol;


public class UITrophyRankItem : BaseMyListDateItem<protocol.PtUserRankInfo>
{   
	
	public SpriteText rank_tx1;
	public SpriteText rank_tx2;
	public SpriteText rank_tx3;
	public SpriteText rank_tx4;
	public UIStateToggleBtn ranking_icon;
	
	public UIButton ImageViewInfo;
    public SimpleSprite PlayerPhoto;
	
	
	
	 /// <summary>
	 /// Unlike UIMemberRankItem, the order text uses info.RankNo rather than the row index, and no
	 /// portrait is loaded. The icon is fixed at state 8 with input disabled, and the button passes
	 /// info.UserID to ViewRoleInfoClick.
	 /// </summary>
	 public override void ShowInfo(protocol.PtUserRankInfo info)
    {
        base.ShowInfo(info);
	    ranking_icon.controlIsEnabled = false;
        ranking_icon.SetState( 8 );

        rank_tx1.Text = info.RoleName;
        rank_tx2.Color = CatsGameDefines.RANKING_TEST_COLOR;
        rank_tx2.Text = " ";
        rank_tx3.Text =  info.RankInt.ToString();
        rank_tx4.Text =  CatsGameDefines.the_show_text+info.RankNo+CatsGameDefines.the_orders_show_text;
	    ImageViewInfo.Text = info.Level.ToString();
		ImageViewInfo.scriptWithMethodToInvoke = UIHouse.instance;
        ImageViewInfo.methodToInvoke="ViewRoleInfoClick";
        ImageViewInfo.Data = info.UserID;
		
	}                                                 
}
