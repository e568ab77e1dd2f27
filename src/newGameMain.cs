/*
 * Holds the game's scene state: the current scene, the dogs in it and which one is selected.
 * ChangeGameScene destroys every dog model, clears the list and the selection, and fills the scene
 * again from GameData. It then reselects the previously selected own dog if that dog came back.
 * Each dog is a control object with a Rigidbody and a model child carrying AllPetManager.
 * SelectDog derives the manager, model and control fields from one entry, so those three always
 * change together. Start loads the tables, creates the network and message managers if they are
 * missing, and keeps this object across scene loads.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// The game's main object. Its start loads the texts and the tables the screens read and creates
/// the persistent login objects (Net_Control with NetControl, MyExceptionManager, the plugin agent)
/// and takes the device's id as the machine code. It keeps the current scene and the dogs in it,
/// and which dog is selected.
/// </summary>
public class newGameMain : MonoBehaviour
{
    // 场景号即枚举值: 物品表的 Scene 列和 CatsGameDefines.SCENE_NAME 按这个顺序
    public enum GameScene
    {
        _GAMEHOUSE,
        _GAMEBACKYARD,
        _FRIENDSHOUSE,
        _FRIENDSBACKYARD,
        _GAMECONTEST,
        _GAMEBATHROOM,
        _GAMEPARK,
        _GAMESTREET,
        _GAMENURSERY,
        _GAMEKENNEL,
        LOGIN_SCENE,
    }

    // 场景中的一只狗; petModel 为空时这只狗还没有模型
    public class SceneDogs
    {
        public int dogItemID;
        /// <summary>
        /// The user's dog id; reselection compares it with the old selection's
        /// AllPetManager.dog_id.
        /// </summary>
        public int dog_ID;
        /// <summary>
        /// The owner's user id; mydogslist and reselection compare it with the player's UserID.
        /// </summary>
        public int user_ID;
        /// <summary>
        /// Kept in step by SelectDog, so at most one entry is true.
        /// </summary>
        public bool isSelected;
        public GameObject petModel;
    }

    public GameScene curScene = GameScene.LOGIN_SCENE;

    // 场景中所有的狗 (自己的和拜访对象的)
    public List<SceneDogs> dogList = new List<SceneDogs>();

    // 当前选中的狗: 模型上的 AllPetManager, 模型, 以及带刚体的控制点 (模型的父物体)
    public AllPetManager selectDogManager;
    /// <summary>
    /// Null whenever the selected entry has no model.
    /// </summary>
    public GameObject selectPetModel;
    /// <summary>
    /// The model's parent, which carries the Rigidbody.
    /// </summary>
    public GameObject selectPetControl;

    // 点击射线的长度
    public float ClickRayDis = 100f;

    private static newGameMain sInstance = null;
    public static newGameMain instance
    {
        get
        {
            if (sInstance == null)
            {
                // A lazy lookup for calls made before Awake has set the cache.
                sInstance = FindObjectOfType(typeof(newGameMain)) as newGameMain;
            }
            return sInstance;
        }
    }

    void Awake()
    {
        // Overwrites the cache, so the most recently awakened instance is the one returned.
        sInstance = this;
    }

    void Start()
    {
        // Survives scene loads, so curScene and dogList carry over between scenes.
        DontDestroyOnLoad(gameObject);

        LanguageInfo.LoadFromXml("Language/LanguageInfo");
        ServerLanguageInfoConfig.LoadConfig("Config/ServerLanguageInfo");
        MallGoldInfoConfig.LoadConfig("Config/MallGoldInfo");
        TaskManager.LoadConfig("Config/TaskInfo");
        PtPatternInfoConfig.LoadConfig("Config/PatternInfo");

        // 登录场景的常驻对象
        if (MyExceptionManager.instance == null)
        {
            // Created only when missing, so an existing manager is kept.
            new GameObject("MyExceptionManager").AddComponent<MyExceptionManager>();
        }
        if (NetControl.instance == null)
        {
            new GameObject("Net_Control").AddComponent<NetControl>();
        }
        PluginAgent.Instance.Init();
        // The device id becomes the machine code that other code reads from CatsGameDefines.
        CatsGameDefines.CurMac_Code = SystemInfo.deviceUniqueIdentifier;
        curScene = GameScene.LOGIN_SCENE;
    }

    // 自己的狗
    public List<SceneDogs> mydogslist
    {
        get
        {
            // FindAll builds a new list on every read, so adding to or removing from it leaves
            // dogList unchanged.
            return dogList.FindAll(delegate(SceneDogs dog) { return dog.user_ID == GameData.instance.RoleInfo.UserID; });
        }
    }

    #region 场景
    /// <summary>
    /// Leaves the current scene (its dog models are removed) and sets up the new one: the own
    /// scenes show the player's dogs, a friend's scenes the selected dog and the visited dogs, the
    /// nursery the selected dog.
    /// </summary>
    public void ChangeGameScene(GameScene scene)
    {
        // Read before the models are destroyed and the selection is cleared; it is -1 when nothing
        // was selected.
        int selectdogid = selectDogManager != null ? selectDogManager.dog_id : -1;
        foreach (SceneDogs dog in dogList)
        {
            // Entries without a model are skipped by DestroyPet.
            DestroyPet(dog.petModel);
        }
        dogList.Clear();
        // Clearing the selection first lets AddDogInScene select the first own dog added below.
        SelectDog(null);
        curScene = scene;

        // LOGIN_SCENE and _GAMEKENNEL match no case, so they end with no dogs and nothing
        // selected.
        switch (scene)
        {
            case GameScene._GAMEHOUSE:
            case GameScene._GAMEBACKYARD:
            case GameScene._GAMEBATHROOM:
            case GameScene._GAMEPARK:
            case GameScene._GAMESTREET:
            case GameScene._GAMECONTEST:
                foreach (PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
                {
                    // 只有普通状态的狗在场景中
                    if (dog.State == 0)
                    {
                        // The first dog added here becomes selected, because the selection was
                        // cleared above.
                        AddDogInScene(dog.DogItemID, dog.UserDogID, GameData.instance.RoleInfo.UserID);
                    }
                }
                break;
            case GameScene._FRIENDSHOUSE:
            case GameScene._FRIENDSBACKYARD:
            case GameScene._GAMENURSERY:
                // 选中的狗跟着去 (育婴室把它移到画面外)
                foreach (PtCntUserDogInfo dog in GameData.instance.RoleInfo.DogList)
                {
                    // Only the dog whose id equals the old selection is brought along.
                    if (dog.UserDogID == selectdogid)
                    {
                        AddDogInScene(dog.DogItemID, dog.UserDogID, GameData.instance.RoleInfo.UserID);
                    }
                }
                if (scene != GameScene._GAMENURSERY)
                {
                    // The visited player's dogs are added through GameData; the nursery adds none.
                    GameData.instance.AddVisitUserDogs();
                }
                break;
        }
        // Restores the old selection when that own dog is back; otherwise the first own dog added
        // stays selected.
        foreach (SceneDogs dog in dogList)
        {
            // The user_ID check stops a visited dog that happens to share the id from being
            // selected.
            if (dog.dog_ID == selectdogid && dog.user_ID == GameData.instance.RoleInfo.UserID)
            {
                SelectDog(dog);
            }
        }
    }

    // 隐藏或显示选中的狗以外的狗
    public void RemoveORAddOhterDog(bool isadd)
    {
        foreach (SceneDogs dog in dogList)
        {
            // Entries without a model are skipped; the control parent is toggled, not the model
            // itself.
            if (!dog.isSelected && dog.petModel != null)
            {
                dog.petModel.transform.parent.gameObject.SetActive(isadd);
            }
        }
    }
    #endregion

    #region 狗
    // 新得到的自己的狗: 先加进玩家数据; 只有 State 0 的狗进场景, 房子外只记一条没有模型的记录
    public void AddNewUserDog(PtCntUserDogInfo userdog)
    {
        // Stored in the role's dog list whatever its state; only State 0 dogs also get a scene
        // entry.
        GameData.instance.RoleInfo.DogList.Add(userdog);
        if (userdog.State == 0)
        {
            if (curScene != GameScene._GAMEHOUSE)
            {
                // This entry has no model, so DestroyPet and RemoveORAddOhterDog skip it, and
                // selecting it leaves selectDogManager null.
                SceneDogs sceneDog = new SceneDogs();
                sceneDog.dogItemID = userdog.DogItemID;
                sceneDog.dog_ID = userdog.UserDogID;
                sceneDog.user_ID = GameData.instance.RoleInfo.UserID;
                sceneDog.isSelected = false;
                dogList.Add(sceneDog);
            }
            else
            {
                AddDogInScene(userdog.DogItemID, userdog.UserDogID, GameData.instance.RoleInfo.UserID);
            }
        }
    }

    // 自己的狗进入场景; 没有选中的狗时选中它
    public void AddDogInScene(int dogitemid, int userdogid, int userid)
    {
        SceneDogs dog = AddDog(dogitemid, userdogid, userid);
        // Only selects when nothing is selected yet, so later dogs do not take over the selection.
        if (selectDogManager == null)
        {
            SelectDog(dog);
        }
    }

    // 拜访对象的狗进入场景
    public void AddDogInFriendsList(int dogitemid, int userdogid, int userid)
    {
        // Unlike AddDogInScene, this never changes the selection.
        AddDog(dogitemid, userdogid, userid);
    }

    private SceneDogs AddDog(int dogitemid, int userdogid, int userid)
    {
        SceneDogs dog = new SceneDogs();
        dog.dogItemID = dogitemid;
        dog.dog_ID = userdogid;
        dog.user_ID = userid;
        // The model is created before the entry is added, so every entry made here has a model.
        dog.petModel = CreatePet(dogitemid, userdogid, userid);
        dogList.Add(dog);
        return dog;
    }

    // 托儿所里宝宝狗的模型, 不属于场景的狗
    public GameObject CreateNetPet(PtUserBabyDogInfo doginfo)
    {
        // 返回控制点: 育婴室从它的第一个子物体取 AllPetManager
        return CreatePet(doginfo.DogItemID, 0, GameData.instance.RoleInfo.UserID).transform.parent.gameObject;
    }

    // 玩家要操作的狗: 选中的狗, 没有时选中自己的第一只
    public AllPetManager ProcessSelectPet()
    {
        if (selectDogManager == null)
        {
            // With nothing selected, the first of the player's dogs in dogList is chosen; with no
            // own dogs the result stays null.
            List<SceneDogs> mydogs = mydogslist;
            if (mydogs.Count > 0)
            {
                // If that dog has no model, selectDogManager is still null afterwards.
                SelectDog(mydogs[0]);
            }
        }
        return selectDogManager;
    }

    private void SelectDog(SceneDogs seldog)
    {
        foreach (SceneDogs dog in dogList)
        {
            // A reference comparison, so passing null clears every flag.
            dog.isSelected = dog == seldog;
        }
        selectPetModel = seldog != null ? seldog.petModel : null;
        // The manager and the control both come from the model, so a dog without a model leaves
        // all three fields null.
        selectDogManager = selectPetModel != null ? selectPetModel.GetComponent<AllPetManager>() : null;
        selectPetControl = selectPetModel != null ? selectPetModel.transform.parent.gameObject : null;
    }

    // 一只狗: 带刚体的控制点, 下面是带 AllPetManager 的模型
    private GameObject CreatePet(int dogitemid, int userdogid, int userid)
    {
        // The name joins the user id and dog id; for example, user 5 and dog 12 give
        // PetControl_5_12.
        GameObject control = new GameObject("PetControl_" + userid + "_" + userdogid);
        control.AddComponent<Rigidbody>();
        GameObject model = new GameObject("Pet_" + dogitemid);
        // Parenting under the control is what selectPetControl and RemoveORAddOhterDog reach
        // through transform.parent.
        model.transform.parent = control.transform;
        AllPetManager manager = model.AddComponent<AllPetManager>();
        manager.dog_itemid = dogitemid;
        manager.dog_id = userdogid;
        manager.user_id = userid;
        // Returns the model, not its control parent.
        return model;
    }

    private void DestroyPet(GameObject model)
    {
        if (model != null)
        {
            // Removal is left to AllPetManager.DestoryPetObject; this method destroys nothing
            // itself.
            model.GetComponent<AllPetManager>().DestoryPetObject();
        }
    }
    #endregion

    #region 断线与重新开始
    // 掉线后等待: 显示连接中
    public void NetworkInterruptForWaite()
    {
        // Passes true, while the logout path below passes false.
        MyExceptionManager.instance.OPCloseConectingWaiting(true);
    }

    // 掉线后请玩家重新登录
    public void NetworkInterruptForReStart()
    {
        // A one-button note whose confirm runs GameReStartForLOG_OUT.
        UINoteWindow note = new UINoteWindow();
        note.note1 = CatsGameDefines.NETWORK_INTERRUPT_RELOGIN;
        note.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
        note.UINoteWindowComFirmDele = GameReStartForLOG_OUT;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    /// <summary>
    /// Logs out: closes the link, clears the player's data and goes back to the login scene.
    /// </summary>
    public void GameReStartForLOG_OUT()
    {
        // The wait is cleared and the network restarted first. The login scene then removes every
        // dog and adds none, and only then is the player's data reset.
        MyExceptionManager.instance.OPCloseConectingWaiting(false);
        NetControl.instance.ReStartGame();
        ChangeGameScene(GameScene.LOGIN_SCENE);
        GameData.instance.ReSetGameDate();
    }
    #endregion
}
