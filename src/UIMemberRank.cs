/*
 * Shows the guild's members ranked by contribution. Show queues GetGuildMemberRank with
 * MyRequestChecker and reserves a photo-loading id. That request sends GetSpointContributeList for
 * the player's guild, and on success ShowGuildList copies the entries into ClanList. Each row is
 * drawn by UIMemberRankItem, which loads its portrait under the panel's PhotoId, and Hide empties
 * the list and ends that id.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;

public class UIMemberRank : BaseUIContent {

    protected static UIMemberRank sInstance = null;

    /// <summary>
    /// Found through the GameObject named MemberRank and cached once found; null while no such
    /// object exists.
    /// </summary>
    public static UIMemberRank instance {
       get {
            if (sInstance == null) {
                GameObject go = GameObject.Find("MemberRank");
                if (go != null) {
                    sInstance = go.GetComponent<UIMemberRank>();
                }
            }
            return sInstance;
        }
    }

	public UIMemberRankList ClanList;
	
	/// <summary>
	/// Photo-loading id from LoadPhotoManager that every row passes to ApplyPhoto, so Hide can end
	/// them with one OverTheEnumerator call; set to -1 after Hide.
	/// </summary>
	public int PhotoId = 0;
	
	public override void Show (object mood)
	{
	    base.Show (mood);
		
		MyRequestChecker.AddOneRequest(GetGuildMemberRank);
	
		PhotoId = LoadPhotoManager.instance.GetApplyEnumeratorID();
		
	}
	
	public override void Hide (object mood)
	{
		  base.Hide(mood);
		  ClanList.ClearShelf();
		
          LoadPhotoManager.instance.OverTheEnumerator(PhotoId);
	      PhotoId = -1;
	}
	
	/// <summary>
	/// Step-wise request: sends the request, yields false, and on resuming reads data.IsSucess and
	/// data.ReData. Only a successful, non-null reply is displayed, and yielding true ends the
	/// request.
	/// </summary>
	IEnumerable<bool> GetGuildMemberRank (MyRequestChecker data)
    {
		NetControl.instance.netbase.GetSpointContributeList(GameData.instance.RoleInfo.InGuildID);
        yield return false;
		if(data.IsSucess&&data.ReData!=null ) 
		{
			PtSpointContributeList guildlist  = data.ReData as protocol.PtSpointContributeList;		
			StartCoroutine(ShowGuildList(guildlist));
				
		}
        yield return true;
    }
	
	/// <summary>
	/// Waits one frame, then copies the entries into a List, hands it to ClanList with 0 as the
	/// second argument, and refreshes it.
	/// </summary>
	private IEnumerator ShowGuildList(PtSpointContributeList guildlist)
	{	yield return 2;
		if(guildlist!=null)
		{
		List<protocol.PtSpointContributeInfo> Claninfolist = new List<protocol.PtSpointContributeInfo>(); 
		
		foreach(protocol.PtSpointContributeInfo ginfo in guildlist)
			Claninfolist.Add(ginfo);
		
		ClanList.SetListData( Claninfolist, 0);
		ClanList.PullRefreshForOpen(null);
		}
	}
	
	
	
}

public class UIMemberRankItem : BaseMyListDateItem<protocol.PtSpointContributeInfo>
{   
	
	public SpriteText rank_tx1;
	public SpriteText rank_tx2;
	public SpriteText rank_tx3;
	public SpriteText rank_tx4;
	public UIStateToggleBtn ranking_icon;
	
	public UIButton ImageViewInfo;
    public SimpleSprite PlayerPhoto;
	 
	/// <summary>
	/// Fills one row. The info button shows the level and calls ViewRoleInfoClick on
	/// UIHouse.instance with the member's UserID. The order text uses the zero-based index plus
	/// one, so the first row shows 1. The 86 by 86 portrait loads only while UIMemberRank.instance
	/// exists, because it needs that panel's PhotoId.
	/// </summary>
	public override void ShowInfo(protocol.PtSpointContributeInfo info)
    {
        base.ShowInfo(info);
        
	   ImageViewInfo.scriptWithMethodToInvoke = UIHouse.instance;
       ImageViewInfo.methodToInvoke="ViewRoleInfoClick";
       ImageViewInfo.Data = info.UserID;
	   ImageViewInfo.Text = info.C_RoleLevel.ToString();
	    ranking_icon.controlIsEnabled = false;
        ranking_icon.SetState( 9 );

        rank_tx1.Text = info.C_RoleName;
        rank_tx2.Color = CatsGameDefines.RANKING_TEST_COLOR;
        rank_tx3.Text =  info.Contribution.ToString();
        rank_tx4.Text = CatsGameDefines.the_show_text +(index+1)+CatsGameDefines.the_orders_show_text;
		
		if (UIMemberRank.instance != null)
           {
             PlayerPhoto.Clear();
             List<SimpleSprite> spl = new List<SimpleSprite>();
             spl.Add(PlayerPhoto);
             LoadPhotoManager.instance.ApplyPhoto(UIMemberRank.instance.PhotoId, info.C_Icon, spl, 86, 86, info.C_Gender);
           }
	}
    
}


/// <summary>
/// Non-generic subclass that fixes the shelf's item and data types so it can serve as the type of
/// the ClanList field.
/// </summary>
public class UIMemberRankList : BaseMyShelfList< UIMemberRankItem ,protocol.PtSpointContributeInfo>
{
	
}
