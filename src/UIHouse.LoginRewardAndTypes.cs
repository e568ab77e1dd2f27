/*
 * Runs the daily login reward roulette and declares the nested state enums and records that
 * UIHouse uses, a friend-list comparer and the row of the dog motion practice list. From day five
 * on, CreatRandonDailyAward builds one row for each candidate reward. A repeating
 * RandonGetDailyAward then cycles which candidate is shown beside the four fixed day rows.
 * CollectLoginReward slows that cycle until the candidate the server picked is on screen, then
 * CollectLoginRewardFunction closes the window. ClearLoginReward destroys the window five seconds
 * later.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public partial class UIHouse : UIBase
{
	#region Login Reward
	
	/// <summary>
	/// InstantiateLoginItem calls this after it fills randomid. Each candidate row is appended to
	/// DailyRewardRandomList after the four fixed day rows, so candidate k sits at list index 4 +
	/// k.
	/// </summary>
	private void CreatRandonDailyAward()
	{
		string daystext = string.Empty;
		for(int id=0;id<this.randomid.Count;id++)
		{
			var info = new ContinuousLoginAwardInfoConfig.ContinuousLoginAwardInfo();
			if(this.randomid[id].Contains("gold"))
			{
				// A gold entry carries its amount before the four-letter suffix: "500gold" loses
				// its last four characters and parses to 500. If parsing fails, AwardGold stays 0.
				int.TryParse(this.randomid[id].Substring(0,this.randomid[id].Length-4),out info.AwardGold);
			}
			else
			{
				info.AwardGoodsID = this.randomid[id];
			}
			var listitem = (UIListItemContainer)GameObject.Instantiate(this.login_reward_listcontainer);
			listitem.Data = id;
			listitem.name = this.randomid[id] + "__" + (id+3);
			var star = (UIStateToggleBtn)listitem.GetComponentInChildren(typeof(UIStateToggleBtn));
			var awardbtn = (UIButton)listitem.GetComponentInChildren(typeof(UIButton));
			star.controlIsEnabled = false;
			star.SetState(0);
			// Up to day four, the collect button on each candidate row is pushed out of view at z
			// 1000. From day five on, each row gets the roll particle instead.
			if(this.continuous_day <= 4)
				awardbtn.transform.localPosition = new Vector3(0 ,0 ,1000);
			if(this.continuous_day > 4)
			{
				var roll = (GameObject)GameObject.Instantiate(this.dailyreward_roll);
				roll.transform.parent = awardbtn.transform.parent; 
				roll.transform.gameObject.layer = 8;
				roll.transform.localPosition = new Vector3(-3 ,0 ,-3);
			}
			
			// CreateContinuousLoginAwardItem also sets award_num, which the Num Label below reads,
			// so the call must come before that label is filled.
			var awarditem = CreateContinuousLoginAwardItem(info);
			daystext = (4).ToString() + CatsGameDefines.Attribute_Days_SHOW_Text + CatsGameDefines.MoreThan_show_text;
			((SpriteText)HelperTool.FindChildGameObject(listitem.gameObject,"Days Label").GetComponent("SpriteText")).Text = daystext;
			((SpriteText)HelperTool.FindChildGameObject(listitem.gameObject,"Num Label").GetComponent("SpriteText")).Text = "+" +this.award_num.ToString();
			var awarditembtn = (UIButton)awarditem.GetComponent("UIButton");
			awarditembtn.transform.parent = listitem.transform;
			awarditembtn.transform.localPosition = new Vector3(5 ,0 ,-10);
			awarditembtn.transform.gameObject.layer = 8;
			this.DailyRewardRandomList.Add(listitem);
		}
		this.InvokeRepeating("RandonGetDailyAward",0.0f,0.2f);
	}
	
	
	
	private void RandonGetDailyAward()
	{
		//random show the item list
		if(this.randon_num == this.DailyRewardRandomList.Count- 1)
		{
			this.randon_num = 3;
		}
		this.login_reward_scrollist.ClearList(false);
		var index = -1;
		foreach(var li in this.DailyRewardRandomList)
		{
			index++;
			// Rows 0 to 3 are the fixed day rows and are always added back; of the candidate rows,
			// only the current one is added.
			if(index > 3 && index != this.randon_num + 1)
				continue;
			this.login_reward_scrollist.AddItem((UIListItemContainer)li);
		}
		// Candidate randomid[k] is on screen when randon_num is k + 3, so this test stops the roll
		// once the entry that matches the server's award is showing.
		if(this.IsCollect && this.randon_num == (this.finallyrandomid + 3))
		{
			this.CollectLoginRewardFunction();
			return ;
		}
		this.randon_num ++;
	}
	
	
	public void CollectLoginReward(UIButton btn)
	{
		// From day five on, the roll restarts at 0.4 s steps so it slows down, and
		// RandonGetDailyAward stops it on the chosen candidate. Earlier days collect at once.
		if(this.continuous_day > 4)
		{
			IsCollect = true;
			this.CancelInvoke("RandonGetDailyAward");
			this.InvokeRepeating("RandonGetDailyAward",0.0f,0.4f);
		}
		else
		{
			this.CollectLoginRewardFunction();
		}
	}
	
	
	
	private void CollectLoginRewardFunction()
	{
		this.CancelInvoke("RandonGetDailyAward");
		// Setting -1 makes DailyRewardShow close the daily reward view instead of showing a day.
		GameData.instance.continuedays = -1;
		this.login_reward_window.StartTransition(UIPanelManager.SHOW_MODE.BringInBack);
		this.ISdailyrewardshow = false;
		this.ProtectWindowShow(false);
		this.StartCoroutine(this.ClearLoginReward());
		this.ChangeShowState(SHOW_STATE.Empty_State);
	}
	
	
	private IEnumerator ClearLoginReward()
	{
		// Teardown happens five seconds after the closing transition of the window has been
		// started.
		yield return new WaitForSeconds(5);
		TextureManager.instance.UnLoadTexture("Icon_Goods Material");
		GameObject collectobj = GameObject.Find("Login Reward Collect");
		// If the collect button is already gone, the coroutine ends here and leaves the window and
		// the rows in place.
		if(collectobj == null)
		{
			Debuger.Log("");
			yield break;
		}
		Texture tex = GameObject.Find("Login Reward Collect").renderer.sharedMaterial.mainTexture;
		TextureManager.instance.UnLoadTextureRef(tex);
		login_reward_scrollist.ClearList(true);
		GameObject.Destroy(login_reward_window.gameObject);
		foreach(object li in DailyRewardRandomList)
		{
			if(li == null)
				continue ;
			UIListItemContainer  go =(UIListItemContainer) li;
			GameObject.Destroy(go.gameObject);
		}
		DailyRewardRandomList.Clear();
	}
	
	#endregion
	
	
	private delegate void UIActionDelegate();
	private delegate void MainUIControlDel();
	public delegate void ChangeNameAndGenderHandler();
	
	public enum SHOW_STATE
	{
		Empty_State = 0,
		Daily_State,
		Clothes_State,
		Furniture_State,
		Friends_State,
		RightBtn_State,
		CareShop_State,
		FurniShop_State,
		ClothShop_State,
		DiamondShop_State,
		Setting_State,
		Task_State,
		Discorver_State,
		Ranking_State,
		AddFriend_State,
		Friend_Note,
		Collect_State,
		Dogs_State,
		Player_State,
		Message_State,
		WMESSAGE_STATE,
		Exchange_State,
		MailBoxState,
		LeftBtn_State,
		CallDog_State,
		EatDrink_State,
		LoginReward_State,
		DogGame_State,
		TakePhoto_State,
		DogCome_State,
		DogTattoo_State,
		DogBuyCloth_State,
		Activity_State,
		MixUp_State,
		Clan_State
	}
	
	private enum CLOTHES_STATE
	{
		Empty_State = 0,
		Body_State,
		Eye_State, 
		Head_State,
		Neck_State,
		Foot_State,
		All_State
	}
	
	private enum FURNITURE_STATE
	{
		Empty_State = 0,
		Build_State,
		Decor_State,
		Device_State,
		Furniture_State,
		House_State,
		Furni_All
	}
	
	private enum DAILY_STATE
	{
		Empty_State = 0,
		Food_State,
		Clean_State,
		Medical_State,
		Toy_State,
		Other_State,
		All_State,
		Chest_State,
	}
		
	private enum FRIENDS_STATE
	{
		Empty = 0,
		Friends = 1,
		Room = 2,
		Nearby = 4,
		BlackList = 5,
		ClanFriend = 6,
	}
	
	public enum MESSAGE_STATE
	{
		Empty = 0,
		Consume,
		Event,
		Message,
		Record,
		Mate,
		Steal
	}
	
	public enum OTHERSTATE
	{
		UNKNOWN = 0,
		VISITSTATE,
		HASATTEND,
		INVITED
	}
	
	public enum UI_TASK_STATE
	{
		Empty_State = 0,
		TaskList_State,
		TaskDetail_State,
		TaskFinish_State
	}
	
	private enum DISCOVER_STATE
	{
		Empty_State = 0,
		DiscoverList_State,
		GetChest_State
	}
	enum SHOP_STATE
	{
		Empty_State = 0,
		Furni_State,
		Cloth_State,
		Care_State,
		Diamond_State,
	}
	
	private enum CURRENT_WINDOW_TPYE
	{
		Large_One= 0,
		Large_Two,
		empty,
	}
	
	private enum AddFriend_State
	{
		Empty_State = 0,
		FriendDetail_Active,
		FriendDetail_Apply,
		FriendApply_Invite,
		FriendApply_Search,
		FriendApply_Share,
	}
	
	private enum SHOP_DIAMOND_STATE
	{
		Empty_State = 0,
		ShopDiamondDiamond_State,
		ShopDiamondGold_State,
		ShopDiamondRight_State,
		ShopDiamondGiftPack_State,
		ShopDiamodMine_State,
		ShopDiamondFreeDiamond_State
	}
	
	enum SHOP_CLOTH_STATE
	{
		Empty_State = 0,
		ShopClothHead_State,
		ShopClothEye_State,
		ShopClothNeck_State,
		ShopClothBody_State,
		ShopClothFoot_State
	}
	
	enum SHOP_FURNI_STATE
	{
		Empty_State = 0,
		ShopFurniFurni_State,
		ShopFurniDevice_State,
		ShopFurniBuild_State,
		ShopFurniDecor_State,
		ShopFurniHouse_State
	}
	
	enum SHOP_CARE_STATE
	{
		Empty_State = 0,
		ShopCareFood_State,
		ShopCareClean_State,
		ShopCareMedical_State,
		ShopCareToy_State,
		ShopCareOther_State,
		ShopCareChest_State
	}
	
	enum Exchange_State
	{
		Empty_State = 0,
		Exchange_Good,
		Exchange_Dog,
		Exchange_Cloth,
		Exchange_Furni,
	}
	
	enum RELATION_STATE
	{
		ONE =0,
		TWO = 10,
		THREE = 40,
		FOUR =80,
	}
		
	enum RELATION_ACTION_STATE
	{
		ONE = 10,
		TWO = 40,
		THREE = 80,
		FOUR = 100,
	}
	
	
	private class ColorPaletteBorder
	{
		public int left;
		public int right;
		public int min;
		public int max;
		public int len;
		public int top;
		public int down;
		public bool direct;
		public UISlider colorpalette;
		
		public ColorPaletteBorder(int left,int right,int min,int max,int top,int down, bool direct,UISlider colorpalette)
		{
			this.left = left;
			this.right = right;
			this.min = min;
			this.max = max;
			this.top = top;
			this.down = down;
			this.direct = direct;
			this.colorpalette = colorpalette;
			// len is fixed at construction as max - min; later changes to min or max do not update
			// it.
			this.len = this.max - this.min;
		}
	}
	
	/// <summary>
	/// Holds the display data of one task. CreateTaskList builds it and CreateOneTaskDetailInfo
	/// reads it back through TaskInterInfoList, keyed by task id.
	/// </summary>
	private class TaskInterInfo
	{
		public int taskid;
		public string taskname;
		public string taskdesc;
		public string taskconddesc;
		public string taskpreformance;
		public bool isFinished;
		public int FinishableCash;
	}
	
	public struct NoticeInfo
	{
		public protocol.EnumGameLogType logtype;
		public protocol.EnumGameLogContext logcontext;
		public int VisitUserID;
		public string RoleName;
		public int CurUserDogId;
		public OTHERSTATE otherstate;
	}
	
	struct BuyItemInfo
	{
		public int id;
		public int num;
		public protocol.EnumMoneyType moneytype;
		public int mallid;
		public int itemcost;
	}
	
	struct DogTryClothInfo
	{
		public int id;
		public string unique;
		public SHOP_CLOTH_STATE type;
		public bool IsBuy;
		public Transform clothTr;
	}
}

/// <summary>
/// Puts friends with the higher C_IsOnline first and, when the flags are equal, the higher Level
/// first. For example, 1 against 0 gives 0 - 1 = -1, so the online friend sorts first.
/// </summary>
public class FRIENDS_COMPARE : IComparer
{
	public int Compare(object a, object b)
	{
		var x = (protocol.PtCntUserFriendInfo)a;
		var y  = (protocol.PtCntUserFriendInfo)b;
		if(x.C_IsOnline != y.C_IsOnline)
		{
			return y.C_IsOnline - x.C_IsOnline;
		}
		return y.Level - x.Level;
	}
}

public class UIPraticeItem : BaseMyListDateItem<protocol.PtCntUserDogMotionInfo>
{
	public UIButton MotionButton;
	public SpriteText SkillNum;
	public SpriteText MotionName;
	public UIDogsStarIcon DogsStar;
	public GameObject IconPosi;
	
	private string icon;
	private GameObject MotionIconObj;
	/// <summary>
	/// The icon is rebuilt only when the prefab path changes: the old icon object is destroyed and
	/// the new prefab is placed under IconPosi.
	/// </summary>
	public string MotionICon
	{
		set
		{
			if(icon != value)
			{
				if(MotionIconObj != null)
				{
					GameObject.Destroy(MotionIconObj);
				}
				MotionIconObj = HelperTool.AddPrefabToParent(IconPosi,value);
				icon = value;
			}
		}
	}
	public override void ShowInfo (protocol.PtCntUserDogMotionInfo info)
	{
		base.ShowInfo (info);
		// Clicks go to PIListClick on UIHouse.instance with the motion id as button data, so
		// UIHouse.instance must exist when a row is shown.
		MotionButton.scriptWithMethodToInvoke = UIHouse.instance;
		MotionButton.methodToInvoke = "PIListClick";
		MotionButton.Data = info.MotionID;
		// The motion is looked up by MotionID in motionInfoDict; its Name gives the icon prefab
		// and its Describe gives the label.
		MotionICon = "New Prefab/dogsaction/"+PtDogMotionInfoConfig.motionInfoDict[(int)info.MotionID].Name;
		MotionName.Text = PtDogMotionInfoConfig.motionInfoDict[(int)info.MotionID].Describe;
		SkillNum.Text = DogsActionInfo.GetSkillPercentText(DogsActionInfo.GetSkillPercent(info.SkillExp,info.Level,info.MotionID),info.Level);
		// The star count works out to min(Level - 1, DogMotionLevelLimited). Level 3 gives 2
		// stars, and any Level above the limit gives exactly the limit.
		if(info.Level <= CatsGameDefines.DogMotionLevelLimited)
		{
			DogsStar.StarNum = info.Level - 1;
		}
		else
		{
			DogsStar.StarNum = CatsGameDefines.DogMotionLevelLimited;
		}
	}
	
}
