/*
 * Holds the client's in-memory game state as one lazily created shared object: the player's role,
 * dogs, bag, rooms, friends, mail, street and task data, which other code replaces or patches
 * through the Set and Update methods and reads back. Most dog and goods updates find an entry by
 * id in a list, write the changed entry back at the same index, then ask InfoExChange or a UI
 * singleton to refresh. Local accounts and settings live in PlayerPrefs: each account is a group
 * of keys derived from a generated main key, listed in a '|'-joined index and mirrored in
 * AccounDict and CurCountName. ReSetGameDate throws the whole instance away and builds a new one,
 * which reads PlayerPrefs again from scratch.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;

public class GameData
{
    /// <summary>
    /// Per-account record kept in AccounDict and in CurCountName. Because it is a struct, edits
    /// made to CurCountName do not reach the dictionary entry until UpdataDictData stores it again.
    /// The four key fields name PlayerPrefs entries, and the char flags hold '1' or '0' in the same
    /// order as the saved settings string.
    /// </summary>
    public struct CtAccounINFO
    {
        /// <summary>
        /// Generated key that stores the '*'-joined MainInfo record; it is also the AccounDict key
        /// and the entry written into the '|' index.
        /// </summary>
        public string MainKey;
        public string MainInfo;
        public string AccountKey;
        public string PWKey;
        public string SettingKey;
        public string Account;
        public string Password;
        /// <summary>
        /// The setters below write '1' for on and '0' for off, and the getters test only for '1',
        /// so any other character reads as off.
        /// </summary>
        public char IsRemPsw;
        public char IsAutoLog;
        public char IsFacebook;
        public char IsMusic;
        public char IsSound;
        public char IsTwitter;
        public char IsParentMailBoxControl;
        public char IsParentTalkControl;
        /// <summary>
        /// Holds the characters after the eighth in the settings string; ReadOneAccountInfo accepts
        /// only a 12-character string, so a loaded value is four characters long.
        /// </summary>
        public string ParentControlPW;
    }

    #region 练级任务-是否拥有新宠物
    public bool HasBuyNewDog;//是否拥有新宠物
    public bool HasUnReadChat;     //有未读私聊
    public bool HasUnReadMail;
    #endregion

    public bool choosedog;
    public bool firstloaddata;

    /// <summary>
    /// Replaced as a whole by UpdateScrollerList whenever a broadcast list arrives while chat
    /// control is on.
    /// </summary>
    public PtCntUserBroadList MesgScrollerList = new PtCntUserBroadList();
    /// <summary>
    /// Stays -1 until UpdateScrollerList stores a list, and is 1 after that.
    /// </summary>
    public int MesgScr_requset_sign = -1;//记录整个还有剩余的数据没有得到

    #region 服务器处理关注的
    public int HasOffLineFriendApply;  //是否有未回复的离线好友申请(协议1015 回复）
    #endregion
	
    /// <summary>
    /// Created in the constructor; AlreadyInvite scans it by exact string match.
    /// </summary>
    public List<string> AlreadyInviteList; //邀请列表

    #region 场景交互
    public int UserEncryptKey;   //通讯秘钥
    //用于随机在各个地点探索的时候
    public PtIntKeyValueList LBSAddrExploreList;

    //宠物比赛数据
    public byte DogContestType;
    #endregion
    //继续游戏时，从服务器上获得的转盘方案
    public int TurnplateGroupID;

    public int PlayerApplyPhoto;
    public int TotalReward;
    public int WeekReward;
    public int TodayReward;

    /// <summary>
    /// Shop caches keyed by goods id, dog item id and pattern id; each Set method clears its cache
    /// and refills it from the list it receives.
    /// </summary>
    public Dictionary<int, PtCntGoodsMallInfo> MallInfoList;
    public Dictionary<int, PtCntDogMallInfo> DogMallList;
    public Dictionary<int, PtCntPatternMallInfo> PatternMallList;

    /// <summary>
    /// RoleInfo owns the player's dog, goods, room, buff and gather lists. UpdataRoleInfo and
    /// ModifyRoleInfo carry those lists over when a new role record arrives, while SetUserRoleList
    /// replaces them as well.
    /// </summary>
    public PtCntUserRoleInfo RoleInfo;
    public PtCntUserSelfInfo RoleSelfInfo;
    public PtCntUserInfo AccountInfo;
    /// <summary>
    /// Keyed by friend user id. NotifyAddFriend uses Add, so a second notification for the same id
    /// throws ArgumentException.
    /// </summary>
    public SortedDictionary<int, PtCntUserFriendInfo> FriendList;
    /// <summary>
    /// Dogs currently counted for coin drops, each with the realtimeSinceStartup at which
    /// CheckForDogDrop last added its entry.
    /// </summary>
    public List<DogDropInfo> DogDropList;

    #region 用户相关
    /// <summary>
    /// Order matters here. RoleInfoInit creates RoleInfo and its lists before anything reads them.
    /// The field initialisers for BlackList, AlreadyAddFriendDict and StreetStartHouseNO run before
    /// this body, so the values RoleInfoInit assigns replace them. AccounDict is only created
    /// inside ReadAccountInfo, so no account method may run before that call.
    /// </summary>
    private GameData()
    {
        RoleInfoInit();
        StreetDataInit();  
        AccountInfo = new PtCntUserInfo();
        MallInfoList = new Dictionary<int, PtCntGoodsMallInfo>(); //商店的物品
        DogMallList = new Dictionary<int, PtCntDogMallInfo>(); //商店的宠物
        PatternMallList = new Dictionary<int, PtCntPatternMallInfo>(); //商店装饰
		
        choosedog = true;
        firstloaddata = true;
        HasOffLineFriendApply = 0;


        MailDataInit();
        LBSAddrExploreList = new PtIntKeyValueList();
        FirstStartGameInit();
        ReadAccountInfo();
        AlreadyInviteList = new List<string>();
        isLogin = true;
        NotificationInit();
    }


    /// <summary>
    /// Single shared instance: null until the first access, and replaced with a new object by
    /// ReSetGameDate.
    /// </summary>
    static GameData sInstance = null;        
    /// <summary>
    /// Created on first read. Every caller, including the methods here that write through
    /// GameData.instance, therefore works on the same object.
    /// </summary>
    public static GameData instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new GameData();                
            }

            return sInstance;
        }
    }

    /// <summary>
    /// Destroys the music manager's game object, clears guild data on the outgoing instance, then
    /// installs a newly built GameData. The new instance reruns all initialisation and rereads
    /// accounts and settings from PlayerPrefs. Static fields such as the device strings survive the
    /// reset, and references to the old instance held elsewhere still point at the discarded
    /// object.
    /// </summary>
    public void ReSetGameDate()
    {
        if (MusicManager.instance != null)
            Object.Destroy(MusicManager.instance.gameObject);

        // ClearClanInfo runs before sInstance is replaced. It therefore resets RoleInfo of the
        // instance being discarded and, through ClanShowInfo, the shared guild display.
        ClearClanInfo();
        sInstance = null;
        sInstance = new GameData();
        System.GC.Collect();
    }
    #endregion

    #region 邀请相关
    /// <summary>
    /// Linear scan by exact string equality. It returns false for an empty list, and a null id
    /// matches only a null entry.
    /// </summary>
    public bool AlreadyInvite(string id)
    {
        for (int i = 0; i < AlreadyInviteList.Count; ++i)
            if (id == AlreadyInviteList[i])
                return true;
        return false;
    }
    /// <summary>
    /// A value of zero or below counts as unset. In that case the getter fetches an id from
    /// LoadPhotoManager and caches it, and later reads return the cached value while it stays
    /// positive. Setting zero forces a fresh fetch on the next read.
    /// </summary>
    public int PlayerPhotoApplyID
    {
        get{
            if(PlayerApplyPhoto>0)
            {
                return PlayerApplyPhoto;
            }
            else
            {
                PlayerApplyPhoto = LoadPhotoManager.instance.GetApplyEnumeratorID();
                return PlayerApplyPhoto;
            }
        }
        set{
            PlayerApplyPhoto = value;
        }
    }
    #endregion

    #region 缓存所有的交易数据

    /// <summary>
    /// Rebuilds the cache from scratch: Clear runs first, so goods missing from the new list
    /// disappear. Dictionary.Add throws ArgumentException if the incoming list holds the same
    /// GoodsID twice, and the cache is then left partly filled.
    /// </summary>
    public void SetMallInfoList(PtCntGoodsMallList mallgoodslist)
    {
        MallInfoList.Clear();
        foreach (PtCntGoodsMallInfo goodinfo in mallgoodslist)
        {
            MallInfoList.Add(goodinfo.GoodsID, goodinfo);
        }
    }

    /// <summary>
    /// Same clear-and-refill as the goods cache, keyed by DogItemID, with the same exception on a
    /// repeated id.
    /// </summary>
    public void SetDogMallList(PtCntDogMallList malldoglist)
    {
        DogMallList.Clear();
        foreach (PtCntDogMallInfo doginfo in malldoglist)
        {
            DogMallList.Add(doginfo.DogItemID, doginfo);
        }
    }

    /// <summary>
    /// Same clear-and-refill, keyed by PatternID.
    /// </summary>
    public void SetPatternMallList(PtCntPatternMallList mallpatternlist)
    {
        PatternMallList.Clear();
        foreach (PtCntPatternMallInfo patterninfo in mallpatternlist)
        {
            PatternMallList.Add(patterninfo.PatternID, patterninfo);
        }
    }
    #endregion

    #region 玩家信息初始化
    /// <summary>
    /// Creates an empty role with empty dog, goods, buff and gather lists, and creates the empty
    /// friend, blacklist, friend-add and drop collections. RoomList is not created here.
    /// StreetStartHouseNO takes whatever HouseNo the new role record holds by default.
    /// </summary>
    private void RoleInfoInit()
    {
        //初始化个人数据
        RoleInfo = new PtCntUserRoleInfo();
        RoleInfo.DogList = new PtCntUserDogList();
        RoleInfo.GoodsBag = new PtCntUserGoodsList();
        RoleInfo.AddBuffList = new PtCntUserAddBuffList();
        RoleInfo.GatherList = new PtCntUserGatherList();
         //初始化好友数据
        FriendList = new SortedDictionary<int, PtCntUserFriendInfo>();
        BlackList = new List<PtCntUserFriendInfo>();
        AlreadyAddFriendDict = new Dictionary<int, int>();
        DogDropList = new List<DogDropInfo>();

        StreetStartHouseNO = RoleInfo.HouseNo;
    }

    /// <summary>
    /// Stores the new diamond count in AccountInfo.Cash first, and only then asks InfoExChange to
    /// redraw the player panel.
    /// </summary>
    public void UpdataRoleDiamond(int diamond_Num)
    {
        AccountInfo.Cash = diamond_Num;
        InfoExChange.instance.SetPlayerInfo();
    }

    //更新用户账户信息
    public void UpdataAccountInfo(PtCntUserInfo account_Info)
    {
        // The whole account record is replaced rather than merged; InfoExChange redraws
        // afterwards.
        AccountInfo = account_Info;
        InfoExChange.instance.SetPlayerInfo();
    }

    //修改角色的信息
    public void ModifyRoleInfo(PtCntUserRoleInfo newroleinfo)
    {
        // The incoming record's lists are overwritten with the current ones. A role update
        // therefore never replaces the locally kept dog, goods, room, buff and gather lists.
        newroleinfo.GoodsBag = GameData.instance.RoleInfo.GoodsBag;
        newroleinfo.DogList = GameData.instance.RoleInfo.DogList;
        newroleinfo.RoomList = GameData.instance.RoleInfo.RoomList;
        newroleinfo.AddBuffList = GameData.instance.RoleInfo.AddBuffList;
        newroleinfo.GatherList = GameData.instance.RoleInfo.GatherList;

        // The new record becomes the role only after the lists are carried over, and InfoExChange
        // is told after that.
        GameData.instance.RoleInfo = newroleinfo;
        InfoExChange.instance.ModifyRoleInfo();
    }
    //更新角色账户下所有的对应皮肤的解锁情况
    public void UpdataUnLockGoods(string UnLockGoods)
    {
        // RoleSelfInfo is set by SetUserSelfInfo or UpdateRoleSelfInfo; the string replaces the
        // previous unlock data as a whole.
        RoleSelfInfo.UnlockGoods = UnLockGoods;
    }
    //更改角色账户下所有拥有的宠物的解锁情况
    public void UpdateUnLockDogs(string UnLockDogs)
    {
        RoleSelfInfo.UnlockDogs = UnLockDogs;
    }

    //更新用户宠物的名称
    public void UpdateDogName(int dogid, string dogname)
    {
        // Finds the first dog with the id, changes its nickname and passes it to UpdataDogsInfo,
        // which writes it back at the same index. The break right after stops the loop from going
        // on over a list that was just written to. An unknown id changes nothing.
        foreach (PtCntUserDogInfo doginfo in RoleInfo.DogList)
        {
            if (doginfo.UserDogID == dogid)
            {
                PtCntUserDogInfo newdoginfo;
                newdoginfo = new PtCntUserDogInfo();

                newdoginfo = doginfo;
                newdoginfo.NickName = dogname;
                UpdataDogsInfo(newdoginfo);
                break;
            }
        }
    }
    
    //更新宠物的性别
    public void UpdateDogGender(int dogid, byte doggender)
    {
        // Same lookup and write-back as UpdateDogName, changing only Gender.
        foreach (PtCntUserDogInfo doginfo in RoleInfo.DogList)
        {
            if (doginfo.UserDogID == dogid)
            {
                PtCntUserDogInfo newdoginfo;
                newdoginfo = new PtCntUserDogInfo();

                newdoginfo = doginfo;
                newdoginfo.Gender = doggender;
                UpdataDogsInfo(newdoginfo);
                break;
            }
        }
    }

    //删除宠物，新的一天的情况
    public void DeleteDog(int dogid)
    {
        // Removes only the first dog with the given id; breaking at once also avoids stepping over
        // the element that shifts into index i.
        for (int i = 0; i < RoleInfo.DogList.Count; ++i)
        {
            PtCntUserDogInfo doginfo = (PtCntUserDogInfo)RoleInfo.DogList[i];
            if (dogid == doginfo.UserDogID)
            {
                RoleInfo.DogList.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// 宠物食盆加成
    /// </summary>
    public void UpdateDogsDonationAdd(DatonionDogState DonationState, int addvalue, int destroyDogNum4DogProp)
    {
        // Applies the bonus to every dog's stat for the matching donation state and records the
        // count in the matching C_DestroyDogNum4 field of RoleSelfInfo. Any other state value
        // changes nothing.
        switch (DonationState)
        {
            case DatonionDogState.Donation_Agile:
                UpdateDogsBufferAgile(addvalue);
                RoleSelfInfo.C_DestroyDogNum4Agile = destroyDogNum4DogProp;
                break;
            case DatonionDogState.Donation_Charm:
                UpdateDogsBufferCharm(addvalue);
                RoleSelfInfo.C_DestroyDogNum4Charm = destroyDogNum4DogProp;
                break;
            case DatonionDogState.Donation_Stamina:
                UpdateDogsBufferStamina(addvalue);
                RoleSelfInfo.C_DestroyDogNum4Stamina = destroyDogNum4DogProp;
                break;
        }
    }

    /// <summary>
    /// 宠物缓存临时增加魅力
    /// </summary>
    public void UpdateDogsBufferCharm(int addvalue)
    {
        // Adds to C_Charm of every dog and writes each one back through UpdataDogsInfo. That call
        // keeps the dog's pattern, equip and motion lists and may notify InfoExChange once per
        // dog.
        for (int i = 0; i < RoleInfo.DogList.Count; ++i)
        {
            PtCntUserDogInfo doginfo = (PtCntUserDogInfo)RoleInfo.DogList[i];
            doginfo.C_Charm += addvalue;
            UpdataDogsInfo(doginfo);
        }
    }

    /// <summary>
    /// 宠物缓存临时增加耐力
    /// </summary>
    public void UpdateDogsBufferStamina(int addvalue)
    {
        for (int i = 0; i < RoleInfo.DogList.Count; ++i)
        {
            PtCntUserDogInfo doginfo = (PtCntUserDogInfo)RoleInfo.DogList[i];
            // The sum is computed as int and cast to short, so in the default unchecked context it
            // wraps: 32767 plus 1 becomes -32768.
            doginfo.C_Stamina = (short)(doginfo.C_Stamina + addvalue);
            UpdataDogsInfo(doginfo);
        }
    }
    /// <summary>
    /// 宠物缓存临时增加敏捷
    /// </summary>
    public void UpdateDogsBufferAgile(int addvalue)
    {
        for (int i = 0; i < RoleInfo.DogList.Count; ++i)
        {
            PtCntUserDogInfo doginfo = (PtCntUserDogInfo)RoleInfo.DogList[i];
            // The same short wrapping applies as for stamina, and a negative addvalue lowers
            // agility.
            doginfo.C_Agile = (short)(doginfo.C_Agile + addvalue);
            UpdataDogsInfo(doginfo);
        }
    }

    //玩家升到下一级后，将宠物的体力值设为满的
    public void LevelUpdateDogEnergy()
    {
        // Loops over a ToArray snapshot, so the enumeration does not depend on the list that
        // UpdataDogsInfo writes into. Only dogs in the EDS_Common state get Bones set to their
        // C_MaxBones; others are left as they are.
        foreach (PtCntUserDogInfo doginfo in RoleInfo.DogList.ToArray())
        {
            if (doginfo.State == (byte)protocol.EnumDogState.EDS_Common)
            {
                PtCntUserDogInfo newdoginfo;
                newdoginfo = new PtCntUserDogInfo();

                newdoginfo = doginfo;
                newdoginfo.Bones = doginfo.C_MaxBones;
                UpdataDogsInfo(newdoginfo);
            }
        }
    }

    //（逐渐替换掉roleinfo信息）玩家信息发生变化后，会更新玩家信息
    public void UpdataRoleInfo(PtCntUserRoleInfo role_Info)
    {
        // Carries the five locally kept lists from the current role into the incoming record
        // before it replaces RoleInfo, the same way ModifyRoleInfo does.
        role_Info.GoodsBag = RoleInfo.GoodsBag;
        role_Info.DogList = RoleInfo.DogList;
        role_Info.RoomList = RoleInfo.RoomList;
        role_Info.AddBuffList = RoleInfo.AddBuffList;
        role_Info.GatherList = RoleInfo.GatherList;
        RoleInfo = role_Info;

        // Level and experience are adjusted only in the house scene while a drop manager exists;
        // elsewhere the received values stay as they are.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE
            && GetDropManager.instance != null)
        {
            // Level and experience are recomputed in place, less the experience that the house
            // drop manager still holds, so uncollected drops add it when they are picked up.
            DataAnalysis.ExpForChange(false, ref RoleInfo.Level, ref RoleInfo.Exp, GetDropManager.instance.Get_NormalExp_AllValue);
        }
        // Runs after RoleInfo and any level adjustment are final, so the panel shows the adjusted
        // values.
        InfoExChange.instance.SetPlayerInfoForPropertyUpdate();
    }

    //更新角色自身的信息
    public void UpdateRoleSelfInfo(PtCntUserSelfInfo self_info)
    {
        RoleSelfInfo = self_info;
    }

    //更新某个房间的信息
    public void UpdateRoomInfo(PtCntUserRoomInfo roominfo)
    {
        // Only the name, theme, base comfort and worth, and computed comfort and worth are copied;
        // RoomSet and the other fields of the stored room stay. The changed entry is written back
        // at index i, and only the first room with the id is touched.
        for (int i = 0; i < RoleInfo.RoomList.Count; ++i)
        {
            PtCntUserRoomInfo tempsrcdata = (PtCntUserRoomInfo)RoleInfo.RoomList[i];
            if (tempsrcdata.RoomID == roominfo.RoomID)
            {
                tempsrcdata.RoomName = roominfo.RoomName;
                tempsrcdata.RoomTheme = roominfo.RoomTheme;

                tempsrcdata.BaseComfort = roominfo.BaseComfort;
                tempsrcdata.BaseWorth = roominfo.BaseWorth;

                tempsrcdata.C_Comfort = roominfo.C_Comfort;
                tempsrcdata.C_RoomWorth = roominfo.C_RoomWorth;

                RoleInfo.RoomList[i] = tempsrcdata;
                break;
            }
        }
    }

    //更新某一个房间里面的物件信息
    public void UpdateRoomSetInfo(short roomid, PtCntUserRoomSetInfo userroomset)
    {
        // Finds the room, then the set item with the same UniqueID, and replaces that item. If the
        // item is absent, the room is written back unchanged; an unknown room id changes nothing.
        for (int i = 0; i < RoleInfo.RoomList.Count; ++i)
        {
            PtCntUserRoomInfo tempsrcdata = (PtCntUserRoomInfo)RoleInfo.RoomList[i];
            if (tempsrcdata.RoomID == roomid)
            {
                for (int j = 0; j < tempsrcdata.RoomSet.Count; ++j)
                {
                    if (((PtCntUserRoomSetInfo)tempsrcdata.RoomSet[j]).UniqueID == userroomset.UniqueID)
                    {
                        tempsrcdata.RoomSet[j] = userroomset;
                        break;
                    }
                }
                RoleInfo.RoomList[i] = tempsrcdata;
                break;
            }
        }
    }

    //更新所有的房间信息放入list
    private void UpdateRoomInfoToList()
    {
    }

    //获得用户的物品背包
    public void SetUserGoodsBag(PtCntUserGoodsList good_list)
    {
        // Appends without checking for existing entries, so loading the same list twice leaves two
        // copies. GoodsBag must already exist, which RoleInfoInit ensures.
        RoleInfo.GoodsBag.AddRange(good_list);
    }

    //设置用户拥有的宠物列表
    public void SetUserDogList(PtCntUserDogList dog_list)
    {
        // Appends to the dog list the same way, with the same result on repeated loads.
        RoleInfo.DogList.AddRange(dog_list);
    }

    //用户的角色信息
    public void SetUserRoleList(PtCntUserRoleInfo role_info)
    {
        // Replaces RoleInfo including its lists, unlike UpdataRoleInfo and ModifyRoleInfo, which
        // keep the current lists.
        RoleInfo = role_info;
    }

    //用户自身的信息
    public void SetUserSelfInfo(PtCntUserSelfInfo self_info)
    {
        RoleSelfInfo = self_info;
    }

    //设置用户的家园收集
    public void SerUserGatherList(PtCntUserGatherList gatherlist)
    {
        // Appends to the gather list without removing repeats.
        RoleInfo.GatherList.AddRange(gatherlist);
    }

    //修改用户的领取金币袋时间
    public void UpdateTakeGoldBagTime(string takeTime)
    {
        RoleInfo.TakeGoldBagTime = takeTime;
    }

    //修改用户的游戏币
    public void UpdateRoleGoldBag(int gold_Num)
    {
        RoleInfo.GoldBag = gold_Num;
        InfoExChange.instance.SetPlayerInfo();
    }

    //修改用户的金币数
    public void UpdataRoleGold(int gold_Num)
    {
        RoleInfo.Gold = gold_Num;
        InfoExChange.instance.SetPlayerInfo();
    }

    //更新宠物的信息
    public void UpdataDogsInfo(PtCntUserDogInfo dog_Info)
    {
        // Matches on UserDogID and keeps the stored entry's PatternList, EquipList and MotionList,
        // so an incoming record without them cannot clear them. The entry is replaced at the same
        // index. InfoExChange is notified only while a selected-dog manager exists, and an id that
        // is not in the list is ignored.
        for (int i = 0; i < RoleInfo.DogList.Count; ++i)
        {
            PtCntUserDogInfo doginfo = (PtCntUserDogInfo)RoleInfo.DogList[i];
            if (doginfo.UserDogID == dog_Info.UserDogID)
            {
                dog_Info.PatternList = doginfo.PatternList;
                dog_Info.EquipList = doginfo.EquipList;
                dog_Info.MotionList = doginfo.MotionList;

                RoleInfo.DogList[i] = dog_Info;

                if (newGameMain.instance.selectDogManager != null)
                    InfoExChange.instance.ModifyDogInfo();
                break;
            }
        }
    }

    //检查宠物属性对应的掉落金币数
    public void CheckForDogDrop(PtCntUserDogInfo doginfo)
    {
        // A dog qualifies only when food, water, clean and intimacy all reach
        // COIN_FALLDOWN_START_VALUE. A dog that falls below keeps any entry it already has.
        if (doginfo.Food >= CatsGameDefines.COIN_FALLDOWN_START_VALUE
            && doginfo.Water >= CatsGameDefines.COIN_FALLDOWN_START_VALUE
            && doginfo.Clean >= CatsGameDefines.COIN_FALLDOWN_START_VALUE
            && doginfo.Intimacy >= CatsGameDefines.COIN_FALLDOWN_START_VALUE)
        {
            //如果要检查的宠物之前已经在掉落金币列表内
            for (int i = 0; i < DogDropList.Count; ++i)
            {
                // Any existing entry for the dog is removed first, so the list never holds two.
                // Adding it again restarts its timer at the current realtimeSinceStartup.
                if (DogDropList[i].dogid == doginfo.UserDogID)
                {
                    DogDropList.RemoveAt(i);
                    break;
                }
            }

            //添加
            DogDropInfo _info = new DogDropInfo();
            _info.starttime = Time.realtimeSinceStartup;
            _info.dogid = doginfo.UserDogID;
            DogDropList.Add(_info);
        }
    }

    //查看当前激活宠物的信息
    public PtCntUserDogInfo ViewSelectDogInfo()
    {
        // Looks up the dog whose id matches the selected-dog manager, so
        // newGameMain.instance.selectDogManager must not be null. When no dog matches, a new
        // default PtCntUserDogInfo is returned rather than null.
        foreach (PtCntUserDogInfo doginfo in GameData.instance.RoleInfo.DogList)
        {
            if (doginfo.UserDogID == newGameMain.instance.selectDogManager.dog_id)
                return doginfo;
        }
        return new PtCntUserDogInfo();
    }

    //根据DogID查看宠物信息
    public PtCntUserDogInfo GetCntDogInfoByDogID(int dog_id)
    {
        // Returns the first dog with the id, or a new default record when none matches. A miss can
        // be told apart only by comparing UserDogID with the requested id.
        for (int i = 0; i < RoleInfo.DogList.Count; ++i)
        {
            PtCntUserDogInfo doginfo = (PtCntUserDogInfo)RoleInfo.DogList[i];
            if (dog_id == doginfo.UserDogID)
                return doginfo;
        }
        return new PtCntUserDogInfo();
    }

    //根据DogID查看宠物信息
    public void GetCntDogInfoByDogID(int dog_id, out PtCntUserDogInfo dog_info)
     {
        // Same lookup as the returning overload, with the result assigned to the out parameter on
        // both paths.
        for (int i = 0; i < RoleInfo.DogList.Count; ++i)
        {
            PtCntUserDogInfo doginfo = (PtCntUserDogInfo)RoleInfo.DogList[i];
            if (dog_id == doginfo.UserDogID)
            {
                dog_info = doginfo;
                return;
            }
        }
         dog_info = new PtCntUserDogInfo();
    }

    //给宠物上pattern
    public void AddOrRemovePartternInfo(int dog_id, int parttern_id, string parttern_posi,bool isadd = false)
    {
        // The dog is fetched through GetCntDogInfoByDogID and its PatternList is changed directly;
        // nothing here writes the dog back or notifies InfoExChange. isadd defaults to false, so a
        // call that omits it removes a pattern.
        PtCntUserDogInfo doginfo = GameData.instance.GetCntDogInfoByDogID(dog_id);
        if (isadd == true)
        {
            PtCntUserDogPatternInfo patterninfo = new PtCntUserDogPatternInfo();
            patterninfo.PatternID = parttern_id;
            patterninfo.PatternPos = parttern_posi;
            // Name and type come from the pattern config. DrawTime is the current game time, and
            // ExpireTime adds the config's OwnSeconds, so with OwnSeconds of 3600 the pattern
            // expires one hour after it is drawn. Both times are stored as DateTime.ToString text.
            patterninfo.C_PatternName = PtPatternInfoConfig.GetPatternInfoByID(parttern_id).PatternName;
            patterninfo.BornPattern = 0;
            patterninfo.C_PatternType = PtPatternInfoConfig.GetPatternInfoByID(parttern_id).PatternType;
            patterninfo.DrawTime = DataAnalysis.GetGameTime().ToString();
            patterninfo.ExpireTime = DataAnalysis.GetGameTime().AddSeconds(PtPatternInfoConfig.GetPatternInfoByID(parttern_id).OwnSeconds).ToString();
            doginfo.PatternList.Add(patterninfo);
        }
        else
        {
            // Removes only the first pattern with the id; an absent id leaves the list unchanged.
            for (int i = 0; i < doginfo.PatternList.Count; i++)
            {
                if (parttern_id == ((PtCntUserDogPatternInfo)(doginfo.PatternList[i])).PatternID)
                {
                    doginfo.PatternList.RemoveAt(i);
                    break;
                }
            }
        }
    }

    //检查Buffer是否已经失效，True为有效
    public bool CheckUserBuffer(protocol.EnumAddBuffType buff_type)
    {
        // Returns true if any buff of the type expires strictly after the local game time, so an
        // expired entry does not hide a later valid one of the same type. DateTime.Parse throws
        // FormatException on an ExpireTime it cannot read.
        foreach (PtCntUserAddBuffInfo buffinfo in RoleInfo.AddBuffList)
        {
            if (buffinfo.AddBuffType == (int)buff_type)
            {
                if (System.DateTime.Parse(buffinfo.ExpireTime) > GameTimeManager.instance.Local_Time)
                {
                    return true;
                }
            }
        }
        return false;
    }
    //检查是否为会员
    public bool CheckUserMember()
    {
        // Because the comparison is strict, a member expiry equal to the local time already counts
        // as expired.
        if (System.DateTime.Parse(RoleInfo.MemberExpireTime) > GameTimeManager.instance.Local_Time)
        {
            return true;
        }
        return false;
    }


    //更新宠物的出场顺序
    public void UpdateDogFightOrder(PtIntKeyValueList fightordlist)
    {
        // Later pairs with the same key overwrite earlier ones. The value cast to byte keeps only
        // its low eight bits, so 300 becomes 44.
        Dictionary<int, byte> updatedogfightdict = new Dictionary<int, byte>();
        foreach (PtIntKeyValueInfo ordpair in fightordlist)
        {
            Debuger.Log(" order key " + ordpair.Key + " order value " + ordpair.Value);
            updatedogfightdict[ordpair.Key] = (byte)ordpair.Value;
        }

        //遍历宠物的显示列表,UpdataDogsInfo
        for (int i = 0; i < RoleInfo.DogList.Count; ++i)
        {
            PtCntUserDogInfo doginfo = (PtCntUserDogInfo)RoleInfo.DogList[i];

            // Every dog goes through UpdataDogsInfo, including dogs without a new order, so each
            // one triggers the write-back and the possible notification.
            if (updatedogfightdict.ContainsKey(doginfo.UserDogID))
                doginfo.FightOrd = updatedogfightdict[doginfo.UserDogID];
            UpdataDogsInfo(doginfo);
        }
    }

    //将玩家背包的物进行分类
    public IEnumerable<PtCntUserGoodsInfo> ViewBagGoodsByTypes(string type)
    {
        // This is an iterator: the bag is read when the caller enumerates, not when the method is
        // called, so later bag changes show up. Goods without a GoodsManager entry are skipped
        // rather than causing a failure.
        foreach (PtCntUserGoodsInfo usergoods in RoleInfo.GoodsBag)
        {
            GoodsManager.GoodItem gi = GoodsManager.instance.Good_GetDictInfo(usergoods.GoodsID);
            if (gi == null)
                continue;

            if (gi.BagClass == type)
            {
                yield return usergoods;
            }
		}
    }

   //（背包物品）更新玩家获得的物品
    public void UpdateUserGoods(PtCntUserGoodsInfo usergoods)
    {
        //遍历列表检查是否有该物品
        for (int i = 0; i < RoleInfo.GoodsBag.Count; ++i)
        {
            // Matches by GoodsID, not UniqueID, and replaces only the first such entry. Goods not
            // yet in the bag are not added, unlike in ReceiveUserGoods.
            if (((PtCntUserGoodsInfo)RoleInfo.GoodsBag[i]).GoodsID == usergoods.GoodsID)
            {
                RoleInfo.GoodsBag[i] = usergoods;
                return;
            }
        }
    }

    //（背包物品）更新玩家获得的物品
    public void ReceiveUserGoods(PtCntUserGoodsInfo usergoods)
    {
        //对好感切牌处理
        if (usergoods.C_GoodsClass == EnumGoodsClass.EGC_Collect
            && !GoodsManager.instance.Collect_GetDictInfo(usergoods.GoodsID).GoodsName.Contains("order_"))
        {
            // Collect-class goods whose config name lacks order_ never merge with existing
            // entries. With Num 0 or 1 they are appended with Num forced to 0; with any larger
            // count they are dropped. Collect_GetDictInfo must find the goods id for the name
            // check.
            if (usergoods.Num <= 1)
            {
                usergoods.Num = 0;
                RoleInfo.GoodsBag.Add(usergoods);
            }
            return;
        }

        // In the park scene the catch tool's on-screen counter is updated before the bag is.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEPARK)
        {
            if (usergoods.GoodsID == ParkRayCast.CATCH_TOOL_ID)
            {
                ParkRayCast.instance.toolNum.Text = usergoods.Num.ToString();
            }
        }

        //遍历列表检查是否有该物品
        for (int i = 0; i < RoleInfo.GoodsBag.Count; ++i)
        {
            // Goods are matched by UniqueID here, unlike UpdateUserGoods, and only the first match
            // is replaced.
            PtCntUserGoodsInfo tempGood = (PtCntUserGoodsInfo)RoleInfo.GoodsBag[i];
            if (tempGood.UniqueID == usergoods.UniqueID)
            {
                Debuger.Log(tempGood.GoodsID);
                // 判断是否有这个收集的物品 有则减数收集则不加数
                if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE 
                    && GetDropManager.instance != null
                    && GetDropManager.instance.Get_FurniCollect_AllGoods.ContainsKey(tempGood.GoodsID))
                    usergoods.Num -= GetDropManager.instance.Get_FurniCollect_AllGoods[tempGood.GoodsID];
                // The adjusted record replaces the stored one. With 10 incoming and 3 still held
                // by the drop manager, the bag shows 7.
                RoleInfo.GoodsBag[i] = usergoods;
                return;
            }
        }

        // No entry had the UniqueID, so the goods are appended unchanged.
        RoleInfo.GoodsBag.Add(usergoods);
    }

    //（背包物品）消耗玩家的物品
    public void ConsumeUserGoods(PtCntUserGoodsInfo usergoods)
    {
        //遍历列表检查是否有该物品
        for (int i = 0; i < RoleInfo.GoodsBag.Count; ++i)
        {
            PtCntUserGoodsInfo tempGood = (PtCntUserGoodsInfo)RoleInfo.GoodsBag[i];
            if (tempGood.UniqueID == usergoods.UniqueID)
            {
                // A Num of 0 removes the stored entry through Remove; any other count replaces it
                // at index i. The special-id check below uses the stored entry's GoodsID.
                if (usergoods.Num == 0)
                    RoleInfo.GoodsBag.Remove(tempGood);
                else
                    RoleInfo.GoodsBag[i] = usergoods;

                if (tempGood.GoodsID == 99023 && UIHouse.instance != null)
                {
                    UIHouse.instance.ReFreshCollectMoneyCard();
                }
                return;
            }
        }
    }

    /// <summary>
    /// Lowers the first entry with the GoodsID by one: Num 3 becomes 2, and Num 1 or less removes
    /// the entry. An absent id changes nothing, and nothing is sent to the server or the UI.
    /// </summary>
    public void ConsumeUserGoodsNum(int goodid)
    {
        //遍历列表检查是否有该物品
        for (int i = 0; i < RoleInfo.GoodsBag.Count; ++i)
        {
            PtCntUserGoodsInfo tempGood = (PtCntUserGoodsInfo)RoleInfo.GoodsBag[i];
            if (tempGood.GoodsID == goodid)
            {
                if (tempGood.Num <= 1)
                    RoleInfo.GoodsBag.Remove(tempGood);
                else
                {
                    tempGood.Num -= 1;
                    RoleInfo.GoodsBag[i] = tempGood;
                }
                break;
            }
        }
    }
    #endregion

    #region 好友关系
    public void GetVisitUserDogsList(PtCntUserDogList dogslist)
    {
        // VisitUserRoleInfo must already hold the visited role; only its dog list is replaced.
        VisitUserRoleInfo.DogList = dogslist;
    }

    public void AddVisitUserDogs()
    {
        // A visit without a dog list adds nothing. Otherwise each dog is passed to newGameMain
        // together with the visited user's id.
        if (VisitUserRoleInfo.DogList == null)
            return;

        foreach (PtCntUserDogInfo tempdoginfo in VisitUserRoleInfo.DogList)
        {
            newGameMain.instance.AddDogInFriendsList(tempdoginfo.DogItemID, tempdoginfo.UserDogID, VisitUserRoleInfo.UserID);
        }
    }

    public void NotifyAddFriend(PtCntUserFriendInfo friendinfo)
    {
        // Add throws if the friend id is already present. If the player is in the house or
        // backyard of this same user, the visit behaviour switches to the friend variant for that
        // place.
        FriendList.Add(friendinfo.FriendUserID, friendinfo);
        if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE
            && friendinfo.FriendUserID == VisitUserRoleInfo.UserID)
        {
            Visit_Behaviour = VISIT_BEHAVIOUR.Friend_House;
        }
        else if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD
            && friendinfo.FriendUserID == VisitUserRoleInfo.UserID)
        {
            Visit_Behaviour = VISIT_BEHAVIOUR.Friend_BackYard;
        }
    }

    public void NotifyDelFriend(int frienduserid)
    {
        // Remove does nothing for an unknown id. The visit behaviour drops to the not-friend
        // variant only while the player is viewing that user's house or backyard.
        FriendList.Remove(frienduserid);
        if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE
                && frienduserid == VisitUserRoleInfo.UserID)
        {
            Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_House;
        }
        else if (newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSBACKYARD
            && frienduserid == VisitUserRoleInfo.UserID)
        {
            Visit_Behaviour = VISIT_BEHAVIOUR.NotFriend_BackYard;
        }
    }
    #endregion

    #region 玩家的数据
    /// <summary>
    /// Role record of the user being visited, read by the visit and friend methods above.
    /// </summary>
    public PtCntUserRoleInfo VisitUserRoleInfo;
    public int visituserselectdog;
    public int visituserselectdogID;
    public VISIT_BEHAVIOUR Visit_Behaviour;
    #endregion
    
    #region 游戏的数据

    public bool winPremier;
    //记录需要提供给游戏服务器游戏信息
    public short Game_ID;
    public int Game_TopScore;
    public byte Game_Mode;
    public int GameToy_ID;
    public string GameToy_Unique;

    //其他数据
    public int UseShampooID;

    //记录游戏信息
    public void SetGameInfo(short gameid, byte gamemode, int score)
    {
        Game_ID = gameid;
        Game_Mode = gamemode;
        Game_TopScore = score;
    }

    //更新滚动消息列表
    public void UpdateScrollerList(ArrayList list)
    {
        // Broadcasts are stored only while chat control is on, which also needs role level 2 or
        // more. Null is ignored, and so is a list of any other ArrayList type, since it fails the
        // as cast.
        if (!IsPGTalkSet)
            return;

        if (list == null)
            return;

        PtCntUserBroadList broadlist = list as PtCntUserBroadList;
        if (broadlist != null)
        {
            MesgScrollerList = broadlist;
            MesgScr_requset_sign = 1;
        }
    }

    public void UseGoodsForShampoo(int shampooid)
    {
        UseShampooID = shampooid;
    }

    //在背包中对宠物使用物品
    public void BagUseDogGoods(int targetuserid, int targetuserdogid, int dogrestoregoodsid, int acttimelen, int addmaturity, int addgold, int addexp)
    {
        // Uses the first bag entry with the goods id: its class picks the network request and its
        // UniqueID is sent. Classes not listed send nothing, and the method returns after the
        // first match either way. The bag itself is not changed here.
        foreach (PtCntUserGoodsInfo usergoods in RoleInfo.GoodsBag)
        {
            if (dogrestoregoodsid == usergoods.GoodsID)
            {
                switch (usergoods.C_GoodsClass)
                {
                    case EnumGoodsClass.EGC_DogCare:
                        NetControl.instance.netbase.UseDogCareGoods(targetuserid, targetuserdogid, dogrestoregoodsid, usergoods.UniqueID, acttimelen, addmaturity, addgold, addexp);
                        break;
                    case EnumGoodsClass.EGC_DogBuffer:
                        NetControl.instance.netbase.UseDogBuffGoods(targetuserdogid, dogrestoregoodsid, usergoods.UniqueID);
                        break;
                    case EnumGoodsClass.EGC_DogRestore:
                        NetControl.instance.netbase.UseDogRestoreGoods(targetuserid, targetuserdogid, dogrestoregoodsid, usergoods.UniqueID, acttimelen, addmaturity, addgold, addexp);
                        break;
                    case EnumGoodsClass.EGC_DogUpgrade:
                        NetControl.instance.netbase.UseDogUpgradeGoods(targetuserid, targetuserdogid, dogrestoregoodsid, usergoods.UniqueID);
                        break;
                    case EnumGoodsClass.EGC_RoleUpgrade:
                        NetControl.instance.netbase.UseRoleUpgradeGoods(dogrestoregoodsid, usergoods.UniqueID);
                        break;
                }
                return;
            }
        }
    }

    //对宠物使用物品成功后更新宠物信息
    public void UseDogGoodsSuccess(PtCntUserDogInfo dog_info)
    {
        // Writes the updated dog back as UpdataDogsInfo does, keeping the stored pattern, equip
        // and motion lists. Unlike UpdataDogsInfo, it always notifies InfoExChange, not only while
        // a selected-dog manager exists.
        for (int i = 0; i < RoleInfo.DogList.Count; ++i)
        {
            PtCntUserDogInfo doginfo = (PtCntUserDogInfo)RoleInfo.DogList[i];
            if (doginfo.UserDogID == dog_info.UserDogID)
            {
                dog_info.PatternList = doginfo.PatternList;
                dog_info.EquipList = doginfo.EquipList;
                dog_info.MotionList = doginfo.MotionList;

                RoleInfo.DogList[i] = dog_info;
                InfoExChange.instance.ModifyDogInfo();
                return;
            }
        }
    }

    //街道的数据
    public Dictionary<int, PtCntStreetLodgerInfo> StreetPlayer;
    /// <summary>
    /// street_start and street_end bound the house numbers stored in StreetPlayer. int.MaxValue and
    /// -1 mark an empty range, and the first lodger collapses both onto its HouseNo.
    /// </summary>
    public int street_start;
    public int street_end;
    public Dictionary<int, PtCntStreetEventInfo> StreetEvent;
    /// <summary>
    /// Window of house numbers whose events StreetEvent keeps, using the same empty markers;
    /// RefreshStreetEvent moves it.
    /// </summary>
    public int event_start;
    public int event_end;
    /// <summary>
    /// When set, RefreshStreetEvent may store the last event of a list under the player's own house
    /// number.
    /// </summary>
    public bool StreetFristFlag;

    public bool isLogin;

    /// <summary>
    /// Creates both maps and sets both ranges to the empty markers, the same state ResetStreetData
    /// restores.
    /// </summary>
    void StreetDataInit()
    {
        //NPC，播放器控制的玩家，都属于-1记录在
        StreetPlayer = new Dictionary<int, PtCntStreetLodgerInfo>();
        street_start = int.MaxValue;
        street_end = -1;

        StreetEvent = new Dictionary<int, PtCntStreetEventInfo>();
        event_start = int.MaxValue;
        event_end = -1;
    }

    //街道的事件信息 街道玩家的信息
    public void ResetStreetData()
    {
        // Clears both maps and returns the ranges to the empty markers, so the next data widens
        // them from scratch.
        StreetPlayer.Clear();
        StreetEvent.Clear();
        street_start = int.MaxValue;
        street_end = -1;
        event_start = int.MaxValue;
        event_end = -1;
    }

    /// <summary>
    /// Each lodger is stored by HouseNo, so a later lodger at the same house replaces the earlier
    /// one, and the overall range only widens. After houses 5 and 12 arrive on an empty street,
    /// street_start is 5 and street_end is 12.
    /// </summary>
    public void GetStreetLodgerListOK(int startHouseNo, byte runway, PtCntStreetLodgerList streetLodgerList)
    {
        int nearStreetStart = int.MaxValue;
        int nearStreetEnd = int.MinValue;

        foreach (PtCntStreetLodgerInfo ptItem in streetLodgerList)
        {
            if (ptItem.HouseNo > nearStreetEnd)
                nearStreetEnd = ptItem.HouseNo;
            if (ptItem.HouseNo < nearStreetStart)
                nearStreetStart = ptItem.HouseNo;

            //记录全街市的位置
            StreetPlayer[ptItem.HouseNo] = ptItem;
            street_start = (ptItem.HouseNo <= street_start) ? ptItem.HouseNo : street_start;
            street_end = (ptItem.HouseNo >= street_end) ? ptItem.HouseNo : street_end;
        }
    }

    public void RefreshStreetEvent(int startHouseNo, int endHouseNo, PtCntStreetEventList streeteventlist)
    {
        #region 客户端记录的事件，尽量与服务器保持相同
        //判断目前客户端的范围，跟随服务器进行扩展。
        if (startHouseNo >= event_end)
        {
            // This branch handles moving forward, or first use while event_end is -1. An existing
            // window keeps ten houses before the new start, so 0..20 followed by a request for
            // 20..40 becomes 10..40. On an empty street event_start is not less than event_end, so
            // a first call for 0..20 gives exactly 0..20.
            event_start = (event_start < event_end) ? startHouseNo - 10 : startHouseNo;
            event_end = endHouseNo;
        }
        else
        {
            // Moving back trims ten houses off the end instead: a window of 20..40 and a request
            // for 0..20 give 0..10.
            event_end = (event_start < event_end) ? endHouseNo - 10 : endHouseNo;
            event_start = startHouseNo;
        }

        int count = 0;
        // Keys are collected into an array first, because removing from the dictionary while
        // enumerating it would throw. The array is sized for every entry, and count tracks how
        // many slots are used.
        int[] delhouse = new int[StreetEvent.Count];
        foreach (KeyValuePair<int, PtCntStreetEventInfo> kvp in StreetEvent)
        {
            // Events outside the new window are dropped, by the key they are kept under, before
            // the fresh list is merged in.
            if (kvp.Value.HouseNo > event_end || kvp.Value.HouseNo < event_start)
            {
                delhouse[count++] = kvp.Key;
            }
        }

        for (int i = 0; i < count; i++)
        {
            StreetEvent.Remove(delhouse[i]);
        }

        // checkedCount counts items while the player's house has not been seen yet. With
        // StreetFristFlag set and no earlier item at RoleInfo.HouseNo, the last item is stored
        // under the player's house number instead of its own. For events at houses 3, 5 and 8 with
        // the player at 4, keys 3 and 5 get their own events and key 4 gets the event of house 8.
        int checkedCount = 0;
        bool isfoundinevent = true;
        foreach (PtCntStreetEventInfo streeteventinfo in streeteventlist)
        {
            if(StreetFristFlag && isfoundinevent)
            {
                checkedCount += 1;
                if(checkedCount == streeteventlist.Count)
                {
                    StreetEvent[RoleInfo.HouseNo] = streeteventinfo;
                    continue;
                }
            }
            // Once an item at the player's house has been stored normally, the last item is no
            // longer redirected.
            if (RoleInfo.HouseNo == streeteventinfo.HouseNo)
                isfoundinevent = false;
            StreetEvent[streeteventinfo.HouseNo] = streeteventinfo;
        }
        #endregion
    }

    #endregion

    #region 签到奖励

    public int continuedays;
    /// <summary>
    /// The setter refreshes the daily reward display in the house scene while the house UI exists,
    /// so values that display reads are best stored before Continue_Days.
    /// </summary>
    public int Continue_Days
    {
        get
        {
            return continuedays;
        }
        set
        {
            continuedays = value;
            if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE
                && UIHouse.instance != null)
                UIHouse.instance.DailyRewardShow();
        }
    }
    public int dailyrewardid;
    public int dailyrewardnum;
    public string TheRandomAwardID;

    /// <summary>
    /// Only the day count changes; the stored award id and count stay as they were.
    /// </summary>
    public void SetContinousLoginAwardDays(int days)
    {
        Continue_Days = days;
    }

    /// <summary>
    /// The award id and count are stored before Continue_Days, because its setter triggers the
    /// house UI refresh, which then runs with both already set.
    /// </summary>
    public void SetContinousLoginAwardDays(int days, int awardid, int num)
    {
        dailyrewardid = awardid;
        dailyrewardnum = num;
        Continue_Days = days;
    }
    #endregion

    #region 音效
    /// <summary>
    /// Cached effect sources, created on first use by the properties below.
    /// </summary>
    AudioSource puton_cloth;
    AudioSource putoff_cloth;
    AudioSource open_door;
    AudioSource putdown_furni;

    /// <summary>
    /// Creates the prefab on first use through HelperTool.NewGameObject and keeps its audio
    /// component. Unity's == null is also true for a destroyed object, so after the object is
    /// destroyed the next read creates it again.
    /// </summary>
    public AudioSource PutOn_Cloth
    {
        get
        {
            if (puton_cloth == null)
            {
                puton_cloth = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/puton_cloth").audio;
            }
            return puton_cloth;
        }
    }

    /// <summary>
    /// Same lazy creation as PutOn_Cloth, for its own prefab.
    /// </summary>
    public AudioSource PutOff_Cloth
    {
        get
        {
            if (putoff_cloth == null)
            {
                putoff_cloth = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/putoff_cloth").audio;
            }
            return putoff_cloth;
        }
    }

    /// <summary>
    /// Same lazy creation as PutOn_Cloth.
    /// </summary>
    public AudioSource Open_Door
    {
        get
        {
            if (open_door == null)
            {
                open_door = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/open_door").audio;
            }
            return open_door;
        }
    }

    /// <summary>
    /// Same lazy creation as PutOn_Cloth.
    /// </summary>
    public AudioSource PutDown_Furni
    {
        get
        {
            if (putdown_furni == null)
            {
                putdown_furni = HelperTool.NewGameObject("01_Sound/Scene/UI/prefab/putdown_furni").audio;
            }
            return putdown_furni;
        }
    }
    #endregion

    public WWW set_image;

    #region 网络的其他数据
    public string m_Account;
    public string m_Password;
    
    public string m_Maccode;

    public string m_PlatKey;

    public bool isguest_login;
    #endregion

    #region 初始化
    /// <summary>
    /// Sets IsFirstStartGame from a marker string in PlayerPrefs: a matching stored marker means
    /// this is not a first start. Otherwise the flag is set and the last-successful-account keys
    /// are cleared, unless a RemPW value exists and is negative. The marker is then written, so the
    /// next start is not treated as the first.
    /// </summary>
    void FirstStartGameInit()
    {
        //因为显示第一次进入的提示，使用数据库存储比较麻烦
        if (PlayerPrefs.HasKey("Fisrtstart") && PlayerPrefs.GetString("Fisrtstart") == "1.36.2")
        {
            PlayerPrefs.SetString("Fisrtstart", "1.36.2");
            IsFirstStartGame = false;
        }
        else
        {
            IsFirstStartGame = true;

            if (!PlayerPrefs.HasKey("RemPW") || PlayerPrefs.GetInt("RemPW") >= 0)
            {
                ClearLaseAccounInfo();
            }
            PlayerPrefs.SetString("Fisrtstart", "1.36.2");
        }
    }
    #endregion

    #region 帐号信息数据

    /// <summary>
    /// These are static, so the device strings survive ReSetGameDate, which only replaces the
    /// instance.
    /// </summary>
    public static string m_machineModel;
	public static string m_machineMacAdressForDomob;
	public static string m_NetStatus;
    public static string m_IDFA;


    public static void SetRequestDomobAdInf(string model, string net, string macAdress, string idfa)
    {
        m_machineModel = model;
        m_NetStatus = net;
        m_machineMacAdressForDomob = macAdress;
        m_IDFA = idfa;
    }

    //账户信息
    public bool HasLocalAccountData;
    /// <summary>
    /// The selected account. Struct assignment copies, so this is separate from its AccounDict
    /// entry and changes must be pushed back with UpdataDictData.
    /// </summary>
    public CtAccounINFO CurCountName;
    /// <summary>
    /// Sorted by main key. For keys made by AddOneAccountInfo, which start with a creation
    /// timestamp, iteration runs oldest first, and this decides what ReturnNextInfo and
    /// CheckExtraAccount pick.
    /// </summary>
    public SortedDictionary<string, CtAccounINFO> AccounDict;  //账号- 密码 - 设置
    /// <summary>
    /// Set only by FirstStartGameInit.
    /// </summary>
    bool IsFirstStartGame;

    /// <summary>
    /// Name of the bound account; HasTieAccount compares it with string.Empty only.
    /// </summary>
    private string BlindAccount = string.Empty;
    /// <summary>
    /// The '|'-joined main-key index as ReadAccountInfo reads it from PlayerPrefs.
    /// </summary>
    private string CountInfoName = string.Empty;
    #endregion

    #region  账户管理

    //是否绑定账户
    public bool HasTieAccount
    {
        // A null passed to SetBindAcc also counts as bound, since only string.Empty compares equal
        // here.
        get { return BlindAccount != string.Empty; }
    }
    //玩家绑定账户
    public void SetBindAcc(string acc)
    {
        BlindAccount = acc;
    }

    //查看绑定账户的账户名
    public string ViewTieAccount()
    {
        return BlindAccount;
    }

    //上一次成功的登录账户
    public bool IsGuestAccount
    {
        // Guest means no last-successful account is stored. LastSucuessAccount returns
        // string.Empty for a missing key, and a stored empty string also counts as guest.
        get
        {
            if (LastSucuessAccount == string.Empty)
                return true;
            return false;
        }
    }
  
    string m_FacebookUserID;
    public string FacebookUserID
    {
        get
        {
            return m_FacebookUserID;
        }

        set
        {
            // Both ID setters reject null with ArgumentNullException, so a backing field can be
            // null only before it is first set.
            if ( value == null )
            {
                throw new System.ArgumentNullException();
            }
            m_FacebookUserID = value;
        }
    }

    string m_FacebookPlatKey;
    public string FacebookPlatKey
    {
        get
        {
            return m_FacebookPlatKey;
        }

        set
        {
            if ( value == null )
            {
                throw new System.ArgumentNullException();
            }
            m_FacebookPlatKey = value;
        }
    }
   
    //获取上次成功登陆账户的账户信息
    public string LastSucuessAccount
    {
        // Reads the account saved by SetLastSucessAccount, or string.Empty once
        // ClearLaseAccounInfo has deleted the key.
        get
        {
            if (PlayerPrefs.HasKey("pwsds"))
                return PlayerPrefs.GetString("pwsds");
            return string.Empty;
        }
    }

    public string LastSucessPw
    {
        get
        {
            if (PlayerPrefs.HasKey("ok"))
                return PlayerPrefs.GetString("ok");
            return string.Empty;

        }
    }

    public int LastSucessID
    {
        // Gives -1 when no id has been stored.
        get
        {
            if (PlayerPrefs.HasKey("user|Name"))
                return PlayerPrefs.GetInt("user|Name");
            return -1;
        }
        set
        {
            PlayerPrefs.SetInt("user|Name", value);
        }
    }
    //存储上次成功登陆的账户和密码
    public void SetLastSucessAccount(string acc, string pw)
    {
        // Writes the pair that LastSucuessAccount and LastSucessPw read back; ClearLaseAccounInfo
        // deletes both keys.
        PlayerPrefs.SetString("ok", pw);
        PlayerPrefs.SetString("pwsds", acc);
    }
    public void ClearLaseAccounInfo()
    {
        PlayerPrefs.DeleteKey("pwsds");
        PlayerPrefs.DeleteKey("ok");
    }
    //创建新的账号的信息
    public void CreatAcountInfo(string acc, string pw)
    {
        // An account that is already stored is rebuilt through UpdateMainKey, with a new main key
        // and default settings; IsContainSetCurAccout has already made it current. Only a new
        // account triggers the 40-entry trim in CheckExtraAccount.
        if (IsContainSetCurAccout(acc))
        {
            UpdateMainKey(acc, pw);
            return;
        }

        CurCountName = AddOneAccountInfo(acc, pw);
        HasLocalAccountData = true;
        CheckExtraAccount();
    }

    string CalGameSettingString(CtAccounINFO count)
    {
        // Concatenates the eight flag characters and the parent-control password in the order
        // AddOneAccountInfo and ReadOneAccountInfo parse. Flags 1,0,1,1,0,0,0,0 with password 1234
        // give 101100001234, the 12 characters ReadOneAccountInfo accepts.
        string temp = count.IsRemPsw.ToString() + count.IsAutoLog.ToString() + count.IsMusic.ToString()
                                + count.IsSound.ToString() + count.IsFacebook.ToString()
                                    + count.IsTwitter.ToString() + count.IsParentMailBoxControl.ToString()
                                     + count.IsParentTalkControl.ToString() + count.ParentControlPW;
        return temp;
    }
    CtAccounINFO AddOneAccountInfo(string acc, string pw)
    {
        CtAccounINFO info = new CtAccounINFO();
        // The main key is a yyyyMMddHHmmss timestamp plus the account's first four characters, so
        // account abcdef gets a key ending in abcd. An account shorter than four characters makes
        // Substring throw ArgumentOutOfRangeException. Two accounts created in the same second
        // with the same prefix get the same key, and the second replaces the first.
        info.MainKey = System.DateTime.Now.ToString("yyyyMMddHHmmss") + acc.Substring(0, 4);
        info.Account = acc;
        // The three data keys come from the main key with the suffixes _n, _c and _e. MainInfo
        // joins them with '*' so that ReadOneAccountInfo can find them again.
        info.AccountKey = info.MainKey + "_n";
        info.PWKey = info.MainKey + "_c";
        info.SettingKey = info.MainKey + "_e";
        // New accounts start from GameDefaultSetting: its first eight characters are the flags and
        // the rest is the parent-control password. It must hold at least eight characters for
        // ToCharArray.
        char[] tempChar = CatsGameDefines.GameDefaultSetting.ToCharArray(0, 8);
        info.IsRemPsw = tempChar[0];
        info.IsAutoLog = tempChar[1];
        info.IsMusic = tempChar[2];
        info.IsSound = tempChar[3];
        info.IsFacebook = tempChar[4];
        info.IsTwitter = tempChar[5];
        info.IsParentMailBoxControl = tempChar[6];
        info.IsParentTalkControl = tempChar[7];
        info.ParentControlPW = CatsGameDefines.GameDefaultSetting.Substring(8);
        info.MainInfo = info.AccountKey + '*' + info.PWKey + '*' + info.SettingKey;
        AccounDict[info.MainKey] = info;

        // Saves the account, password, settings and '*' record under their keys, then rewrites the
        // whole index and marks this account as current in PlayerPrefs.
        PlayerPrefs.SetString(info.AccountKey, info.Account);
        PlayerPrefs.SetString(info.PWKey, pw);
        PlayerPrefs.SetString(info.SettingKey, CatsGameDefines.GameDefaultSetting);
        PlayerPrefs.SetString(info.MainKey, info.MainInfo);
        //到保存总的账户索引
        PlayerPrefs.SetString(CatsGameDefines.DefaultAccountInfo, CalAllCountInfoKey());
        PlayerPrefs.SetString(CatsGameDefines.CurConutMainKeyStr, info.MainKey);


        return info;
    }

    /// <summary>
    /// Clears CurCountName first if it is the account being deleted. For an unknown key,
    /// AccounDict's indexer then throws KeyNotFoundException before any PlayerPrefs key is deleted.
    /// </summary>
    public void DeleteOneConuntInfo(string dele_mainKey)
    {
        if (dele_mainKey == CurCountName.MainKey)
        {
            CurCountName = new CtAccounINFO();
            CurCountName.MainKey = string.Empty;
        }
        CtAccounINFO tempInfo = AccounDict[dele_mainKey];
        PlayerPrefs.DeleteKey(tempInfo.AccountKey);
        PlayerPrefs.DeleteKey(tempInfo.PWKey);
        PlayerPrefs.DeleteKey(tempInfo.SettingKey);
        PlayerPrefs.DeleteKey(tempInfo.MainKey);
        AccounDict.Remove(dele_mainKey);

        // With no accounts left, the index key is deleted and local data is marked absent.
        // Otherwise, if the current account was removed, the first account in sorted order becomes
        // current, and both the current key and the index are rewritten.
        if (AccounDict.Count == 0)
        {
            HasLocalAccountData = false;
            CurCountName = new CtAccounINFO();
            CountInfoName = string.Empty;
            PlayerPrefs.DeleteKey(CatsGameDefines.DefaultAccountInfo);
        }
        else
        {
            if (CurCountName.MainKey == string.Empty)
            {
                CurCountName = ReturnNextInfo();
            }
            PlayerPrefs.SetString(CatsGameDefines.CurConutMainKeyStr, CurCountName.MainKey);
            PlayerPrefs.SetString(CatsGameDefines.DefaultAccountInfo, CalAllCountInfoKey());

        }

    }
    /// <summary>
    /// Takes the first value in AccounDict's key order when no account is current, and returns
    /// CurCountName. With an empty dictionary, CurCountName is returned unchanged.
    /// </summary>
    CtAccounINFO ReturnNextInfo()
    {
        CtAccounINFO newone = new CtAccounINFO();
        newone.MainKey = string.Empty;
        foreach (CtAccounINFO temp in AccounDict.Values)
        {
            if (CurCountName.MainKey == string.Empty)
            {
                CurCountName = temp;
            }
            break;
        }

        return CurCountName;
    }

    /// <summary>
    /// Joins the main keys in sorted order with '|', for example A|B|C; an empty dictionary gives
    /// string.Empty. ReadAccountInfo splits this string back into keys.
    /// </summary>
    string CalAllCountInfoKey()
    {
        string AllOne = string.Empty;
        foreach (CtAccounINFO temp in AccounDict.Values)
        {
            if (AllOne == string.Empty)
            {
                AllOne = temp.MainKey;
            }
            else
            {
                AllOne = AllOne + '|' + temp.MainKey;
            }
        }
        return AllOne;
    }

    //设置当前的账户信息
    public bool IsContainSetCurAccout(string acc)
    {
        // Returns false whenever no local data is loaded. A match that is not already current
        // becomes CurCountName and its main key is saved as current, so this check also switches
        // the selected account.
        Debuger.Log("account: " + acc);
        bool hasThisAccount = false;
        string tempEq = string.Empty;
        if (!HasLocalAccountData)
            return false;
        if (CurCountName.Account == acc)
            return true;
        foreach (CtAccounINFO temp in AccounDict.Values)
        {
            if (temp.Account == acc)
            {
                hasThisAccount = true;
                CurCountName = temp;
                tempEq = temp.MainKey;
                PlayerPrefs.SetString(CatsGameDefines.CurConutMainKeyStr, CurCountName.MainKey);
                break;
            }
        }
        return hasThisAccount;
    }

    // 更新已有的账户信息
    void UpdateMainKey(string acc, string pw)
    {
        // Deletes the stored record for the account and creates a new one with the new password.
        // Because AddOneAccountInfo writes GameDefaultSetting, the account's saved flags return to
        // their defaults.
        CtAccounINFO temp = new CtAccounINFO();
        foreach (CtAccounINFO count in AccounDict.Values)
        {
            Debuger.Log("account: " + count.Account + " ak " + count.AccountKey + " " + count.MainKey + " " + count.MainInfo);
            if (count.Account == acc)
            {
                temp = count;
                DeleteOneConuntInfo(count.MainKey);
                break;
            }
        }
        CurCountName = AddOneAccountInfo(acc, pw);
        HasLocalAccountData = true;
    }
    void CheckExtraAccount()
    {
        string tempeq = string.Empty;
        // A trim happens only above 40 accounts, and each call deletes just one: the first in
        // sorted order, which for timestamp keys is the oldest.
        if (AccounDict.Count > 40)
        {
            foreach (CtAccounINFO countinfo in AccounDict.Values)
            {
                if (tempeq == string.Empty)
                {
                    tempeq = countinfo.MainKey;
                    DeleteOneConuntInfo(tempeq);
                    break;
                }
            }
        }
    }

    //读取账户信息
    void ReadAccountInfo()
    {
        // Starts from an empty state, so every stored account is loaded again from PlayerPrefs
        // each time this runs.
        HasLocalAccountData = false;
        AccounDict = new SortedDictionary<string, CtAccounINFO>();
        CurCountName = new CtAccounINFO();

        string tempcurconuntst = string.Empty;
        if (PlayerPrefs.HasKey(CatsGameDefines.DefaultAccountInfo))
        {
            CountInfoName = PlayerPrefs.GetString(CatsGameDefines.DefaultAccountInfo);
            HasLocalAccountData = true;
        }
        if (PlayerPrefs.HasKey(CatsGameDefines.CurConutMainKeyStr))
        {
            tempcurconuntst = PlayerPrefs.GetString(CatsGameDefines.CurConutMainKeyStr);
        }
        // With no index stored, CountInfoName is empty and Split yields one empty key, which fails
        // in ReadOneAccountInfo and adds nothing. A key repeated in the index is loaded once.
        string[] allkeys = CountInfoName.Split(new char[] { '|' });
        for (int i = 0; i < allkeys.Length; i++)
        {
            if (AccounDict.ContainsKey(allkeys[i]))
                continue;
            CtAccounINFO newone = new CtAccounINFO();
            newone.MainKey = allkeys[i];
            if (ReadOneAccountInfo(allkeys[i], out newone))
            {
                AccounDict.Add(newone.MainKey, newone);
            }
        }

        // 读取默认账户
        if (tempcurconuntst.Length < 1)
        {
            // Without a stored current key, the last key in the index is used. If the chosen key
            // did not load, the index key is deleted and local data is marked absent, even when
            // other accounts did load.
            tempcurconuntst = allkeys[allkeys.Length - 1];
        }
        if (AccounDict.ContainsKey(tempcurconuntst))
        {
            CurCountName = AccounDict[tempcurconuntst];
        }
        else
        {
            PlayerPrefs.DeleteKey(CatsGameDefines.DefaultAccountInfo);
            HasLocalAccountData = false;
        }
    }

    //读取单个账户的信息
    bool ReadOneAccountInfo(string accinfo_key, out CtAccounINFO curcountinnfo)
    {
        // Expects the main key's value to be accountKey*pwKey*settingKey and the settings value to
        // be exactly 12 characters. Any other shape, or any exception, returns false with MainInfo
        // empty, and ReadAccountInfo then skips the account.
        CtAccounINFO tempCountInfo = new CtAccounINFO();
        try
        {
            string[] strOne = PlayerPrefs.GetString(accinfo_key).Split(new char[] { '*' });
            if (strOne.Length != 3)
            {
                tempCountInfo.MainInfo = string.Empty;
                curcountinnfo = tempCountInfo;
                return false;
            }
            tempCountInfo.MainInfo = PlayerPrefs.GetString(accinfo_key);
            tempCountInfo.MainKey = accinfo_key;
            tempCountInfo.AccountKey = strOne[0];
            tempCountInfo.PWKey = strOne[1];
            tempCountInfo.SettingKey = strOne[2];
            tempCountInfo.Account = PlayerPrefs.GetString(strOne[0]);
            tempCountInfo.Password = PlayerPrefs.GetString(strOne[1]);
            string tempstr = PlayerPrefs.GetString(strOne[2]);
            if (tempstr.Length == 12)
            {
                char[] tempChar = tempstr.ToCharArray(0, 8);
                tempCountInfo.IsRemPsw = tempChar[0];
                tempCountInfo.IsAutoLog = tempChar[1];
                tempCountInfo.IsMusic = tempChar[2];
                tempCountInfo.IsSound = tempChar[3];
                tempCountInfo.IsFacebook = tempChar[4];
                tempCountInfo.IsTwitter = tempChar[5];
                tempCountInfo.IsParentMailBoxControl = tempChar[6];
                tempCountInfo.IsParentTalkControl = tempChar[7];
                tempCountInfo.ParentControlPW = tempstr.Substring(8);
            }
            else
            {
                Debuger.Log("Sth's Wrong....Tell...Sam.....");
                tempCountInfo.MainInfo = string.Empty;
                curcountinnfo = tempCountInfo;
                return false;
            }
            curcountinnfo = tempCountInfo;
            return true;
        }
        catch (System.Exception ex)
        {
            Debuger.Log(ex.Source + "Error");
            tempCountInfo.MainInfo = string.Empty;
            curcountinnfo = tempCountInfo;
            return false;
        }

    }

    //查看账号
    public string CurCount
    {
        // Needs local data and a non-empty account name; otherwise the result is string.Empty.
        get
        {
            if (HasLocalAccountData && CurCountName.Account.Length > 0)
            {
                return CurCountName.Account;
            }
            return string.Empty;
        }
        // Writes the new name to PlayerPrefs under AccountKey and copies CurCountName back into
        // AccounDict; the '*' record and the index are unchanged.
        set
        {
            CurCountName.Account = value;
            PlayerPrefs.SetString(CurCountName.AccountKey, value);
            UpdataDictData();
        }
    }
    //查看密码
    public string CurPW
    {
        get
        {
            if (HasLocalAccountData && CurCountName.Password.Length>0)
            {
                return CurCountName.Password;
            }
            return string.Empty;
        }
        // Like CurCount, but the value is stored under PWKey.
        set
        {
            CurCountName.Password = value;
            PlayerPrefs.SetString(CurCountName.PWKey, value);
            UpdataDictData();
        }
    }
    //是否需要记录密码
    bool CurPWSet
    {
        // Without local data the getter returns a fixed default: true here and for the other flags
        // except CurLoginSet. Each setter rewrites the whole settings string from CurCountName and
        // pushes the struct back with UpdataDictData.
        get
        {
            if (HasLocalAccountData)
            {
                return CurCountName.IsRemPsw == '1';
            }
            return true;
        }
        set
        {
            if (value)
            {
                CurCountName.IsRemPsw = '1';
            }
            else
            {
                CurCountName.IsRemPsw = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }
    //是否自动登录
    bool CurLoginSet
    {
        // Defaults to false without local data, unlike the other flags.
        get
        {
            if (HasLocalAccountData)
            {
                return CurCountName.IsAutoLog == '1';
            }
            return false;
        }
        set
        {
            if (value)
            {
                CurCountName.IsAutoLog = '1';
            }
            else
            {
                CurCountName.IsAutoLog = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    bool CurFaceBookSet
    {
        get
        {
            if (HasLocalAccountData)
            {
                return CurCountName.IsFacebook == '1';
            }
            return true;
        }
        set
        {
            if (value)
            {
                CurCountName.IsFacebook = '1';
            }
            else
            {
                CurCountName.IsFacebook = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    bool CurMusicSet
    {
        get
        {
            if (HasLocalAccountData)
            {
                return CurCountName.IsMusic == '1';
            }
            return true;
        }
        set
        {
            if (value)
            {
                CurCountName.IsMusic = '1';
            }
            else
            {
                CurCountName.IsMusic = '0';
            }
            Debuger.Log(CurCountName.IsMusic + "CurCountName.IsMusic");
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    bool CurSoundSet
    {
        get
        {
            if (HasLocalAccountData)
            {
                return CurCountName.IsSound == '1';
            }
            return true;
        }
        set
        {
            if (value)
            {
                CurCountName.IsSound = '1';
            }
            else
            {
                CurCountName.IsSound = '0';
            }
            Debuger.Log(CurCountName.IsMusic + "CurCountName.IsMusic");
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    bool CurTwitterkSet
    {
        get
        {
            if (HasLocalAccountData)
            {
                return CurCountName.IsTwitter == '1';
            }
            return true;
        }
        set
        {
            if (value)
            {
                CurCountName.IsTwitter = '1';
            }
            else
            {
                CurCountName.IsTwitter = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    /// <summary>
    /// The parent-control getters skip the HasLocalAccountData check and read the flag directly.
    /// </summary>
    bool CurParentMailBoxSet
    {
        get
        {
            return CurCountName.IsParentMailBoxControl == '1';
        }
        set
        {
            if (value)
            {
                CurCountName.IsParentMailBoxControl = '1';
            }
            else
            {
                CurCountName.IsParentMailBoxControl = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }

    }
    bool CurParentTalkSet
    {
        get
        {
            return CurCountName.IsParentTalkControl == '1';
        }
        set
        {
            if (value)
            {
                CurCountName.IsParentTalkControl = '1';
            }
            else
            {
                CurCountName.IsParentTalkControl = '0';
            }
            PlayerPrefs.SetString(CurCountName.SettingKey, CalGameSettingString(CurCountName));
            UpdataDictData();
        }
    }

    /// <summary>
    /// The getter always returns true, and the setter discards its value.
    /// </summary>
    public bool IsRemPw
    {
        get
        {
            return true;
        }
        set
        {
        }
    }

    /// <summary>
    /// The getter always returns false, and the setter discards its value.
    /// </summary>
    public bool IsAutoLog
    {
        get
        {
            return false;
        }
        set
        {
        }
    }

    //是否开启脸书
    public bool Isfacebook
    {
        // GetPlayerSetting returns 0 for a missing key, and SetPlayerSetting writes only 1 or -1,
        // so 0 means never set. This setting therefore defaults to on, and only -1 turns it off.
        get
        {
            if (GetPlayerSetting("facebookset") == 0)
                return true;

            if (GetPlayerSetting("facebookset") < 0)
                return false;

            return true;
        }
        set
        {
            SetPlayerSetting("facebookset", value);
        }
    }

    //是否开启音乐
    public bool Ismusic
    {
       
        get
        {
            if (GetPlayerSetting("musicset") == 0)
                return true;

            if (GetPlayerSetting("musicset") < 0)
                return false;
            return true;
        }
        // Saves the choice and starts or stops the music source at once; MusicManager.instance
        // must exist.
        set
        {
            SetPlayerSetting("musicset", value);
            OpCloseMusicEffect(value);
        }
    }

    //是否开启音效
    public bool Issound
    {
        get
        {
            if (GetPlayerSetting("soundset") == 0)
                return true;

            if (GetPlayerSetting("soundset") < 0)
                return false;

            return true;
        }
        // Saves the choice and applies it through the global listener volume.
        set
        {
            SetPlayerSetting("soundset", value);
            OpCloseSoundEffect(value);
        }
    }
    //开启推特设置
    public bool Istwitter
    {
        get
        {
            if (GetPlayerSetting("twitterset") == 0)
                return true;

            if (GetPlayerSetting("twitterset") < 0)
                return false;

            return true;
        }
        set
        {
            SetPlayerSetting("twitterset", value);
        }
    }

    //家长开启的信箱控制
    public bool IsPGMailBox
    {
        get
        {
            // Below role level 2 this control reads as off whatever is stored; from level 2 on, a
            // missing value means on.
            if (RoleInfo.Level < 2)
                return false;

            if (GetPlayerSetting("PGMailBox") == 0)
                return true;

            if (GetPlayerSetting("PGMailBox") < 0)
                return false;

            return true;
        }
        set
        {
            SetPlayerSetting("PGMailBox", value);
        }
    }
    //家长开启的聊天控制
    public bool IsPGTalkSet
    {
        get
        {
            // Same level gate as IsPGMailBox; UpdateScrollerList depends on this value.
            if (RoleInfo.Level < 2)
                return false;

            if (GetPlayerSetting("PGTalkSet") == 0)
                return true;

            if (GetPlayerSetting("PGTalkSet") < 0)
                return false;

            return true;
        }
        set
        {
            SetPlayerSetting("PGTalkSet", value);
        }
    }

    //家长开启的内购控制
    public bool IsPGMoneySet
    {
        get
        {
            // Unlike the other parent controls, a missing value reads as off, and only a stored 1
            // turns this on.
            if (GetPlayerSetting("PGMoneySet") == 0)
                return false;

            if (GetPlayerSetting("PGMoneySet") < 0)
                return false;

            return true;
        }
        set
        {
            SetPlayerSetting("PGMoneySet", value);
        }
    }

    //衣服的穿脱性
    public bool IsClothInVisable
    {
        get
        {
            // The getter always returns false, while the setter still saves its value under
            // ClothInVisableSet.
            return false;
        }
        set
        {
            SetPlayerSetting("ClothInVisableSet", value);
        }
    }

    /// <summary>
    /// 查看是否显示kakao小眼睛
    /// </summary>
    public bool IsKakaoIcon
    {
        get
        {
            // A missing value and -1 both read as off.
            if (GetPlayerSetting("IsKakaoIconSet") == 0)
                return false;

            if (GetPlayerSetting("IsKakaoIconSet") < 0)
                return false;

            return true;
        }
        set
        {
            SetPlayerSetting("IsKakaoIconSet", value);
        }
    }
    public bool IsKakaoIconShow
    {
        get
        {
            // True only when the icon setting is off and the game runs as the matching
            // EGameVersion edition.
            if (!IsKakaoIcon && CatsGameDefines.GameVersion == EGameVersion.Kakao)
                return true;
            return false;
        }
    }
    //获取设置   正数为开启的，负数为关闭
    int GetPlayerSetting(string key)
    {
        // Positive means on and negative means off. A missing key reads as 0, which each caller
        // maps to its own default.
        if ( PlayerPrefs.HasKey(key) )
            return PlayerPrefs.GetInt(key);
        else
            return 0;
    }

    //保存设置
    void SetPlayerSetting(string key, bool value)
    {
        // Writes only 1 or -1, never 0, so callers can tell a stored choice from a missing key.
        if (value)
        {
            PlayerPrefs.SetInt(key,1);
        }
        else
        {
            PlayerPrefs.SetInt(key,-1);
        }
    }

    //同步打开关闭音乐的设置
    void OpCloseMusicEffect(bool isplay)
    {
        // MusicManager's AudioSource is started only if it is not playing and stopped only if it
        // is, so repeated calls do not restart the track.
        AudioSource music = MusicManager.instance.GetComponent<AudioSource>();
        if (isplay)
        {
            if (!music.isPlaying)
            {
                music.Play();
            }
        }
        else if (music.isPlaying)
        {
            music.Stop();
        }
        
    }

    //同步打开关闭音效的设置
    void OpCloseSoundEffect(bool isplay)
    {
        // Does nothing in the LoadingLevel scene, so there the choice is saved but the volume is
        // not changed. Elsewhere the global volume becomes 1 or 0.
        if (Application.loadedLevelName == "LoadingLevel")
            return;

        if (isplay)
        {
            AudioListener.volume = 1;
        }
        else
        {
            AudioListener.volume = 0;
        }
    }

    //更新账号信息
    void UpdataDictData()
    {
        // A default CtAccounINFO has a null MainKey, which SortedDictionary rejects, so nothing is
        // synced in that case. Otherwise the entry is removed and added again to store the current
        // struct value.
        if (CurCountName.MainKey == null)
            return;

        AccounDict.Remove(CurCountName.MainKey);
        AccounDict.Add(CurCountName.MainKey, CurCountName);
    }
    #endregion

    #region 邮件数据
    /// <summary>
    /// Mail keyed by MailID, kept in ascending order.
    /// </summary>
    public SortedDictionary<long, PtCntUserMailInfo> Mail_list;

    /// <summary>
    /// -1 marks each value as not yet known; MailListReceiveMailData fills them from the first and
    /// last pages.
    /// </summary>
    public long Olderest_Mail_ID;
    public long Newest_Mail_ID;
    public long Mail_Count;
    public long NewMailCout;


    void MailDataInit()
    {
        Mail_list = new SortedDictionary<long, PtCntUserMailInfo>();
        Mail_Count = -1;
        Olderest_Mail_ID = -1;
        Newest_Mail_ID = -1;
        NewMailCout = -1;
    }

    public void MailListReceiveMailData(byte pageno, byte totalpage, PtCntUserMailList maillist)
    {
        //每页第一封的ID与本地的不同，就计算新邮件的数量
        if (pageno == 1 && maillist.Count > 0)
        {
            PtCntUserMailInfo ptuserinfo = (PtCntUserMailInfo)maillist[0];
            // An unchanged newest id on page 1 ends the refresh: nothing is merged and no further
            // page is requested.
            if (Newest_Mail_ID == ptuserinfo.MailID)
                return;

            // The new-mail count is the difference of ids, taken only when a newest id was already
            // known: a previous 100 and a new first mail of 105 give 5. The first load leaves
            // NewMailCout at -1.
            if (Newest_Mail_ID != -1)//每次刷新有新邮件需要记录数量
                NewMailCout = ptuserinfo.MailID - Newest_Mail_ID;
            Newest_Mail_ID = ptuserinfo.MailID;
        }

        //最后一算的最后一条数据作为最后一封的ID
        if (pageno == totalpage && maillist.Count > 0)
        {
            PtCntUserMailInfo ptuserinfo = (PtCntUserMailInfo)maillist[maillist.Count - 1];
            Olderest_Mail_ID = ptuserinfo.MailID;
        }

        // Mail is merged in list order until an id is already known. Meeting a known id returns at
        // once, so Mail_Count is not updated and no later page is requested.
        foreach (PtCntUserMailInfo tempinfo in maillist)
        {
            //添加列表
            long tempkey = tempinfo.MailID;
            if (!Mail_list.ContainsKey(tempinfo.MailID))
                Mail_list.Add(tempkey, tempinfo);
            else
                return;
        }
        Mail_Count = Mail_list.Count;

        //获得下一页的数据协议
        if (pageno + 1 <= totalpage)
        {
            // Paging continues through a server request for the next page rather than a loop here,
            // and nothing is requested after the last page.
            NetControl.instance.netbase.GetMyMailList((byte)(pageno + 1));
        }
    }

    public void MailListDelMail(long mailid)
    {
        Mail_list.Remove(mailid);
    }

    /// <summary>
    /// The record is marked read and stored back by removing it and adding it again under the same
    /// id. For an id not in the list, TryGetValue leaves a default record, which is then added
    /// marked read.
    /// </summary>
    public void MailListReadUpdate(long mailid)
    {
        PtCntUserMailInfo mailinfo = new PtCntUserMailInfo();
        Mail_list.TryGetValue(mailid, out mailinfo);
        mailinfo.IsReaded = 1;
        Mail_list.Remove(mailid);
        Mail_list.Add(mailid, mailinfo);
    }
    #endregion

    #region 任务之间
    //任务数据

    public PtCntUserTaskList PlayerTaskList = new PtCntUserTaskList();
    /// <summary>
    /// Starting at -1 makes the first ChangeTaskNum differ, so its count reaches the UI even when
    /// it is 0.
    /// </summary>
    public int PlayerTaskNum = -1;//每种任务的数量发生变化的时候才改变。
    /// <summary>
    /// Finished task ids waiting to be shown; CheckFinishTask takes them from the end.
    /// </summary>
    public List<int> FinishTaskList = new List<int>();
    #endregion

    #region 掉落的任务
    /// <summary>
    /// 检查任务是否完成
    /// 任务未查过的时候，进行判断
    /// </summary>
    public void CheckFinishTask()
    {
        // Nothing is shown without the main game object, or in the bath, contest and kennel
        // scenes; the queue simply waits.
        if (newGameMain.instance == null || newGameMain.instance.curScene == newGameMain.GameScene._GAMEBATHROOM
            || newGameMain.instance.curScene == newGameMain.GameScene._GAMECONTEST
            || newGameMain.instance.curScene == newGameMain.GameScene._GAMEKENNEL)
            return;

        //开始计算是否有任务
        if (FinishTaskList != null
            && UIHouse.instance != null
            && FinishTaskList.Count > 0
            && UIHouse.instance.task_state == UIHouse.UI_TASK_STATE.Empty_State)
        {
            // Shows at most one task per call, and only while the house task UI is empty. It takes
            // the newest id, so queued tasks appear last in, first out.
            UIHouse.instance.HasOneTaskFinish(FinishTaskList[FinishTaskList.Count - 1]);
            FinishTaskList.RemoveAt(FinishTaskList.Count - 1);
        }
    }
    #endregion

    //根据玩家正在做的任务数量进行减少数字
    public void ChangeTaskNum(PtCntUserTaskList tasklist)
    {
        // Counts tasks whose TaskManager entry has TaskType 0; with no task table loaded the count
        // stays 0.
        int tempTaskNum=0;

        if (TaskManager.TaskInfo_List != null)
        {
            foreach (PtCntUserTaskInfo ptuser in tasklist)
            {
                TaskManager.TaskInfo tempinfo = TaskManager.TaskInfo_List[ptuser.TaskID];
                if (tempinfo.TaskType == 0)
                {
                    tempTaskNum++;
                }
            }
        }

        // The UI and PlayerTaskNum change only together, so a change made while the house UI is
        // absent is still pushed on a later call.
        if (PlayerTaskNum != tempTaskNum
            && UIHouse.instance != null)
        {
            UIHouse.instance.SetTaskNum(tempTaskNum);
            PlayerTaskNum = tempTaskNum;
        }
    }

    public void ReSetPlayerTaskList(PtCntUserTaskList newtasklist)
    {
        // Replaces the list, rebuilds the house task list and resets the tutorial. In the house,
        // street or park scene, if the tutorial step for one specific task id is unfinished, it is
        // handed to that scene's manager.
        PlayerTaskList = newtasklist;
        if (UIHouse.instance != null)
        {
            UIHouse.instance.CreateTaskList();
        }
        if (UITutorial.instance != null)
        {
            UITutorial.instance.ReSetCurTutorial(newtasklist);
            switch (newGameMain.instance.curScene)
            {
                case newGameMain.GameScene._GAMEHOUSE:
                    if (UITutorial.instance.CheckCurTaskAndUnFinished(1009))
                    {
                        FurniControlManager.instance.DisposeCollectTask();
                    }
                    break;

                case newGameMain.GameScene._GAMESTREET:
                    if (UITutorial.instance.CheckCurTaskAndUnFinished(1016))
                    {
                        StreetManager.instance.DisposeEventTask();
                        return;
                    }

                    break;
                case newGameMain.GameScene._GAMEPARK:
                    if (UITutorial.instance.CheckCurTaskAndUnFinished(1018))
                    {
                        ParkRayCast.instance.DisposeCatchAnimalTask();
                        return;
                    }

                    break;
            }
        }
    }
    #region 宠物比赛的数据
    public bool NeverExChangeGoldFlag = true;  //一次性的点击赠送券而已，并且在登陆时重新设置
    public CTBattleInfo ContestBattleInfo;
    #endregion

    #region 宠物公会
    public void UpdateRoleClanInfo(PtGuildInfo info, bool IsUpdateClanShowInfo = false)
    {
        // Copies the guild flag, id and name into RoleInfo. The post becomes 1 when the guild's
        // chair user id equals the role's user id, and 9 otherwise.
        RoleInfo.InGuildFlag = info.GuildFlag;
        RoleInfo.InGuildID = info.GuildID;
        RoleInfo.InGuildName = info.GuildName;
        if (info.C_ChairUserID == RoleInfo.UserID)
            RoleInfo.InGuildPost = 1;
        else
            RoleInfo.InGuildPost = 9;
        // The shared guild display is updated only when asked for.
        if (IsUpdateClanShowInfo)
            ClanShowInfo.instance.MyGuildInfo = info;
    }
    public void ClearClanInfo()
    {
        // Resets the score, id and name as well as the guild display; InGuildFlag and InGuildPost
        // keep their values.
        RoleInfo.GuildScore = 0;
        RoleInfo.InGuildID = 0;
        RoleInfo.InGuildName = string.Empty;
        ClanShowInfo.instance.ResetDate();
    }
    #endregion

    #region 手机的通知推送
    /// <summary>
    /// Maps each notification key to an integer value; NotificationInit refills it.
    /// </summary>
    private Dictionary<string, int> mNotificationContent = new Dictionary<string, int>();

    void NotificationInit()
    {
        // Cleared first, so the Add calls below do not meet existing keys when init runs again.
        mNotificationContent.Clear();
        mNotificationContent.Add(CatsGameDefines.Notification_Dogs_Hungry_And_Thrirsty, 28800);
        mNotificationContent.Add(CatsGameDefines.Notification_Dogs_Sick, 86400);
        mNotificationContent.Add(CatsGameDefines.Notification_Dogs_Miss_You, 259200);
        mNotificationContent.Add(CatsGameDefines.Notification_Dogs_Sad, 2592000);
    }

    public Dictionary<string, int> Notification
    {
        get
        {
            // Returns the dictionary itself, so changes made by callers affect this instance's
            // table.
            return mNotificationContent;
        }
    }
    #endregion

    #region 玩家黑名单
    /// <summary>
    /// The null initialiser is replaced with a new list by RoleInfoInit during construction.
    /// </summary>
    public List<PtCntUserFriendInfo> BlackList = null;
    #endregion

    #region 好友踢出天數紀錄
    public int FriendList_Index = 0; //知道是第幾個人的狀態
    #endregion

    #region Baby Dog
    public PtUserBabyDogInfo BabyDogInfo;
    //每一個小孩資訊
    public PtUserBabyDogList BabyDogList;
    /// <summary>
    /// Position in BabyDogList; GetNextBaby advances it and ReSetWhenQuitNursert resets it.
    /// </summary>
    int currentBabyIndex = 0;
    /// <summary>
    /// Linear scan by FriendUserID over the list that RoleInfoInit creates.
    /// </summary>
    public bool IsInBlackList(int userId)
    {
        for (int i = 0, count = BlackList.Count; i < count; i++)
        {
            if (BlackList[i].FriendUserID == userId)
            {
                return true;
            }
        }
        return false;
    }

    public PtUserBabyDogInfo GetNextBaby()
    {
        PtUserBabyDogInfo info;
        try
        {
            // The index wraps at UINursery.MAXCOUNT: with MAXCOUNT of 4, index 3 moves to 0. If
            // the new index is past the end of the list, or the list is null, the exception is
            // caught and a placeholder with BabyDogID -1 is returned. The result is also stored in
            // BabyDogInfo.
            currentBabyIndex = ++currentBabyIndex % UINursery.MAXCOUNT;
            info = (PtUserBabyDogInfo)BabyDogList[currentBabyIndex];
        }
        catch
        {
            info = new PtUserBabyDogInfo();
            info.BabyDogID = -1;
        }
        return BabyDogInfo = info;
    }

    public void ReSetWhenQuitNursert()
    {
        currentBabyIndex = 0;
        // Reading the first element throws when the list is empty or null, and nothing catches
        // that here.
        BabyDogInfo = (PtUserBabyDogInfo)BabyDogList[0];
    }

    public void RemoveBabyFromList(long id)
    {
        // The matching baby stays in its slot with BabyDogID set to -1 instead of being dropped,
        // so later entries keep their indices for GetNextBaby. RemoveAt followed by Insert writes
        // the changed item back.
        for (int i = 0; i < BabyDogList.Count; i++)
        {
            var item = (PtUserBabyDogInfo)BabyDogList[i];

            if (item.BabyDogID == id)
            {
                item.BabyDogID = -1;
                BabyDogList.RemoveAt(i);
                BabyDogList.Insert(i, item);
                break;
            }
        }
    }

    #endregion

    /// <summary>
    /// Like BlackList, this is created by RoleInfoInit during construction.
    /// </summary>
    public Dictionary<int, int> AlreadyAddFriendDict = null;
    /// <summary>
    /// Set from RoleInfo.HouseNo in RoleInfoInit, which replaces this initial 0.
    /// </summary>
    public int StreetStartHouseNO = 0; //用來判斷開始點
}
