/*
 * Drives real game screens end to end through GameHarness. A test logs in, builds each screen's
 * object tree by reflection, taps buttons, and then checks two things: the fields of the requests
 * the server received, and how the replies from the server's scripted answers change the UI and
 * GameData. Replies are JSON keyed by request number and are merged into the harness start data
 * before the game starts. Some tests skip the login and run only the engine loop with a
 * hand-filled GameData. Helpers that create UIHouse.instance and other singletons leave them for
 * later code to find, which is why the tests must not overlap.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Threading;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel, which matters because all of these
    /// tests share static singletons and one server.
    /// </summary>
    [Collection("Server")]
    public class ScreenTests
    {
        // An object named name holding T, with a child object for each of T's public widget fields
        // (EZ GUI parts), named after the field, as the screen's prefab holds them.
        static T Screen<T>(string name, Transform parent = null) where T : Component
        {
            // A null parent leaves the object at the scene root.
            GameObject go = new GameObject(name);
            go.transform.parent = parent;
            T screen = go.AddComponent<T>();
            // Only widget-typed public fields get a child. Other fields, such as ItemPrefab or a
            // field's hint text, stay null until a test sets them by hand.
            foreach (FieldInfo f in typeof(T).GetFields())
            {
                Type t = f.FieldType;
                if (typeof(UISpriteBase).IsAssignableFrom(t) || typeof(UIPanelBase).IsAssignableFrom(t) || t == typeof(UIScrollList))
                {
                    GameObject part = new GameObject(f.Name);
                    part.transform.parent = go.transform;
                    // AddComponent returns the new widget, which is stored straight into the field
                    // so the screen's code finds its parts already wired.
                    f.SetValue(screen, part.AddComponent(t));
                }
            }
            return screen;
        }

        // The game logged in on the server stand-in through NetControl, from the shipped start data
        // with these fields on the role of the login reply and these replies added by request number.
        static GameHarness InGame(string role, string replies)
        {
            // Each key under game is a request number whose value lists the scripted replies to
            // that request.
            JsonNode data = JsonNode.Parse(GameHarness.StartData());
            JsonNode game = data["game"];
            foreach (var p in JsonNode.Parse(role).AsObject())
                game["4000"][1]["args"][0]["PtCntUserRoleInfo"][p.Key] = p.Value.DeepClone();
            foreach (var p in JsonNode.Parse(replies).AsObject())
                game[p.Key] = p.Value.DeepClone();
            GameHarness h = new GameHarness(data.ToJsonString());
            try
            {
                GameHarness.StartGame();
                // ConnectAgent can only be called once NetControl has made its net layer, so the
                // test waits for that first.
                Assert.True(GameHarness.RunUntil(() => NetControl.instance != null && NetControl.instance.netbase != null));
                NetControl.instance.ConnectAgent();
                // Reaching the house scene shows the login reply has been handled.
                Assert.True(GameHarness.RunUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE));
                return h;
            }
            catch
            {
                // When the login fails, the harness is disposed here, because the caller's using
                // block never receives it; the exception is then thrown on unchanged.
                h.Dispose();
                throw;
            }
        }

        // The fields of the last request numbered msgNO that the server got, waiting for it.
        static VirtualWorld.OutStream Sent(GameHarness h, short msgNO)
        {
            GameServer.Request r = null;
            // Polls for up to 5000 ms. FindLast takes the newest matching request, so repeated
            // sends return the latest one.
            SpinWait.SpinUntil(() => (r = Array.FindLast(h.Server.Requests, q => q.Kind == "game" && q.MsgNO == msgNO)) != null, 5000);
            // A null here means the request never arrived within the timeout.
            Assert.NotNull(r);
            VirtualWorld.OutStream os = new VirtualWorld.OutStream(r.Data);
            // Skips the leading short, so the caller's first read returns the first field.
            os.ReadShort();
            return os;
        }

        // Whether MyExceptionManager comes to show msg.
        static bool Says(string msg)
        {
            // Polls the message text that MyExceptionManager fills until it equals msg or RunUntil
            // gives up.
            return GameHarness.RunUntil(() => GameObject.Find("ExceptionMessageText").GetComponent<SpriteText>().Text == msg);
        }

        [Fact]
        public void ClanLottery_DrawsGroup15OnlyFromHundredGuildPoints()
        {
            // A score of 99 is one below the hundred points that a draw needs.
            using (GameHarness h = InGame("""{ "GuildScore": 99 }""", """{ "4040": [ { "msg": 4161 } ] }"""))
            {
                UIClanLottery lottery = Screen<UIClanLottery>("ClanLottery");
                BaseUIContent.SelectOne("ClanLottery");
                Assert.Equal(CatsGameDefines.ClanScoreWord + "99", lottery.ClanScoreText.Text);
                // The button's state 1 marks the draw as unavailable; the test later expects state
                // 0 once the score reaches 100.
                Assert.Equal(1, lottery.SignBtn.StateNum);
                lottery.OnClick(null);
                // Below the threshold a click shows the lack message instead of sending a request.
                Assert.True(Says(CatsGameDefines.ClanScoreLack));

                GameData.instance.RoleInfo.GuildScore = 100;
                // The screen is selected again so that it re-reads the raised score.
                BaseUIContent.SelectOne("ClanLottery");
                Assert.Equal(0, lottery.SignBtn.StateNum);
                lottery.OnClick(null);
                // The only field of the draw request is the group number, 15.
                Assert.Equal(15, Sent(h, 4040).ReadInt());
                // Waits until the reply has cleared the pending-request checker, so no second draw
                // can still be in flight.
                Assert.True(GameHarness.RunUntil(() => MyRequestChecker.CurRChecker == null));
                // Exactly one draw request proves the click at 99 points sent nothing.
                Assert.Single(h.Server.Requests, q => q.MsgNO == 4040);
            }
        }

        [Fact]
        public void MemberRank_ListsTheGuildFromTheContributionReplyInItsOrder()
        {
            using (GameHarness h = InGame("""{ "InGuildID": 7 }""", """
                { "4039": [ { "msg": 4160, "args": [ { "PtSpointContributeList": [
                    { "UserID": 10002, "Contribution": 300, "C_RoleName": "Ann", "C_RoleLevel": 12 },
                    { "UserID": 10001, "Contribution": 40, "C_RoleName": "Player", "C_RoleLevel": 1 } ] } ] } ] }
                """))
            {
                // LoadPhotoManager is placed in the scene before the rank screen is built.
                Screen<LoadPhotoManager>("LoadPhotoManager");
                UIMemberRank rank = Screen<UIMemberRank>("MemberRank");
                rank.ClanList = Screen<UIMemberRankList>("ClanList", rank.transform);
                rank.ClanList.ItemPrefab = Screen<UIMemberRankItem>("RankItem").gameObject;
                // The shelf's items are cast to UIListItemContainer below, so the prefab has to
                // carry one.
                rank.ClanList.ItemPrefab.AddComponent<UIListItemContainer>();
                BaseUIContent.SelectOne("MemberRank");

                // Selecting the screen requests the contributions of the guild ID set on the role.
                Assert.Equal(7, Sent(h, 4039).ReadInt());
                UIScrollList shelf = rank.ClanList.ShelfList;
                // Waits until the reply has filled the shelf with both members.
                Assert.True(GameHarness.RunUntil(() => shelf.Count == 2));
                UIMemberRankItem first = ((UIListItemContainer)shelf.GetItem(0)).GetComponent<UIMemberRankItem>();
                UIMemberRankItem second = ((UIListItemContainer)shelf.GetItem(1)).GetComponent<UIMemberRankItem>();
                // Name, contribution and level of the first reply entry; the level sits in
                // ImageViewInfo, whose Data holds the user ID for the photo.
                Assert.Equal(new[] { "Ann", "300", "12" }, new[] { first.rank_tx1.Text, first.rank_tx3.Text, first.ImageViewInfo.Text });
                Assert.Equal(10002, first.ImageViewInfo.Data);
                // Rank text is built from the 1-based position in the reply, so the first entry
                // reads the_show_text + 1 + the_orders_show_text.
                Assert.Equal(CatsGameDefines.the_show_text + 1 + CatsGameDefines.the_orders_show_text, first.rank_tx4.Text);
                Assert.Equal("Player", second.rank_tx1.Text);
                Assert.Equal(CatsGameDefines.the_show_text + 2 + CatsGameDefines.the_orders_show_text, second.rank_tx4.Text);
            }
        }

        [Fact]
        public void GameSupport_ChangePasswordSendsTheLastLoginPasswordAndTheNewOne()
        {
            using (GameHarness h = InGame("{}", "{}"))
            {
                // The panel's prefab, kept out of the scene, and the note window that shows it.
                GameObject prefabs = new GameObject("Prefabs");
                // An inactive parent keeps the panel template out of the live scene, so
                // GameObject.Find sees only the copy the game makes.
                prefabs.SetActive(false);
                GameObject pal = new GameObject("ChangePWPal");
                pal.transform.parent = prefabs.transform;
                Screen<MyTextField>("ChangePWTxf", pal.transform);
                // Registered under the path the game loads the panel from.
                Resources.Add("New Prefab/MainHouseUI/ChangePWPal", pal);
                UINoteWindow notes = Screen<UINoteWindow>("UINoteWindow");
                notes.DiamondIcon = new GameObject("DiamondIcon");
                UIGameSupport support = Screen<UIGameSupport>("UIGameSupport");
                // One frame lets the new screens run their start-up before any tap.
                EngineLoop.Frame();
                support.ChangePWBtn.Tap();
                // With no bound account the button only shows a note and opens no panel.
                Assert.True(Says(CatsGameDefines.TieLessMacCode_AccountText));

                GameData.instance.SetBindAcc("player@localhost");
                // The last successful login supplies the old password that the request carries.
                GameData.instance.SetLastSucessAccount("player@localhost", "oldpass1");
                support.ChangePWBtn.Tap();
                GameObject.Find("ChangePWTxf").GetComponent<MyTextField>().Text = "newpass1";
                notes.ComfirmBtn.Tap();

                // The password request carries the old password first and then the new one.
                VirtualWorld.OutStream sent = Sent(h, 4003);
                Assert.Equal("oldpass1", sent.ReadString());
                Assert.Equal("newpass1", sent.ReadString());
                // Two frames let the panel's removal take effect before its absence is checked.
                EngineLoop.Frames(2);
                Assert.Null(GameObject.Find("ChangePWPal"));
                Assert.True(notes.NotePanel.IsHidden());
            }
        }

        [Fact]
        public void GameSupport_TheHouseSettingsButtonOpensItAndItsLogOutReturnsToTheLogin()
        {
            using (GameHarness h = InGame("{}", "{}"))
            {
                // Gives the session an account, whose name must survive the log-out.
                GameData.instance.CreatAcountInfo("player@localhost", "oldpass1");
                // The house, not started, with its settings button.
                UIHouse.instance = new GameObject("UIHouse").AddComponent<UIHouse>();
                // Disabled so that UIHouse runs no start-up of its own; the test only needs its
                // SettingClick.
                UIHouse.instance.enabled = false;
                UIButton settings = Screen<UIButton>("SettingBtn");
                settings.scriptWithMethodToInvoke = UIHouse.instance;
                settings.methodToInvoke = "SettingClick";
                Screen<UITutorial>("UITutorial");
                Screen<UIL2TypeWindow>("UIL2TypeWindow");
                UINoteWindow notes = Screen<UINoteWindow>("UINoteWindow");
                notes.DiamondIcon = new GameObject("DiamondIcon");
                UIGameSupport support = Screen<UIGameSupport>("UIGameSupport");
                EngineLoop.Frame();

                settings.Tap();
                // The settings screen must be both marked on and active.
                Assert.True(support.IsON && support.gameObject.active);
                Assert.Equal(UIHouse.SHOW_STATE.Setting_State, UIHouse.cur_showstate);
                Assert.Equal(CatsGameDefines.SettingDetailTitile, UIL2TypeWindow.instance.Cur_Show_Name);

                support.LogOutBtn.Tap();
                Assert.Equal(CatsGameDefines.LOG_OUT_COMFIRM_NOTE, notes.NoteText1.Text);
                notes.ComfirmBtn.Tap();
                // Confirming the log-out goes back to the login scene and drops the connection.
                Assert.Equal(newGameMain.GameScene.LOGIN_SCENE, newGameMain.instance.curScene);
                Assert.Equal(NetState.Disconnect, NetControl.instance.netbase.netstate);
                // The role is cleared to a user ID of 0, while the account name is kept for the
                // next login.
                Assert.Equal(0, GameData.instance.RoleInfo.UserID);
                Assert.Equal("player@localhost", GameData.instance.CurCountName.Account);
            }
        }

        [Fact]
        public void DogsDetail_TabShowsItsContentWithTheChangeButtonOrTheDogSoulCount()
        {
            // Runs without a server: it resets the engine and GameData and fills in the one dog
            // and its soul count by hand.
            EngineLoop.Reset();
            LanguageInfo.LoadFromXml("Language/LanguageInfo");
            GameData.instance.ReSetGameDate();
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = 7;
            GameData.instance.RoleInfo.DogList.Add(dog);
            GameData.instance.RoleInfo.DogSoul = 5;
            newGameMain main = new GameObject("GameMain").AddComponent<newGameMain>();
            // Disabled so the main object runs no start-up and only records the scene change to
            // the house.
            main.enabled = false;
            main.ChangeGameScene(newGameMain.GameScene._GAMEHOUSE);
            // The house, not started, only takes the window's rename hook.
            UIHouse.instance = new GameObject("UIHouse").AddComponent<UIHouse>();
            UIHouse.instance.enabled = false;
            UITutorial tutorial = Screen<UITutorial>("UITutorial");
            UIL2TypeWindow window = Screen<UIL2TypeWindow>("UIL2TypeWindow");
            Transform tabs = new GameObject("Tabs").transform;
            // Seven tabs are made, matching the number the window's code works with.
            window.L2Type_rb = new UIRadioBtn[7];
            for (int i = 0; i < 7; i++)
                window.L2Type_rb[i] = Screen<UIRadioBtn>("Tab" + i, tabs);
            UIDogsDetail detail = Screen<UIDogsDetail>("UIDogsDetail");
            GameObject soul = Screen<SpriteText>("DogSoulNum", detail.transform).gameObject;
            BaseUIContent owner = Screen<BaseUIContent>("DogsOwner", detail.transform);
            BaseUIContent action = Screen<BaseUIContent>("DogsAction", detail.transform);
            Screen<BaseUIContent>("DogsChange", detail.transform);
            EngineLoop.Frame();

            // Opened for the own dog (an int mood): three tabs and the help tab.
            BaseUIContent.SelectOne("UIDogsDetail", 0);
            Assert.Equal(CatsGameDefines.DogsDetailTitile, window.Cur_Show_Name);
            // The first three tab labels, joined with |, must equal the one label string the
            // screen defines.
            Assert.Equal(CatsGameDefines.DogDetailLabelText, string.Join("|", Array.ConvertAll(window.L2Type_rb, rb => rb.Text), 0, 3));
            // Tabs 0 to 2 and tab 6 are shown, while tabs 3 to 5 stay hidden.
            Assert.Equal(new[] { false, false, false, true, true, true, false }, Array.ConvertAll(window.L2Type_rb, rb => rb.IsHidden()));

            window.L2Type_rb[0].Tap();
            Assert.True(owner.IsON && owner.gameObject.active);
            Assert.False(window.ChangeBtn.IsHidden());
            // The owner tab shows the change button and hides the soul count.
            Assert.False(soul.active);

            window.L2Type_rb[1].Tap();
            Assert.True(action.IsON && !owner.IsON);
            Assert.True(window.ChangeBtn.IsHidden());
            Assert.True(soul.active);
            // The action tab shows the soul count, 5, built by appending it to DogSoulTxt.
            Assert.Equal(CatsGameDefines.DogSoulTxt + 5, soul.GetComponent<SpriteText>().Text);
            // The tab choice is also recorded as the tutorial's secondary state.
            Assert.Equal((int)UIDogsDetail.DogsDetailState.DogsAction_State, tutorial.mSecondaryState);

            // Closed on the skills tab, opened again by the house for a rename, then back: the
            // skills tab opens again.
            window.CloseBtn.Tap();
            BaseUIContent.SelectOne("UIDogsDetail", 0);
            UIHouse.instance.ReturnDogsChangeInfoEvnet();
            window.BackBtn.Tap();
            // Coming back from the rename leaves the owner tab selected, not the action tab it was
            // closed on.
            Assert.True(owner.IsON && !action.IsON);
            window.L2Type_rb[1].Tap();
            Assert.True(action.IsON && !owner.IsON);
        }

        // The house (not started), its bag's button for the good, and the L2 and note windows.
        static UIButton BagCard(int goodsid)
        {
            // Disabled so UIHouse runs no start-up; it only receives the card's DailyItemClick.
            UIHouse.instance = new GameObject("UIHouse").AddComponent<UIHouse>();
            UIHouse.instance.enabled = false;
            Screen<UITutorial>("UITutorial");
            UIL2TypeWindow window = Screen<UIL2TypeWindow>("UIL2TypeWindow");
            window.L2Type_rb = new UIRadioBtn[7];
            for (int i = 0; i < 7; i++)
                window.L2Type_rb[i] = Screen<UIRadioBtn>("Tab" + i, window.transform);
            Screen<UINoteWindow>("UINoteWindow").DiamondIcon = new GameObject("DiamondIcon");
            // The card is the child "Bg" of its own parent object; the chest test shows the
            // parent's name is what the game sends as the item's identifier.
            UIButton card = Screen<UIButton>("Bg", new GameObject("card1").transform);
            // Data holds the goods ID, which DailyItemClick reads to decide what the card does.
            card.Data = goodsid;
            card.scriptWithMethodToInvoke = UIHouse.instance;
            card.methodToInvoke = "DailyItemClick";
            return card;
        }

        static UIButton Button(MonoBehaviour target, string method)
        {
            // The button is named after the method it calls.
            UIButton btn = Screen<UIButton>(method);
            btn.scriptWithMethodToInvoke = target;
            btn.methodToInvoke = method;
            return btn;
        }

        [Fact]
        public void DogsChange_TheRenameCardOpensItAndItsConfirmSendsTheNameAndGenderThatTheReplyPutsIntoGameData()
        {
            // The scripted reply echoes dog 1 with its new name and gender 2.
            using (GameHarness h = InGame("{}", """{ "4054": [ { "msg": 4167, "args": [ { "int": 1 }, { "string": "Rex" }, { "byte": 2 } ] } ] }"""))
            {
                UIButton card = BagCard(99007);   // the rename card
                UIDogsDetail detail = Screen<UIDogsDetail>("UIDogsDetail");
                Screen<SpriteText>("DogSoulNum", detail.transform);
                BaseUIContent owner = Screen<BaseUIContent>("DogsOwner", detail.transform);
                UIDogsChangeContent change = Screen<UIDogsChangeContent>("DogsChange", detail.transform);
                // The name field's hint text is a nested part that Screen does not fill.
                change.NameField.show_text = Screen<SpriteText>("Hint", change.NameField.transform);
                EngineLoop.Frame();

                card.Tap();
                Assert.True(change.IsON);
                Assert.Equal(CatsGameDefines.ChangeInfoTitile, UIL2TypeWindow.instance.Cur_Show_Name);
                // The view opens with the dog's current name and gender state 0.
                Assert.Equal("Lucky", change.NameField.Text);
                Assert.Equal(0, change.GenderBtn.StateNum);

                change.NameField.Text = "Rex";
                // One tap moves the gender button to the state that is sent as gender 2.
                change.GenderBtn.Tap();
                Button(change, "ConfirmChangeClick").Tap();
                VirtualWorld.OutStream sent = Sent(h, 4054);
                // The rename request carries the dog ID, then the name, then the gender byte.
                Assert.Equal(1, sent.ReadInt());
                Assert.Equal("Rex", sent.ReadString());
                Assert.Equal(2, sent.ReadByte());
                // The reply updates the stored dog, the shown dog info and the note, and then
                // returns to the owner tab.
                Assert.True(GameHarness.RunUntil(() => GameData.instance.GetCntDogInfoByDogID(1).NickName == "Rex"));
                Assert.Equal(2, GameData.instance.GetCntDogInfoByDogID(1).Gender);
                Assert.Equal("Rex", InfoExChange.instance.CurDogShowInfo.info.NickName);
                Assert.Equal(CatsGameDefines.ChangeInfoSuccess, UINoteWindow.instance.NoteText1.Text);
                Assert.True(owner.IsON && !change.IsON);
            }
        }

        [Fact]
        public void PlayerDetail_ThePlayerNameCardOpensItsChangeView_AnEmptyNameSendsNothingAndASentOneComesBackIntoTheRole()
        {
            using (GameHarness h = InGame("{}", """{ "4055": [ { "msg": 4168, "args": [ { "string": "Max" }, { "byte": 2 } ] } ] }"""))
            {
                UIButton card = BagCard(99028);   // the player's rename card
                UIPlayerDetail detail = Screen<UIPlayerDetail>("UIPlayerDetail");
                detail.NameField.show_text = Screen<SpriteText>("Hint", detail.NameField.transform);
                EngineLoop.Frame();

                card.Tap();
                Assert.Equal(UIHouse.SHOW_STATE.Player_State, UIHouse.cur_showstate);
                // The card opens the player screen with the change panel shown in place of the
                // detail panel.
                Assert.True(detail.IsON && detail.DetailPanel.IsHidden() && !detail.ChangePanel.IsHidden());
                Assert.Equal(CatsGameDefines.ChangeInfoTitile, UIL2TypeWindow.instance.Cur_Show_Name);
                Assert.Equal("Player", detail.NameField.Text);

                detail.NameField.Text = "";
                UIButton confirm = Button(detail, "ConfirmChangeClick");
                confirm.Tap();
                // An empty name only shows a note; the next check proves no request was sent.
                Assert.True(Says(CatsGameDefines.ChangeNameEmptyNote));
                Assert.DoesNotContain(h.Server.Requests, q => q.MsgNO == 4055);

                // A name sent: the reply puts it into the role and goes back to the detail
                detail.NameField.Text = "Max";
                detail.GenderBtn.Tap();
                // The same confirm button is tapped again, now with a name and gender 2.
                confirm.Tap();
                Assert.True(GameHarness.RunUntil(() => GameData.instance.RoleInfo.RoleName == "Max"));
                Assert.Equal(2, GameData.instance.RoleInfo.Gender);
                Assert.True(!detail.DetailPanel.IsHidden() && detail.ChangePanel.IsHidden());
                Assert.Equal("Max", detail.NameText.Text);
                // After the reply stores gender 2, the gender icon shows state 1.
                Assert.Equal(1, detail.GenderIcon.StateNum);
            }
        }

        [Fact]
        public void Chest_ConfirmingTheBagsChestSendsTheOpenAndItsReplyPutsTheDogAndTheGoodIntoThePlayersDataAndNamesThem()
        {
            using (GameHarness h = InGame("{}", """
                { "4050": [ { "msg": 4151, "args": [ { "byte": 1 },
                  { "PtCntUserDogInfo": { "UserID": 10001, "UserDogID": 9, "DogItemID": 1, "NickName": "Buddy" } },
                  { "PtCntUserGoodsList": [ { "GoodsID": 9001, "UniqueID": "m1", "Num": 2 } ] } ] } ] }
                """))
            {
                UIButton card = BagCard(9201);   // the chest
                // The parent's name becomes the second field of the open request.
                card.transform.parent.name = "c1";
                EngineLoop.Frame();
                card.Tap();
                // The chest asks for a confirmation in the note window before anything is sent.
                UINoteWindow.instance.ComfirmBtn.Tap();
                VirtualWorld.OutStream sent = Sent(h, 4050);
                Assert.Equal(9201, sent.ReadInt());
                Assert.Equal("c1", sent.ReadString());

                Assert.True(GameHarness.RunUntil(() => GameData.instance.GetCntDogInfoByDogID(9).NickName == "Buddy"));
                // The new dog goes into GameData and also into the main object's dog list.
                Assert.Contains(newGameMain.instance.dogList, d => d.dog_ID == 9);
                Assert.Contains(GameData.instance.RoleInfo.GoodsBag.Cast<PtCntUserGoodsInfo>(), g => g.UniqueID == "m1" && g.Num == 2);
                // Each gained item is followed by one space, the good shown as its name and " x"
                // and its count, so the text ends with a trailing space.
                Assert.Equal(CatsGameDefines.GAME_WORD_YOUGET + "Buddy Medicine x2 ", UINoteWindow.instance.NoteText1.Text);
            }
        }

        [Fact]
        public void Toy_UsedInASceneItsListLeavesOutNamesTheScenesItIsFor()
        {
            using (GameHarness h = InGame("{}", "{}"))
            {
                // This entry is shared by every test, which is why the finally block below puts
                // its scene list back.
                GoodsManager.GoodItem rope = GoodsManager.instance.Good_GetDictInfo(9101);
                UIButton card = BagCard(9101);   // the skipping rope, here for the backyard and the bathroom
                // Scene codes "1,5" are the two scenes given in the card's comment, so the note
                // names both of them.
                rope.Scene = "1,5";
                try
                {
                    EngineLoop.Frame();
                    card.Tap();
                    // The note fills XX in its template with the scene names joined by ", ".
                    Assert.True(GameHarness.RunUntil(() => UINoteWindow.instance.NoteText1.Text
                        == CatsGameDefines.CANNOT_USE_THE_PROP_IN_SCENE.Replace("XX", "backyard, bathroom")));
                }
                finally
                {
                    // Puts back "1" whether the assertions pass or not, so later tests see that
                    // value.
                    rope.Scene = "1";
                }
            }
        }

        [Fact]
        public void DogsMateInfo_CountsDownEachSecondToTheBirthAndBlanksOnceItIsDue()
        {
            EngineLoop.Reset();
            LanguageInfo.LoadFromXml("Language/LanguageInfo");
            UIDogsMateInfo panel = Screen<UIDogsMateInfo>("DogsMateInfo");
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            // A marry state of 3 together with a due time counts as pregnant for the panel.
            dog.MarryState = 3;
            dog.FetationHealth = 80;
            // The game's time strings use this pattern; a birth due two hours ahead.
            dog.LastParturitionTime = DateTime.Now.AddHours(2).ToString("yyyy-MM-dd HH:mm:ss");
            DogsLShowInfo info = new DogsLShowInfo();
            info.SetNewData(dog);

            panel.ShowInfo(info);
            EngineLoop.Frame();
            Assert.Equal(CatsGameDefines.PregnantHealthValue + 80, panel.PregnanyHealth.Text);
            string text = panel.BirthPuppyCounter.Text;
            Assert.StartsWith(CatsGameDefines.PregnantCountDownValue, text);
            // What follows the prefix must parse as a TimeSpan.
            TimeSpan left = TimeSpan.Parse(text.Substring(CatsGameDefines.PregnantCountDownValue.Length));
            // The ten-second low end allows for time passing between setting the due time and the
            // first frame.
            Assert.InRange(left, new TimeSpan(1, 59, 50), new TimeSpan(2, 0, 0));
            // The text is blanked so the next check can only pass if the panel writes it again by
            // itself.
            panel.BirthPuppyCounter.Text = "";
            EngineLoop.Frames(30);
            Assert.StartsWith(CatsGameDefines.PregnantCountDownValue, panel.BirthPuppyCounter.Text);

            // a dog that is not pregnant, shown next, stops the countdown
            DogsLShowInfo single = new DogsLShowInfo();
            single.SetNewData(new PtCntUserDogInfo());
            panel.ShowInfo(single);
            EngineLoop.Frame();
            // A dog with no pregnancy shows a single space, and later frames do not bring the
            // countdown back.
            Assert.Equal(" ", panel.BirthPuppyCounter.Text);
            EngineLoop.Frames(30);
            Assert.Equal(" ", panel.BirthPuppyCounter.Text);

            // A due time one second in the past also blanks the counter instead of showing a
            // countdown below zero.
            dog.LastParturitionTime = DateTime.Now.AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss");
            info.SetNewData(dog);
            panel.ShowInfo(info);
            EngineLoop.Frame();
            Assert.Equal(" ", panel.BirthPuppyCounter.Text);
            EngineLoop.Frames(30);
            Assert.Equal(" ", panel.BirthPuppyCounter.Text);
        }
    }
}
