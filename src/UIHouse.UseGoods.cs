/*
 * Handles the use of bag goods from the house UI: checks the selected dog's state, asks for
 * confirmation where needed, and sends the matching network request. Many flows keep the chosen
 * goods id and unique key in shared fields such as spcard_id and spcard_unique, and a confirmation
 * callback reads them later. A later prompt that overwrites those fields changes what an earlier
 * pending confirmation sends. Toy goods start a mini-game through a polling step that waits for
 * the dog's stand animation. The award handlers then show the rewards and either replay the game
 * or restore the camera and UI.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using protocol;
using Debug = UnityEngine.Debug;

public partial class UIHouse : UIBase
{
    /// <summary>
    /// Called once per care tick; each call advances usecaregoodtime by 0.1. Inside the window (0,
    /// Max_usecaregoodtime] it adds usecare_good_changevalue to the bar, to the running total and
    /// to an offset counter. Each time the offset reaches 0.1 while the total is still at most 1,
    /// it spawns one experience drop and one maturity drop. With a change value of 0.05, that is
    /// about one drop pair every second call.
    /// </summary>
    void CalculateGoodsUseTime()
    {
        if (newGameMain.instance.selectDogManager != null)
        {
            // Care progress only accrues while the selected dog is in the daily state, but the
            // time-limit check below runs no matter what state the dog is in.
            if (newGameMain.instance.selectDogManager.CurrentSMState == dailydog_state_str)
            {
                usecaregoodtime += 0.1f;
                if (usecaregoodtime > 0 && Max_usecaregoodtime >= usecaregoodtime)
                {
                    usecaregoodbar.Value += usecare_good_changevalue;
                    totalcaredogvalue += usecare_good_changevalue;
                    caredogvalueoffset += usecare_good_changevalue;
                    // Subtracting 0.1 rather than zeroing keeps any overshoot, so drops stay in
                    // step with the total. The totalcaredogvalue <= 1 guard stops drops once the
                    // total passes 1.
                    if (totalcaredogvalue <= 1 && caredogvalueoffset >= 0.1f)
                    {
                        caredogvalueoffset -= 0.1f;//计数器复位
                        // These accumulators hold what the visual drops have promised so far; they
                        // are separate from the drops spawned on screen just below.
                        caredogaddmaturity += CatsGameDefines.DOG_EAT_FOR_MATURITY_DROP;
                        caredogaddexp += CatsGameDefines.DOG_EAT_FOR_EXP_DROP;
                        GetDropManager.instance.CreateExpForDog(newGameMain.instance.selectPetControl, CatsGameDefines.DOG_EAT_FOR_EXP_DROP, "drop_exp_normal");
                        GetDropManager.instance.Drop2DMaturity(newGameMain.instance.selectPetControl, CatsGameDefines.DOG_EAT_FOR_MATURITY_DROP, caredogitemtypeformaturity);
                    }
                }
            }
        }
        //时间到后，服务器时间结算一次过加成熟度
        if (usecaregoodtime >= Max_usecaregoodtime)
        {
            CommitCareGoodsProcess();
        }
    }


    /// <summary>
    /// Returns only the integer value field that DataAnalysis_1 parses out of the data string; the
    /// dog property part of the result is ignored.
    /// </summary>
    int CalRepeatingTime(string data)
    {
        return DataAnalysis.DataAnalysis_1(data).value;
    }


    /// <summary>
    /// Shows the food bar, then sends the selected pet toward its food; DrinkWater below does the
    /// same with the thirst bar and water.
    /// </summary>
    void EatFood()
    {
        ShowHideChangeStateBtn(true, CarePetFoodBar.gameObject);
        gameMainScript.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_MOVETO_FOOD);
    }
    void DrinkWater()
    {
        ShowHideChangeStateBtn(true, CarePetThistyBar.gameObject);
        gameMainScript.ProcessSelectPet().ChangePetState(AllPetManager._PET_STATE.PET_MOVETO_WATER);
    }

    /// <summary>
    /// Refuses when the dog's Clean value is 100 or more. Otherwise it consumes the shampoo goods
    /// locally and switches to the bathroom scene behind the loading screen.
    /// </summary>
    void DogsClean(GoodsManager.GoodItem good)
    {

        if (GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Clean >= 100)
        {
            CanNotUseGoods(CatsGameDefines.CLEAN_FULL_INFO);
            return;
        }
        GameData.instance.UseGoodsForShampoo(good.GoodsID);
        UseShampoo();
    }

    void UseShampoo()
    {
        LoadingLevelControl.instance.StartToLoading();
        newGameMain.instance.ChangeGameScene(newGameMain.GameScene._GAMEBATHROOM);
    }

    /// <summary>
    /// Button handler for leaving the feeding view; it ends care progress the same way the timer
    /// does when it runs out.
    /// </summary>
    public void DogFoodReturn(UIButton btn)
    {
        CommitCareGoodsProcess();
    }

    /// <summary>
    /// OpenedDogShowNum + 1 &lt; 3 allows the request only while 0 or 1 slots are open. For
    /// example, 1 open gives 2 &lt; 3 and sends the request, while 2 open gives 3 and shows the
    /// max-count note.
    /// </summary>
    void UseOpenDogShowNum(GoodsManager.GoodItem good, string good_unique)
    {
        if ((GameData.instance.RoleSelfInfo.OpenedDogShowNum + 1) < 3)
        {
            NetControl.instance.netbase.OpenDogShowNum(good.GoodsID, good_unique);
        }
        else
        {
            ExceptionWindowShow(CatsGameDefines.OpenDogNumMaxNote, true);
        }
    }

    /// <summary>
    /// An Illness value of 0 means there is nothing to treat, so the goods are not spent.
    /// </summary>
    void UseMedical(GoodsManager.GoodItem good, string good_unique)
    {
        if (GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Illness == 0)
        {
            CanNotUseGoods(CatsGameDefines.ILLNESS_NOT_INFO);
            return;
        }
        NetControl.instance.netbase.TreatDogIllness(GameData.instance.RoleInfo.UserID,
                                                   newGameMain.instance.selectDogManager.dog_id,
                                                   good.GoodsID,
                                                   good_unique);
    }


    /// <summary>
    /// Applies a dog goods item to the selected dog, one unit at a time. Every class except
    /// EGC_RoleUpgrade is first checked against the dog's cap for the property named in Data03.
    /// Only maturity and bones have a cap check; any other property goes straight to the server
    /// call.
    /// </summary>
    void UseItem(GoodsManager.GoodItem good)
    {
        if (good.GoodsClass != EnumGoodsClass.EGC_RoleUpgrade)
        {
            PtCntUserDogInfo dog_info = GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id);
            AddDogsProp add_info = DataAnalysis.DataAnalysis_1(good.Data03);
            switch (add_info.dog_prop)
            {
                case EnumDogProp.EDP_Maturity:
                    {
                        // An item that would raise maturity or bones already at its maximum is
                        // refused here, before any request is sent.
                        if (dog_info.Maturity >= dog_info.C_MaxMaturity)
                        {
                            CanNotUseGoods(CatsGameDefines.MATURITY_FULL_INFO);
                            return;
                        }
                    }
                    break;

                case EnumDogProp.EDP_Bones:
                    {
                        if (dog_info.Bones >= dog_info.C_MaxBones)
                        {
                            CanNotUseGoods(CatsGameDefines.BONES_FULL_INFO);
                            return;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        // The (byte)1 is the quantity used; the three trailing zeros are passed as they stand.
        GameData.instance.BagUseDogGoods(GameData.instance.RoleInfo.UserID,
                                         newGameMain.instance.selectDogManager.dog_id,
                                         good.GoodsID,
                                         (byte)1,
                                         0,
                                         0,
                                         0);
    }



    /// <summary>
    /// Prompts for confirmation only when the shown dog info reports a pregnant dog. Otherwise it
    /// explains why nothing can be done: the dog is male, or the female dog is not pregnant.
    /// </summary>
    void DogMedicineAbortion(GoodsManager.GoodItem good, string unique)
    {
        if (InfoExChange.instance.CurDogShowInfo.HasPregDog)
        {
            UINoteWindow note = new UINoteWindow();
            note.note1 = CatsGameDefines.USE_GOODS_PROMPT.Replace("XX", good.Describe);
            note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            // This uses the action delegate form, which passes the note back to the callback, so
            // the confirm step can read the goods id from note.Data.
            note.UINoteActionComFirmDele = new UINoteWindow.UINoteActionDelegate(MedicineAbortionComfirm);
            note.Data = good.GoodsID;
            UINoteWindow.instance.AddOneShowToNoteList(note);

        }
        else
        {
            if (InfoExChange.instance.CurDogShowInfo.DogsGender != (uint)EnumDogSex.EDS_Female)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.OnlyFemaleDogAbort);
            }
            else
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.NoPreDogNote);
            }
        }
    }

    /// <summary>
    /// Picks which side's dog to target. A female shown dog is itself the target, under the current
    /// player's id; for a male shown dog the request names its mate's dog and the mate's owner.
    /// </summary>
    void MedicineAbortionComfirm(UINoteWindow note)
    {
        if (InfoExChange.instance.CurDogShowInfo.DogsGender == (uint)EnumDogSex.EDS_Female)
        {
            tagetabortdog_id = InfoExChange.instance.CurDogShowInfo.DogsUseId;
            tagetabortuser_id = InfoExChange.instance.CurPlayerShowInfo.info.UserID;
        }
        else
        {
            tagetabortdog_id = InfoExChange.instance.CurDogShowInfo.info.MateUserDogID;
            tagetabortuser_id = InfoExChange.instance.CurDogShowInfo.info.MateUserID;
        }
        // The shown dog's DogsUseId is always sent first, whichever dog ends up as the target.
        NetControl.instance.netbase.DogMedicineAbortion(InfoExChange.instance.CurDogShowInfo.DogsUseId,
                                                        tagetabortuser_id,
                                                        tagetabortdog_id,
                                                        (int)note.Data);
    }

    /// <summary>
    /// Stores the card id and unique key before prompting, because the confirm callback takes no
    /// arguments and reads them back from spcard_id and spcard_unique.
    /// </summary>
    void DogChangeTraits(GoodsManager.GoodItem good, string unique)
    {
        spcard_id = good.GoodsID;
        spcard_unique = unique;

        UINoteWindow note = new UINoteWindow();
        note.note1 = CatsGameDefines.USE_GOODS_PROMPT.Replace("XX", good.Describe);
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(MyDogTraitsRandomComfirm);
        note.Data = good.GoodsID;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    void MyDogTraitsRandomComfirm()
    {
        NetControl.instance.netbase.MyDogTraitsRandom(InfoExChange.instance.CurDogShowInfo.DogsUseId, spcard_id, spcard_unique);
    }

    /// <summary>
    /// Follows the same prompt-then-confirm pattern as DogChangeTraits, and shares the spcard
    /// fields with it.
    /// </summary>
    void MyDogFullBloodRandom(GoodsManager.GoodItem good, string unique)
    {
        spcard_id = good.GoodsID;
        spcard_unique = unique;
        UINoteWindow note = new UINoteWindow();
        note.note1 = CatsGameDefines.USE_GOODS_PROMPT.Replace("XX", good.Describe);
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(MyDogFullBloodRandomComfirm);
        note.Data = good.GoodsID;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    void MyDogFullBloodRandomComfirm()
    {
        NetControl.instance.netbase.MyDogFullBloodRandom(InfoExChange.instance.CurDogShowInfo.DogsUseId,spcard_id, spcard_unique);
    }

    /// <summary>
    /// Passes the goods class, id, unique key and description on to UseChestComfirmNote; the server
    /// result comes back through ServerCommitUseChest.
    /// </summary>
    void UseChest(GoodsManager.GoodItem good, string unique)
    {
        UseChestComfirmNote((int)good.GoodsClass, good.GoodsID, unique, good.Describe);
    }

    /// <summary>
    /// Sends the request at once, with no confirmation prompt.
    /// </summary>
    public void UseTempDiscountCard(GoodsManager.GoodItem good, string unique)
    {
        NetControl.instance.netbase.UseTempDiscountCard(good.GoodsID, unique);
    }

    /// <summary>
    /// The card applies only to one breed and one quality level. Data01 must equal the shown dog's
    /// DogItemID, and Data02 must equal its DogQuality, both compared as strings. Data01 must also
    /// parse as an int, because the error message looks up the breed name from it.
    /// </summary>
    public void UseDogsUpCard(GoodsManager.GoodItem good, string unique)
    {
        PtCntUserDogInfo dogs = GameData.instance.ViewSelectDogInfo();
        if (InfoExChange.instance.CurDogShowInfo.info.DogItemID.ToString() != good.Data01)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.DogsStarCardWrongDog.Replace("X", DogsShowInfo.GetDogsBreed(int.Parse(good.Data01))));
            return;
        }
        if (InfoExChange.instance.CurDogShowInfo.info.DogQuality.ToString() != good.Data02)
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.DogsStarCardWrongLevel.Replace("X", good.Data02));
            return;
        }
        NetControl.instance.netbase.DogQualityUpgrade(InfoExChange.instance.CurDogShowInfo.info.UserDogID, good.GoodsID, unique);
    }

    /// <summary>
    /// Keeps the whole goods item in AntiAbortifacient, because the confirm callback TakeMedical
    /// passes it to UseItem, which needs more than just the id.
    /// </summary>
    public void UseDogsAntiAbortifacient(GoodsManager.GoodItem good, string unique)
    {
        AntiAbortifacient = good;
        spcard_unique = unique;
        UINoteWindow note = new UINoteWindow();
        note.note1 = CatsGameDefines.USE_GOODS_PROMPT.Replace("XX", good.Describe);
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(TakeMedical);
        note.Data = good.GoodsID;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    void TakeMedical()
    {
        UseItem(AntiAbortifacient);
    }

    /// <summary>
    /// Confirm callback for UseGlodBagProtectCard; it sends whatever spcard_id and spcard_unique
    /// hold at confirm time.
    /// </summary>
    void UseGoldBagProtectCard()
    {
        NetControl.instance.netbase.UseRobProtectCard(spcard_id, spcard_unique);
    }

    /// <summary>
    /// Offers the prompt only when CanUseProtectCard allows it; otherwise it shows the
    /// PeaceCardNotCool message and stores nothing.
    /// </summary>
    public void UseGlodBagProtectCard(GoodsManager.GoodItem good, string unique)
    {
        if (MyExceptionManager.instance.CanUseProtectCard())
        {
            spcard_id = good.GoodsID;
            spcard_unique = unique;
            UINoteWindow note = new UINoteWindow();
            note.note1 = CatsGameDefines.USE_GOODS_PROMPT.Replace("XX", good.Describe);
            note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(UseGoldBagProtectCard);
            note.Data = good.GoodsID;
            UINoteWindow.instance.AddOneShowToNoteList(note);
        }
        else
        {
            MyExceptionManager.instance.ShowOneMessageToScreen(CatsGameDefines.PeaceCardNotCool);
        }
    }


    public void UseDogChangeMotionCard(GoodsManager.GoodItem good, string unique)
    {
        spcard_id = good.GoodsID;
        spcard_unique = unique;
        UINoteWindow note = new UINoteWindow();
        note.note1 = CatsGameDefines.USE_GOODS_PROMPT.Replace("XX", good.Describe);
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(UseDogChangeMotionComfirm);
        note.Data = good.GoodsID;
        UINoteWindow.instance.AddOneShowToNoteList(note);

    }
    /// <summary>
    /// Sends ViewSelectDogInfo's dog rather than the CurDogShowInfo dog that the other card flows
    /// in this class use.
    /// </summary>
    void UseDogChangeMotionComfirm()
    {
        NetControl.instance.netbase.ChangeMyDogMotion(GameData.instance.ViewSelectDogInfo().UserDogID,
            spcard_id, spcard_unique);
    }

    /// <summary>
    /// Takes no goods argument; the acceleration request is sent without a goods id or unique key.
    /// </summary>
    public void UseGlodBagSpeedUpCard()
    {
        NetControl.instance.netbase.AccelerateGoldBag();
        
        
    }

    /// <summary>
    /// Keeps id, class and unique key in the UseChestNote fields so that UseRoleBuffer can choose
    /// the request type after confirmation.
    /// </summary>
    void AskUseRoleBuffer(GoodsManager.GoodItem good, string unique)
    {
        UseChestNote_goodid = good.GoodsID;
        UseChestNote_goodclass = (int)good.GoodsClass;
        UseChestNote_unique = unique;
        UINoteWindow note = new UINoteWindow();
        note.note1 = CatsGameDefines.USE_GOODS_PROMPT.Replace("XX", good.Describe);
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(UseRoleBuffer);
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    void UseRoleBuffer()
    {
        // Only the role-buffer and member-card classes send anything; any other stored class falls
        // through without a request.
        switch ((EnumGoodsClass)UseChestNote_goodclass)
        {
            case EnumGoodsClass.EGC_RoleBuffer:
                NetControl.instance.netbase.UseRoleBuffGoods(UseChestNote_goodid, UseChestNote_unique);
                break;
            case EnumGoodsClass.EGC_MemberCard:
                NetControl.instance.netbase.ActiveMember(UseChestNote_goodid, UseChestNote_unique);
                break;
        }
    }

    /// <summary>
    /// Creates the AR image window, sizes the image and its full-screen close button to cover the
    /// screen, and fades the window in. The close button calls PutOffARImage by name, so renaming
    /// that method breaks the close action.
    /// </summary>
    void UseARImage()
    {
        GameObject panel_obj = HelperTool.NewGameObject("New Prefab/public/ARImage Window");
        arimage_window = panel_obj.GetComponent<UIPanel>();

        SimpleSprite ar_img = HelperTool.FindChildTransform(panel_obj, "AR_Image").GetComponent<SimpleSprite>();
        UIButton ar_collider = HelperTool.FindChildTransform(panel_obj, "AR_Collider").GetComponent<UIButton>();
        ar_collider.methodToInvoke = "PutOffARImage";
        ar_collider.scriptWithMethodToInvoke = this;

        // Screen width is scaled to a 768-unit height, rounded by adding .5 before the int cast.
        // For example, 1920x1080 gives 1920*768/1080 ≈ 1365.3, which rounds to 1365.
        int width = (int)(Screen.width * 768.0f / Screen.height + .5f);
        int height = 768;

        // Grows whichever side is short so the texture keeps its 512:358 shape and covers the
        // screen. At 1365x768 (ratio ≈ 1.78) the height becomes 358*1365/512 ≈ 954. At 1024x768
        // (ratio ≈ 1.33) the width becomes 512*768/358 ≈ 1098.
        if (width * 1.0f / height < 1.43016759776536312849162011173f)		//纹理的宽高比 512:358 = 1.43016759776536312849162011173
            width = (int)(512 * height / 358.0f + .5f);
        else
            height = (int)(358 * width / 512.0f + .5f);

        ar_img.width = ar_collider.width = width;
        ar_img.height = ar_collider.height = height;

        // Parented under the EZGUI camera and placed 5 units in front of it, so the window renders
        // in that UI layer.
        panel_obj.transform.parent = EZGUI_Camera.transform;
        panel_obj.transform.localPosition = new Vector3(0, 0, 5);

        arimage_window.StartTransition(UIPanelManager.SHOW_MODE.SHOWUP_ALPHA);
    }

    /// <summary>
    /// The null check covers the case where no AR window was ever opened. Destruction waits 0.5 s
    /// so the alpha fade can finish.
    /// </summary>
    public void PutOffARImage(UIButton btn)
    {
        if (arimage_window != null)
        {
            arimage_window.StartTransition(UIPanelManager.SHOW_MODE.DISAPPEAR_ALPHA);
            GameObject.Destroy(arimage_window.gameObject, 0.5f);
        }
    }


    // 开宝箱: 得到的狗和物品放进玩家数据, 并告诉玩家
    public void ServerCommitUseChest(byte isdog, PtCntUserDogInfo userdog, PtCntUserGoodsList recvedusergoodslist)
    {
        // Builds one message from everything received. For example, a dog plus two of one item
        // reads as the YOUGET prefix, then the dog's nickname, then "<item description> x2 ".
        string str = CatsGameDefines.GAME_WORD_YOUGET;
        if (isdog == 1)
        {
            newGameMain.instance.AddNewUserDog(userdog);
            str = str + userdog.NickName + " ";
        }
        foreach (PtCntUserGoodsInfo usergoods in recvedusergoodslist)
        {
            str = str + GoodsManager.instance.Good_GetDictInfo(usergoods.GoodsID).Describe + " x" + usergoods.Num + " ";
            GameData.instance.ReceiveUserGoods(usergoods);
        }
        // With no dog and an empty goods list, the built text is replaced by the get-nothing
        // wording.
        if (isdog != 1 && recvedusergoodslist.Count == 0)
            str = CatsGameDefines.GAME_WORD_YOUGETNOTHING;
        ReFreshCollectMoneyCard();
        ExceptionWindowShow(str, true);
    }

    /// <summary>
    /// Iterator used as a request step: it sends the untie request with an empty tie list and the
    /// stored tied list, then yields false followed by true.
    /// </summary>
    IEnumerable<bool> UntieGetDog(MyRequestChecker redata)
    {

        NetControl.instance.netbase.TieAndUntieDog(new PtIntList(), tieduserdogidlist);
        yield return false;
        yield return true;
    }


    //显示隐藏状态栏 
    void DogFoodReturnFunction()
    {
        ShowHideChangeStateBtn(false, DogFoodReturnBtn);
        ShowHideChangeStateBtn(false, CarePetThistyBar.gameObject);
        ShowHideChangeStateBtn(false, CarePetFoodBar.gameObject);
        StartToDogsFood = false;
        newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_AI);
        ShowHideAllWindow(true);
        GameObject basin = GameObject.Find("basin");
        if (basin != null)
        {
            Destroy(basin);
        }

        // Dog calling through PracticeManager is switched back on only in the house and backyard
        // scenes.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
            newGameMain.instance.curScene == newGameMain.GameScene._GAMEBACKYARD)
        {
            PracticeManager.instance.Call_Dog_State = CallDogState.Start;
        }
        ChangeShowState(SHOW_STATE.Empty_State);
        ChangeOpenTheDoorFlag(true);
        MouseBehaviourManager.instance.PutOnOffSceneObjCheck(true);
        // Furniture interaction is restored only in the player's own house and in a friend's
        // house.
        if (newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE ||
            newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE)
        {
            FurniControlManager.instance.PutOnOffFurniInteract(true);
        }
    }

    /// <summary>
    /// Starts a toy mini-game. The toy's Scene field is a separated list of scene ids, and the
    /// current scene's int value must appear in that list. The dog must also have at least Data03
    /// bones. On success it freezes UI and input, stores the toy, and starts polling every 0.03 s
    /// until the dog is ready.
    /// </summary>
    void PlayToy(GoodsManager.GoodItem toy, string unique)
    {
        if (!HelperTool.SplitterContainString(toy.Scene, ((int)newGameMain.instance.curScene).ToString()))
        {
            // The error lists every allowed scene by name, using each id in toy.Scene as an index
            // into SCENE_NAME.
            ExceptionWindowShow(CatsGameDefines.CANNOT_USE_THE_PROP_IN_SCENE.Replace("XX",string.Join(", ", Array.ConvertAll(HelperTool.SplitterString(toy.Scene), s => CatsGameDefines.SCENE_NAME[int.Parse(s)]))), true);
            return;
        }
        if (GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Bones < int.Parse(toy.Data03))
        {
            ExceptionWindowShow(CatsGameDefines.INTERACT_NOT_Encough, true);
            return;
        }


        newGameMain.instance.selectDogManager.ChangePetState(AllPetManager._PET_STATE.PET_STAND);
        ShowHideAllWindow(false);
        PracticeManager.instance.Call_Dog_State = CallDogState.UnStart;
        MouseBehaviourManager.instance.PutOnOffMouseBehaviour(false);
        instance.ChangeOpenTheDoorFlag(false);
        PlayToyItem = toy;
        Toy_Unique = unique;
        // Reset so WaiteEnterRopeSkipping needs a fresh animation tick before it starts the game.
        Toy_flag = false;
        UITutorial.instance.ClearCurTutorial();
        // The polled method is named by string, so renaming WaiteEnterRopeSkipping breaks both
        // this call and its CancelInvoke.
        InvokeRepeating("WaiteEnterRopeSkipping", 0, 0.03f);

    }

    /// <summary>
    /// Waits in two ticks. The first tick at which the stand animation's normalizedTime is non-zero
    /// sets Toy_flag; the next tick enters the game state and starts the game for the toy's
    /// ItemType. The invoke is cancelled even for an unknown ItemType, in which case the state
    /// changes but no game is started.
    /// </summary>
    void WaiteEnterRopeSkipping()
    {
        if (!Toy_flag && newGameMain.instance.selectDogManager.animation["golden_stand_idle"].normalizedTime != 0.0f)
        {
            Toy_flag = true;
        }
        else if (Toy_flag)
        {

            ChangeShowState(global::UIHouse.SHOW_STATE.DogGame_State);


            switch (PlayToyItem.ItemType)
            {
                case "rope":
                    Play_RopeSkipping(PlayToyItem, Toy_Unique);
                    break;
                case "toycookie":
                    Play_ThrowCookies(PlayToyItem, Toy_Unique);
                    break;

                case "ball":
                    Play_HeadBall(PlayToyItem, Toy_Unique);
                    break;
                case "pushball":
                    Play_PushBall(PlayToyItem, Toy_Unique);
                    break;
                case "bowl":
                    Play_GuessCup(PlayToyItem, Toy_Unique);
                    break;

            }
            CancelInvoke("WaiteEnterRopeSkipping");
        }
    }

    /// <summary>
    /// Each Play_ method loads the toy prefab from the Toy folder by GoodsName and sets up the
    /// camera. It requests the game score with Data02 parsed as a short, so Data02 must fit in a
    /// short. It also records the toy id and unique key in GameData, where the award handlers look
    /// them up for replay.
    /// </summary>
    void Play_PushBall(GoodsManager.GoodItem toy_item, string toy_unique)
    {
        GameObject ball = HelperTool.NewGameObject("01_GameObject/Object/Toy/" + toy_item.GoodsName);
        ball.name = toy_item.GoodsName;
        DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.PushBall_State);

        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy_item.Data02), 0);
        GameData.instance.GameToy_ID = toy_item.GoodsID;
        GameData.instance.GameToy_Unique = toy_unique;
    }



    void Play_GuessCup(GoodsManager.GoodItem toy_item, string toy_unique)
    {
        GameObject ball = HelperTool.NewGameObject("01_GameObject/Object/Toy/" + toy_item.GoodsName);
        ball.name = toy_item.GoodsName;
        DogsCameraContorl.instance.CameraPutOff();

        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy_item.Data02), 0);
        GameData.instance.GameToy_ID = toy_item.GoodsID;
        GameData.instance.GameToy_Unique = toy_unique;
    }


    void Play_RopeSkipping(GoodsManager.GoodItem toy_item, string toy_unique)
    {
        GameObject ropeskip = HelperTool.NewGameObject("01_GameObject/Object/Toy/" + toy_item.GoodsName);
        ropeskip.name = toy_item.GoodsName;
        // The rope spawns on the dog and is turned 90 degrees about Y relative to the dog's
        // facing.
        ropeskip.transform.position = newGameMain.instance.selectPetControl.transform.position;
        ropeskip.transform.eulerAngles = newGameMain.instance.selectPetControl.transform.eulerAngles + new Vector3(0, 90, 0);
        DogsCameraContorl.instance.ChangeCameraMoveState(DogsCameraContorl.CAMERA_MOVE_STATE.GameRopeSkip_State);
        DogsCameraContorl.instance.SetCameraState(DogsCameraContorl.CAMERA_STATE.GameRopeSkip_State);


        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy_item.Data02), 0);
        GameData.instance.GameToy_ID = toy_item.GoodsID;
        GameData.instance.GameToy_Unique = toy_unique;
    }

    void Play_HeadBall(GoodsManager.GoodItem toy_item, string toy_unique)
    {
        GameObject ball = HelperTool.NewGameObject("01_GameObject/Object/Toy/" + toy_item.GoodsName);
        ball.name = toy_item.GoodsName;
        DogsCameraContorl.instance.CameraPutOff();
        // A fixed camera at yaw 270 looks along -X, so the ball offset (0, 2.98, 45) rotated by it
        // lands at about (-15, 5.98, -5).
        Camera.main.transform.position = new Vector3(30, 3, -5);
        Camera.main.transform.eulerAngles = new Vector3(0, 270, 0);

        Vector3 ball_pos = new Vector3(0, 2.977711f, 45f);
        ball_pos = Camera.main.transform.position + Camera.main.transform.rotation * ball_pos;
        ball.transform.position = ball_pos;

        // The dog stands 0.87707 units short of the ball on X, at about -15.88, and faces +X at
        // yaw 90, toward the ball.
        newGameMain.instance.selectPetControl.transform.position = new Vector3(ball_pos.x - 0.87707f, 0, -5);
        newGameMain.instance.selectPetControl.transform.eulerAngles = new Vector3(0, 90, 0);

        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy_item.Data02), 0);
        GameData.instance.GameToy_ID = toy_item.GoodsID;
        GameData.instance.GameToy_Unique = toy_unique;
    }

    void Play_ThrowCookies(GoodsManager.GoodItem toy_item, string toy_unique)
    {
        GameObject cookie = HelperTool.NewGameObject("01_GameObject/Object/Toy/" + toy_item.GoodsName);
        cookie.name = toy_item.GoodsName;
        DogsCameraContorl.instance.CameraPutOff();
        // The camera sits at x -27.5 looking along +X, and the dog is placed at x 0 facing -X,
        // back toward the camera.
        Camera.main.transform.position = new Vector3(-27.5f, 3, -5);
        Camera.main.transform.eulerAngles = new Vector3(0, 90, 0);

        newGameMain.instance.selectPetControl.transform.position = new Vector3(0, 0, -5);
        newGameMain.instance.selectPetControl.transform.eulerAngles = new Vector3(0, 270, 0);



        NetControl.instance.netbase.GetGameScore(0, short.Parse(toy_item.Data02), 0);
        GameData.instance.GameToy_ID = toy_item.GoodsID;
        GameData.instance.GameToy_Unique = toy_unique;
    }

    /// <summary>
    /// Shows the cookie game result with an option to replay. The text lists only non-zero rewards,
    /// but all three reward icons are added even when their value is 0.
    /// </summary>
    public void ThrowCookiesAward(int toygoodsid, int awardmaturity, byte addedhealth, int awardexp)
    {
        UINoteWindow note = new UINoteWindow();


        string str = CatsGameDefines.GAME_WORD_YOUGET;
        if (awardmaturity != 0)
            str = str + awardmaturity + " " + CatsGameDefines.GAME_WORD_POINT + CatsGameDefines.EDP_Manturity;
        if (addedhealth != 0)
            str = str + addedhealth + " " + CatsGameDefines.GAME_WORD_POINT + CatsGameDefines.EDP_Health;
        if (awardexp != 0)
            str = str + awardexp + " " + CatsGameDefines.GAME_WORD_POINT + CatsGameDefines.GAME_WORD_PLAYEREXP;

        // When the three rewards add up to 0, the listed text is replaced by the get-nothing
        // wording.
        if (awardmaturity + addedhealth + awardexp == 0)
            str = CatsGameDefines.GAME_WORD_YOUGETNOTHING;
        note.note1 = str;

        note.AddAnItemToNoteList(9, awardexp);	//经验
        note.AddAnItemToNoteList(8, awardmaturity);//成熟
        note.AddAnItemToNoteList(15, (int)addedhealth);//满足
        note.note2 = CatsGameDefines.GAME_WORD_REPLAY;
        note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
        note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(ThrowCookiesAwardOK);
        note.UINoteWindowCancelDele = new UINoteWindow.UINoteDelegate(ThrowCookiesAwardCancel);


        UINoteWindow.instance.AddOneShowToNoteList(note);
    }

    /// <summary>
    /// Replays the cookie game only if the dog still has at least the toy's Data03 bones and the
    /// bag holds a positive count of the toy. The bag search stops at the first entry with the
    /// toy's id, even when its count is 0. Either failure shows a one-button notice whose confirm
    /// ends the game.
    /// </summary>
    void ThrowCookiesAwardOK()
    {
        bool has_toy = false;
        int toy_num = 0;


        if (GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Bones
            < int.Parse(GoodsManager.instance.Good_GetDictInfo(GameData.instance.GameToy_ID).Data03))
        {
            UINoteWindow donot = new UINoteWindow();
            donot.note1 = CatsGameDefines.INTERACT_NOT_Encough;
            donot.IsDiamondIconShow = false;
            donot.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            donot.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(ThrowCookiesAwardCancel);
            UINoteWindow.instance.AddOneShowToNoteList(donot);
            return;
        }
        foreach (PtCntUserGoodsInfo good in GameData.instance.RoleInfo.GoodsBag)
        {
            if (good.GoodsID == GameData.instance.GameToy_ID)
            {
                if (good.Num > 0)
                {
                    has_toy = true;
                    toy_num = good.Num;
                }
                break;
            }
        }
        if (has_toy)
        {
            // The remaining toy count is passed so the game can show or limit further plays; the
            // call is skipped if no cookie game manager exists.
            if (ThrowCookiesManager.instance != null)
                ThrowCookiesManager.instance.ReplayTheGame(toy_num);
        }
        else
        {
            UINoteWindow donot = new UINoteWindow();
            donot.note1 = CatsGameDefines.GAME_WORD_REPLAY_WITHOUT_NOT_ENOUGH_TOY;
            donot.IsDiamondIconShow = false;
            donot.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            donot.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(ThrowCookiesAwardCancel);
            UINoteWindow.instance.AddOneShowToNoteList(donot);
        }
    }

    /// <summary>
    /// Ends the cookie game if its manager exists, then restores the camera control and info and
    /// shows all windows again in the empty state.
    /// </summary>
    void ThrowCookiesAwardCancel()
    {
        if (ThrowCookiesManager.instance != null)
            ThrowCookiesManager.instance.OverTheGame();
        DogsCameraContorl.instance.CameraPutOn();
        DogsCameraContorl.instance.CameraInfoReset();

        ShowHideAllWindow(true);
        ChangeShowState(SHOW_STATE.Empty_State);
    }

    /// <summary>
    /// Shows the backyard game result, adding a reward icon only for each non-zero value. GameID 4
    /// gets a single confirm that ends the game; every other id offers replay or cancel.
    /// </summary>
    public void BackyardGameAward(int GameID, int awardmaturity, byte addedhealth, int awardexp, int awardcoin)
    {
        UINoteWindow note = new UINoteWindow();
        if (awardexp != 0)
            note.AddAnItemToNoteList(9, awardexp);	//经验
        if (awardmaturity != 0)
            note.AddAnItemToNoteList(8, awardmaturity);//成熟
        if (addedhealth != 0)
            note.AddAnItemToNoteList(15, (int)addedhealth);//满足
        if (awardcoin != 0)
            note.AddAnItemToNoteList(2, awardcoin);//游戏币

        // A bitwise OR is 0 only when all four values are 0, so the get-nothing text appears only
        // with no reward of any kind.
        if ((awardmaturity | addedhealth | awardexp | awardcoin) == 0)
            note.note1 = CatsGameDefines.GAME_WORD_YOUGETNOTHING;

        if (GameID == 4)
        {
            note.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(BackyardAwardCancel);
        }
        else
        {
            note.note2 = CatsGameDefines.GAME_WORD_REPLAY;
            note.uinote_style = UINoteWindow.UINoteStyle.Two_Button;
            note.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(BackyardAwardOK);
            note.UINoteWindowCancelDele = new UINoteWindow.UINoteDelegate(BackyardAwardCancel);
        }

        UINoteWindow.instance.AddOneShowToNoteList(note);

    }

    /// <summary>
    /// Applies the same bones and bag-count checks as ThrowCookiesAwardOK, then replays the game
    /// that matches the toy's ItemType. Types without a case here, such as pushball, do nothing
    /// when replay is confirmed.
    /// </summary>
    void BackyardAwardOK()
    {
        bool has_toy = false;
        int toy_num = 0;


        GoodsManager.GoodItem toy = GoodsManager.instance.Good_GetDictInfo(GameData.instance.GameToy_ID);

        // Data03 is the toy's bone cost; the same field is checked in PlayToy before the first
        // play.
        if (GameData.instance.GetCntDogInfoByDogID(newGameMain.instance.selectDogManager.dog_id).Bones
            < int.Parse(toy.Data03))
        {
            UINoteWindow donot = new UINoteWindow();
            donot.note1 = CatsGameDefines.INTERACT_NOT_Encough;
            donot.IsDiamondIconShow = false;
            donot.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            donot.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(BackyardAwardCancel);
            UINoteWindow.instance.AddOneShowToNoteList(donot);
            return;
        }
        // Only the first bag entry with this id is checked; a zero count there counts as having no
        // toy.
        foreach (PtCntUserGoodsInfo good in GameData.instance.RoleInfo.GoodsBag)
        {
            if (good.GoodsID == toy.GoodsID)
            {
                if (good.Num > 0)
                {
                    has_toy = true;
                    toy_num = good.Num;
                }
                break;
            }
        }
        if (has_toy)
        {
            switch (toy.ItemType)
            {
                //扔零食
                case "toycookie":
                    if (ThrowCookiesManager.instance != null)
                        ThrowCookiesManager.instance.ReplayTheGame(toy_num);
                    break;
                //投球
                case "ball":
                    if (HeadBallManager.instance != null)
                        HeadBallManager.instance.ReplayTheGame();
                    break;
                //跳绳
                case "rope":
                    if (RopeSkipManager.instance != null)
                        RopeSkipManager.instance.ReplayTheGame();
                    break;
                //猜杯
                case "bowl":
                    if (GuessCupManager.instance != null)
                        GuessCupManager.instance.ReplayTheGame();
                    break;
            }
        }
        else
        {
            // Running out of the toy shows a notice whose confirm goes to BackyardAwardCancel, the
            // same path as declining a replay.
            UINoteWindow donot = new UINoteWindow();
            donot.note1 = CatsGameDefines.GAME_WORD_REPLAY_WITHOUT_NOT_ENOUGH_TOY;
            donot.IsDiamondIconShow = false;
            donot.uinote_style = UINoteWindow.UINoteStyle.One_ComFirm;
            donot.UINoteWindowComFirmDele = new UINoteWindow.UINoteDelegate(BackyardAwardCancel);
            UINoteWindow.instance.AddOneShowToNoteList(donot);
        }

    }
}
