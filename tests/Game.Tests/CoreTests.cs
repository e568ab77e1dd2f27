using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using protocol;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The friend and battle handlers (NetFriend, NetPremier) and the jobs of the house and nursery
    /// screens, logged in to the server stand-in, whose replies answer the requests the jobs send.
    /// </summary>
    [Collection("Server")]
    public class CoreTests
    {
        #region helpers
        // The server stand-in with the shipped start data, a request's extra replies added after
        // its shipped ones, and a fresh scene with the game's start object.
        static GameHarness Server(string game)
        {
            // The start data is parsed anew on every call, so replies one test adds never carry
            // into the next test's server.
            JsonNode data = JsonNode.Parse(GameHarness.StartData());
            JsonObject replies = data["game"].AsObject();
            foreach (KeyValuePair<string, JsonNode> p in JsonNode.Parse(game).AsObject())
            {
                // A key already holding a reply array gets the test's replies appended. Any other
                // key, absent or not an array, is replaced by the test's value. Every node is
                // deep-cloned because a JsonNode that already has a parent, here the parsed test
                // object, cannot be added to another tree.
                if (replies[p.Key] is JsonArray list)
                    foreach (JsonNode reply in p.Value.AsArray()) list.Add(reply.DeepClone());
                else
                    replies[p.Key] = p.Value.DeepClone();
            }
            // The merged text is serialized back to JSON and handed to the harness before the game
            // starts, so the very first requests already see the test's replies.
            GameHarness h = new GameHarness(data.ToJsonString());
            GameHarness.StartGame();
            EngineLoop.Frame();   // the start loads the texts that GameData is made with
            GameData.instance.ReSetGameDate();
            // The harness goes back to the test's using statement, which disposes it when the test
            // ends.
            return h;
        }

        // Logs in (as the login screen does once the server list is asked for) and waits for the house.
        static void Login(GameHarness h)
        {
            // The first recorded request of any kind shows the login screen has asked for its
            // server list, and only then is it told to connect.
            Assert.True(GameHarness.RunUntil(() => h.Server.Requests.Length > 0));
            NetControl.instance.ConnectAgent();
            // Reaching the house scene ends the enter-game exchange. Replies queued with it, such
            // as friend lists or the mall, may still be arriving, which is why tests wait on that
            // data with RunUntil afterwards.
            Assert.True(GameHarness.RunUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE));
        }

        // The requests of that number the server got, each read past its number.
        static List<OutStream> Sent(GameHarness h, short msgNO)
        {
            // Keeps game requests of that number in the order Requests holds them. It skips the
            // leading short of each payload, so reads start at the request's first field. Each
            // call builds new streams, so reading one result never moves another call's position;
            // the rob check relies on this when it calls Sent again.
            return h.Server.Requests.Where(r => r.Kind == "game" && r.MsgNO == msgNO)
                .Select(r => { OutStream os = new OutStream(r.Data); os.ReadShort(); return os; }).ToList();
        }

        static string Friend(int id, string name, int level, int online)
        {
            // Raw interpolated JSON with two dollar signs, so {{ }} marks the holes and single
            // braces stay literal. The name goes in unescaped, so it must contain no quote.
            return $$"""{ "FriendUserID": {{id}}, "RoleName": "{{name}}", "Level": {{level}}, "C_IsOnline": {{online}} }""";
        }

        /// <summary>
        /// Makes objects under root from "[field=]A/B:Type+Type" (A and B reused when there, with the
        /// EZ GUI widgets or components named) and gives each made object to owner's field of that
        /// name, or of the object's name when owner has one, as the screen's Init would. Returns the
        /// last object.
        /// </summary>
        static GameObject Make(GameObject root, string specs, object owner = null)
        {
            // t ends as the object of the last spec, and that object is what the caller gets back.
            Transform t = null;
            foreach (string spec in specs.Split(','))
            {
                // Example: "good_list=GoodList:UIScrollList" gives field good_list, path GoodList
                // and type UIScrollList. "CareFriend_BG/CareFriendImage:SimpleSprite" has no '=',
                // so the field looked up is the last object's name, CareFriendImage.
                string[] fieldAndPath = spec.Trim().Split('=');
                string[] pathAndTypes = fieldAndPath[fieldAndPath.Length - 1].Split(':');
                // Every spec starts again at root, so a later spec can reach into folders an
                // earlier one made, such as the several under CareFriend_BG.
                t = root.transform;
                foreach (string name in pathAndTypes[0].Split('/'))
                {
                    // Only direct children are searched by name, so an existing object is reused,
                    // not duplicated. If two children share a name, the first one wins.
                    Transform child = t.Find(name);
                    if (child == null)
                    {
                        child = new GameObject(name).transform;
                        // The parent property keeps the new object's world placement, so its local
                        // values depend on where the parent sits.
                        child.parent = t;
                    }
                    t = child;
                }
                if (pathAndTypes.Length > 1)
                    foreach (string type in pathAndTypes[1].Split('+'))
                        t.gameObject.AddComponent(typeof(UIButton).Assembly.GetType(type) ?? typeof(UIHouse).Assembly.GetType(type));
                // Fields are searched among public and non-public instance fields. A name with a
                // space, such as "DeleteFriends Window", matches no field and is only built.
                FieldInfo f = owner == null ? null : owner.GetType().GetField(fieldAndPath.Length > 1 ? fieldAndPath[0] : t.name,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A Panel field gets a new Panel around the object. A Component-typed field gets
                // that component from the object, which is null if it was never added. Any other
                // field gets the GameObject itself and must be able to hold one.
                if (f != null)
                    f.SetValue(owner, f.FieldType == typeof(UIBase.Panel) ? new UIBase.Panel(t.gameObject)
                        : typeof(Component).IsAssignableFrom(f.FieldType) ? t.gameObject.GetComponent(f.FieldType) : (object)t.gameObject);
            }
            return t.gameObject;
        }

        // A holder kept out of the live scene (inactive), for objects that are prefabs in the game.
        static GameObject Prefabs()
        {
            GameObject holder = new GameObject("Prefabs");
            // Because it is made inactive before anything goes under it, the templates and
            // resources built here stay out of the active scene.
            holder.SetActive(false);
            return holder;
        }

        /// <summary>
        /// The house screen on the UI object. Its Init looks up the whole house scene, so it does not
        /// run (the component stays disabled); each test makes what its job looks up.
        /// </summary>
        static UIHouse House()
        {
            new GameObject("UITutorial").AddComponent<UITutorial>();
            new GameObject("LoadPhotoManager").AddComponent<LoadPhotoManager>();
            UIHouse house = new GameObject("UI Container").AddComponent<UIHouse>();
            house.enabled = false;
            // Assigned by hand so that UIHouse.instance points at this component in every test,
            // since the component is left disabled.
            UIHouse.instance = house;
            return house;
        }

        // The friends panel: its tabs, texts and list, and the list row, set up by the screen's own
        // ShowFriendsWindowInit.
        static void FriendsPanel(UIHouse house)
        {
            // Each list, tab and text goes to the house field of its own name where one exists.
            // GoodList goes to good_list, which differs from its object name.
            Make(house.gameObject, "good_list=GoodList:UIScrollList, DeleteFriends Window:UIPanel, Label_Friends:UIRadioBtn, Label_Nearby:UIRadioBtn, "
                + "Label_ClanFriend:UIRadioBtn, Label_Room:UIRadioBtn, Label_BlackList:UIRadioBtn, FriendNumStateText:SpriteText, FriendPageText:SpriteText", house);
            // The row template and its parts go under the inactive holder. CareFriendImage sits
            // directly under CareFriend_BG, so the later transform.Find on a row reaches it.
            Make(Prefabs(), "CareFriend_BG:UIListItemContainer, CareFriend_BG/FriendItem_Bg:UIButton, CareFriend_BG/CareFriendLevelText:SpriteText, "
                + "CareFriend_BG/CareFriendImage:SimpleSprite, CareFriend_BG/Good_Bg_Inner:UIRadioBtn", house);
            // ShowFriendsWindowInit is non-public, so it is reached by reflection, with null
            // meaning no arguments. It runs after both Make calls, so every object and field it
            // may use already exists.
            typeof(UIHouse).GetMethod("ShowFriendsWindowInit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(house, null);
        }

        static string Rows(UIScrollList list)
        {
            // Row texts are joined with single spaces, so an empty list gives "" and the tests
            // compare against that.
            return string.Join(" ", Enumerable.Range(0, list.Count).Select(i => list.GetItem(i).Text));
        }

        // The task detail view under the task window, with the award goods' prefabs.
        static GameObject TaskDetail(UIHouse house)
        {
            // Builds the window and its detail child in one path. The second Make is rooted at
            // detail, so the texts and the pay button sit directly under OneTaskDetail Window.
            GameObject detail = Make(house.gameObject, "TaskDetail Window/OneTaskDetail Window");
            Make(detail, "OneTaskName:SpriteText, OneTaskDesc:SpriteText, OneTaskCondDesc:SpriteText, OneTaskcPreformance:SpriteText, "
                + "OneTaskAward1:SpriteText, OneTaskAward2:SpriteText, OneTaskAward3:SpriteText, OneTaskUseCashBtn:UIButton");
            Resources.Add("New Prefab/Goods/dog_food", Make(Prefabs(), "dog_food"));
            Resources.Add("New Prefab/Goods/shampoo", Make(Prefabs(), "shampoo"));
            return detail;
        }

        static UINoteWindow Notes()
        {
            // The note window's own fields, such as NoteText1 and ComfirmBtn, are filled from the
            // object names, so tests read and tap them directly. DiamondIcon has no type and is
            // only an object.
            UINoteWindow notes = new GameObject("UINoteWindow").AddComponent<UINoteWindow>();
            Make(notes.gameObject, "NotePanel:UIPanel, TitleText:SpriteText, NoteText1:SpriteText, NoteText2:SpriteText, ComfirmBtn:UIButton, CancelBtn:UIButton, DiamondIcon", notes);
            return notes;
        }

        static void L2Window()
        {
            UIL2TypeWindow l2 = new GameObject("UIL2TypeWindow").AddComponent<UIL2TypeWindow>();
            // No reference is kept; the care-shop test reaches this window afterwards through
            // UIL2TypeWindow.instance.
            Make(l2.gameObject, "L2Window:UIPanel, TitleText:SpriteText, BackBtn:UIButton, ChangeBtn:UIButton", l2);
        }

        static T Find<T>(string name) where T : Component
        {
            // A name no object has leaves GameObject.Find with null, so the test fails with a null
            // dereference rather than an assertion message.
            return GameObject.Find(name).GetComponent<T>();
        }
        #endregion

        #region NetFriend
        [Fact]
        public void NetFriend_FriendListInSeveralPacketsFillsFriendListByUserId()
        {
            // After entering the game the list comes in two packets; Bob is in both.
            using GameHarness h = Server($$"""
                {
                "4000": [
                    { "msg": 3050, "args": [ { "byte": 0 }, { "byte": 0 }, { "PtCntUserFriendList": [ {{Friend(20001, "Amy", 5, 1)}}, {{Friend(20002, "Bob", 3, 0)}} ] } ] },
                    { "msg": 3050, "args": [ { "byte": 1 }, { "byte": 1 }, { "PtCntUserFriendList": [ {{Friend(20002, "Bob", 4, 1)}}, {{Friend(20003, "Cat", 2, 0)}} ] } ] } ] }
                """);
            UIHouse house = House();
            // Made before Login so the window already exists when the packet marked last is
            // handled. No owner is passed, so no house field is set.
            GameObject waiting = Make(house.gameObject, "WaitConectingWindow:UIPanel");
            Login(h);

            // Four entries arrive but the wait is for three, which proves the repeated id
            // collapses into one entry.
            Assert.True(GameHarness.RunUntil(() => GameData.instance.FriendList.Count == 3));
            // Equal compares in order, so the keys must come out in arrival order, with the
            // re-sent id keeping its first place.
            Assert.Equal(new[] { 20001, 20002, 20003 }, GameData.instance.FriendList.Keys);
            Assert.Equal("Bob", GameData.instance.FriendList[20002].RoleName);
            // Level 4 and online 1 are the second packet's values, replacing the first packet's 3
            // and 0.
            Assert.Equal(4, GameData.instance.FriendList[20002].Level);
            Assert.Equal(1, GameData.instance.FriendList[20002].C_IsOnline);
            // the packet marked as the last closes the house screen's waiting window
            Assert.True(waiting.GetComponent<UIPanel>().IsHidden());
        }

        [Fact]
        public void NetFriend_DeleteBlacklistChangesAndApplyReachTheirHandlerAndTheHouseScreen()
        {
            using GameHarness h = Server($$"""
                {
                "4000": [
                    { "msg": 3050, "args": [ { "byte": 0 }, { "byte": 1 }, { "PtCntUserFriendList": [ {{Friend(20001, "Amy", 5, 1)}}, {{Friend(20002, "Bob", 3, 0)}} ] } ] },
                    { "msg": 3085, "args": [ { "byte": 0 }, { "byte": 1 }, { "PtCntUserFriendList": [ {{Friend(20009, "Zed", 9, 0)}} ] } ] } ],
                "3003": [ { "msg": 3060, "args": [ { "int": 20001 } ] } ],
                "3012": [ { "msg": 3090, "args": [ { "PtCntUserFriendInfo": {{Friend(20002, "Bob", 3, 0)}} } ] } ],
                "3013": [ { "msg": 3092, "args": [ { "int": 20009 } ] } ],
                "3001": [ { "msg": 3053, "args": [ { "int": 20005 } ] } ] }
                """);
            UIHouse house = House();
            // The panel and note window are built before Login, so everything the replies and the
            // house screen touch exists by then.
            FriendsPanel(house);
            UINoteWindow notes = Notes();
            Login(h);
            // Both conditions are checked together, so the test goes on only once both login
            // replies are handled.
            Assert.True(GameHarness.RunUntil(() => GameData.instance.FriendList.Count == 2 && GameData.instance.BlackList.Count == 1));
            UIScrollList list = Find<UIScrollList>("GoodList");
            // Setting the tab is what fills GoodList here, with the friends in the order Amy, Bob.
            Find<UIRadioBtn>("Label_Friends").Value = true;
            Assert.Equal("Amy Bob", Rows(list));

            // Deleting the selected friend (the first row)
            house.DeleteFriendComfirm(null);
            Assert.True(GameHarness.RunUntil(() => !GameData.instance.FriendList.ContainsKey(20001)));
            // Single also proves the delete went out exactly once.
            Assert.Equal(20001, Sent(h, 3003).Single().ReadInt());
            Assert.Equal("Bob", Rows(list));

            // Blacklisting a friend takes him from the friends into the blacklist
            NetFriend.instance.AddToBlackList(20002);
            Assert.True(GameHarness.RunUntil(() => GameData.instance.BlackList.Count == 2));
            Assert.Empty(GameData.instance.FriendList);
            Assert.Equal("", Rows(list));

            // The blacklist tab's remove button asks first, then removes the selected (first) row
            Find<UIRadioBtn>("Label_BlackList").Value = true;
            Assert.Equal("Zed Bob", Rows(list));
            // With a null sender the remove button asks through the note window, naming the first
            // row with Zed in place of XX.
            house.FriendAddDeleteClick(null);
            Assert.Equal(CatsGameDefines.REMOVE_FROM_BLACKLIST.Replace("XX", "Zed"), notes.NoteText1.Text);
            // Only the confirm sends 3013. Its 3092 reply with 20009 removes Zed, which leaves Bob
            // at index 0.
            notes.ComfirmBtn.Tap();
            Assert.True(GameHarness.RunUntil(() => GameData.instance.BlackList.Count == 1));
            Assert.Equal(20009, Sent(h, 3013).Single().ReadInt());
            Assert.Equal(20002, GameData.instance.BlackList[0].FriendUserID);
            Assert.Equal("Bob", Rows(list));

            // An apply's answer is shown by the house screen in a note
            NetFriend.instance.ApplyFriend(20005);
            Assert.True(GameHarness.RunUntil(() => notes.NoteText1.Text == CatsGameDefines.ADD_FRIEND_APPLY_SUCCEED));
            Assert.Equal(20005, Sent(h, 3001).Single().ReadInt());
        }
        #endregion

        #region NetPremier
        [Fact]
        public void NetPremier_BattleReplySetsUpTheBattleAndARepeatedResultIsReportedOnce()
        {
            // The same rival role and dog list are used in the visit reply (4139), the contest
            // reply (3551) and the rob reply (3555), so every flow sees one opponent.
            const string rival = """{ "UserID": 20002, "RoleName": "Rival", "Level": 3, "Gender": 2, "PremierCup": 5 }""";
            const string dogs = """[ { "UserID": 20002, "UserDogID": 9, "DogItemID": 1 } ]""";
            using GameHarness h = Server($$"""
                {
                "4006": [ { "msg": 4139, "args": [ { "PtCntUserRoleInfo": {{rival}} }, { "PtCntUserDogList": {{dogs}} } ] } ],
                "3500": [ { "msg": 3551, "args": [ { "PtIntList": [ 1 ] }, { "PtCntUserRoleInfo": {{rival}} }, { "PtCntUserDogList": {{dogs}} }, { "long": 77 } ] } ],
                "3501": [ { "msg": 3553, "args": [ { "long": 77 }, { "byte": 1 }, { "byte": 3 }, { "PtIntKeyValueList": [] },
                    { "int": 30 }, { "int": 5 }, { "int": 2 }, { "PtCntUserGoodsList": [] } ] } ],
                "3502": [ { "msg": 3555, "args": [ { "PtIntList": [ 1 ] }, { "PtCntUserRoleInfo": {{rival}} }, { "PtCntUserDogList": {{dogs}} },
                    { "long": 88 }, { "int": 0 }, { "string": "1900-01-01 00:00:00" } ] } ] }
                """);
            UIHouse house = House();
            // The loading window is filled into the control's field of the same name and hidden
            // first. Seeing it active later shows that the switch to the contest scene used it.
            LoadingLevelControl loader = new GameObject("LoadingLevelControl").AddComponent<LoadingLevelControl>();
            GameObject loading = Make(loader.gameObject, "LoadingWindow", loader);
            loading.SetActive(false);
            Login(h);

            // Visiting the rival, then asking for a contest from the house screen
            house.VisitRoleInfoHouse(20002);
            Assert.True(GameHarness.RunUntil(() => GameData.instance.VisitUserRoleInfo.UserID == 20002));
            // AskContest with a null sender sends 3500, and its 3551 reply fills ContestBattleInfo
            // and switches to the contest scene.
            house.AskContest(null);
            Assert.True(GameHarness.RunUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._GAMECONTEST));
            Assert.Equal(20002, Sent(h, 3500).Single().ReadInt());
            CTBattleInfo battle = GameData.instance.ContestBattleInfo;
            // PremierID 77 is the long at the end of the 3551 reply.
            Assert.Equal(77, battle.PremierID);
            Assert.Equal(20002, battle.DstUserID);
            Assert.Equal("Rival", battle.DstRoleName);
            // DstDogList holds dog info objects while SrcDogList holds plain ints, which is why
            // the two lists take different casts.
            Assert.Equal(9, ((PtCntUserDogInfo)battle.DstDogList[0]).UserDogID);
            Assert.Equal(new[] { 1 }, battle.SrcDogList.Cast<int>());
            Assert.Equal(1, GameData.instance.DogContestType);
            Assert.True(loading.active);

            // The result reported twice before the answer, with a stale id: one report, of this battle
            NetPremier.instance.PremierOver(5, 1, 3);
            NetPremier.instance.PremierOver(5, 1, 3);
            // The flag clears once the 3553 answer is handled, so after this wait winPremier and
            // the cup are set.
            Assert.True(GameHarness.RunUntil(() => !NetPremier.instance.PremierResultIsSending));
            OutStream report = Sent(h, 3501).Single();
            Assert.Equal(77, report.ReadLong());
            Assert.Equal(1, report.ReadByte());
            Assert.Equal(3, report.ReadByte());
            Assert.True(GameData.instance.winPremier);
            // The visited rival had PremierCup 5 from the visit reply; the battle's result leaves
            // it at 3.
            Assert.Equal(3, GameData.instance.VisitUserRoleInfo.PremierCup);

            // A rob on pets without motions is reported at once, with the rob's own id
            NetPremier.instance.AskRob(20002);
            Assert.True(GameHarness.RunUntil(() => Sent(h, 3501).Count == 2));
            Assert.Equal(88, Sent(h, 3501)[1].ReadLong());
        }
        #endregion

        #region UIHouse
        [Fact]
        public void UIHouse_VisitingAFriendEntersTheFriendsHouseWithTheSelectedDogAndTheFriendsDogs()
        {
            using GameHarness h = Server("""
                {
                "4006": [ { "msg": 4139, "args": [ { "PtCntUserRoleInfo": { "UserID": 20002, "RoleName": "Bob" } },
                    { "PtCntUserDogList": [ { "UserID": 20002, "UserDogID": 7, "DogItemID": 1 }, { "UserID": 20002, "UserDogID": 8, "DogItemID": 1 } ] } ] } ] }
                """);
            UIHouse house = House();
            Login(h);

            // The visit sends 4006, and its 4139 reply moves the game to the friend's house scene.
            house.VisitRoleInfoHouse(20002);
            Assert.True(GameHarness.RunUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE));
            OutStream visit = Sent(h, 4006).Single();
            // The visit request carries two ints, 1 and then the visited user's id.
            Assert.Equal(new[] { 1, 20002 }, new[] { visit.ReadInt(), visit.ReadInt() });
            // dogList holds the player's own dog, 10001/1, first, then the friend's two dogs in
            // the reply's order.
            Assert.Equal(new[] { "10001/1", "20002/7", "20002/8" }, newGameMain.instance.dogList.Select(d => d.user_ID + "/" + d.dog_ID));
            // The player's dog chosen before the visit stays the selected one.
            Assert.Equal(1, newGameMain.instance.selectDogManager.dog_id);
        }

        [Fact]
        public void UIHouse_AtANonFriendsHouseAnInteractionAsksForTheRelationAndTakeCareUsesOneTool()
        {
            using GameHarness h = Server("""
                {
                "4006": [ { "msg": 4139, "args": [ { "PtCntUserRoleInfo": { "UserID": 20002, "RoleName": "Bob" } },
                    { "PtCntUserDogList": [ { "UserID": 20002, "UserDogID": 7, "DogItemID": 1, "Gender": 2, "FetationHealth": 50 } ] } ] } ] }
                """);
            UINoteWindow notes = Notes();
            UIHouse house = House();
            // The door button and the practice manager go into house fields of their own names.
            // MainFrameWindows gets an empty array, so code that walks the main windows finds
            // none.
            Make(house.gameObject, "OpenTheDoorBtn:UIButton, PracticeManager:PracticeManager", house);
            typeof(UIHouse).GetField("MainFrameWindows", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(house, new UIBase.Panel[0]);
            Login(h);
            house.VisitRoleInfoHouse(20002);
            Assert.True(GameHarness.RunUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._FRIENDSHOUSE));

            // Bob is no friend: his dog is at relation 0, short of the second action's level
            typeof(UIHouse).GetField("mSelectedFriendDog", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(house, newGameMain.instance.dogList.Single(d => d.dog_ID == 7).petModel);
            house.DoInteractActionTwo(null);
            Assert.Equal(CatsGameDefines.NeedAchieveFamilarLevel, notes.NoteText1.Text);

            // Two stacks of the care tool: one press uses one tool, on the visited female
            house.curSelectDogInfo = GameData.instance.VisitUserRoleInfo.DogList.Cast<PtCntUserDogInfo>().Single();
            // Both bag entries are goods 2001 with Num 1, making two separate stacks. They are
            // added to the bag directly, with no server request.
            GameData.instance.RoleInfo.GoodsBag.Add(new PtCntUserGoodsInfo { GoodsID = 2001, UniqueID = "c1", Num = 1 });
            GameData.instance.RoleInfo.GoodsBag.Add(new PtCntUserGoodsInfo { GoodsID = 2001, UniqueID = "c2", Num = 1 });
            house.DoInteractTakeCare(null);
            Assert.True(GameHarness.RunUntil(() => Sent(h, 4016).Count > 0));
            // This wait must come back false after 500: one press sent 4016 only once, not once
            // per stack.
            Assert.False(GameHarness.RunUntil(() => Sent(h, 4016).Count > 1, 500));
            OutStream care = Sent(h, 4016).Single();
            // The request carries the visited user, the dog and the goods id, then the UniqueID of
            // the first stack, c1.
            Assert.Equal(new[] { 20002, 7, 2001 }, new[] { care.ReadInt(), care.ReadInt(), care.ReadInt() });
            Assert.Equal("c1", care.ReadString());
        }

        [Fact]
        public void UIHouse_FriendPagesShowTenFriendsOnlineFirstAndWrapAround()
        {
            // No server here: the engine loop is reset and the texts are loaded by hand, because
            // ReSetGameDate needs them.
            EngineLoop.Reset();
            LanguageInfo.LoadFromXml("Language/LanguageInfo");
            GameData.instance.ReSetGameDate();
            // A limit of 50 with 25 friends gives the count text (25/50).
            GameData.instance.RoleSelfInfo.C_FriendLimit = 50;
            // Friends F1 to F25 get level i, and only F10 and F20 are online (i % 10 == 0).
            for (int i = 1; i <= 25; i++)
            {
                GameData.instance.FriendList[20000 + i] = new PtCntUserFriendInfo
                {
                    FriendUserID = 20000 + i, RoleName = "F" + i, Level = (byte)i, C_IsOnline = (byte)(i % 10 == 0 ? 1 : 0)
                };
            }
            UIHouse house = House();
            FriendsPanel(house);
            UIScrollList list = Find<UIScrollList>("GoodList");
            SpriteText page = Find<SpriteText>("FriendPageText");

            Find<UIRadioBtn>("Label_Friends").Value = true;
            Assert.Equal(CatsGameDefines.PageNumShowText.Replace("X", "1"), page.Text);
            Assert.Equal("(25/50)", Find<SpriteText>("FriendNumStateText").Text);
            // Online friends come first, then offline ones, each group from the highest down. Id
            // and level both rise with i, so this check cannot tell which of the two the sort
            // uses.
            Assert.Equal("F20 F10 F25 F24 F23 F22 F21 F19 F18 F17", Rows(list));

            // Ten rows per page. Page two continues the offline friends from F16 and skips F10,
            // already shown; page three holds the last five.
            house.FriendNextClick(null);
            Assert.Equal(CatsGameDefines.PageNumShowText.Replace("X", "2"), page.Text);
            Assert.Equal("F16 F15 F14 F13 F12 F11 F9 F8 F7 F6", Rows(list));
            house.FriendNextClick(null);
            Assert.Equal("F5 F4 F3 F2 F1", Rows(list));
            // Next from the last page wraps around to page one.
            house.FriendNextClick(null);
            Assert.Equal(CatsGameDefines.PageNumShowText.Replace("X", "1"), page.Text);
            Assert.StartsWith("F20 F10", Rows(list));
            // Last from page one wraps around to the final page, three.
            house.FriendLastClick(null);
            Assert.Equal(CatsGameDefines.PageNumShowText.Replace("X", "3"), page.Text);
            Assert.Equal("F5 F4 F3 F2 F1", Rows(list));
            // On page three the index is the offset of its first row: (3 - 1) * 10 = 20.
            Assert.Equal(20, GameData.instance.FriendList_Index);

            // F5 logs in and out while the friends panel shows his row: white face, then grey again
            SimpleSprite face = list.GetItem(0).gameObject.transform.Find("CareFriendImage").GetComponent<SimpleSprite>();
            // The show state is a static field, so it is set to Friends only for the two calls and
            // put back to Empty before the checks. Later tests do not start in it.
            UIHouse.cur_showstate = UIHouse.SHOW_STATE.Friends_State;
            house.FrendsLogInOut(20005, true);
            Assert.Equal(Color.white, face.Color);
            house.FrendsLogInOut(20005, false);
            UIHouse.cur_showstate = UIHouse.SHOW_STATE.Empty_State;
            // Offline is drawn grey, with half intensity on each channel and full alpha.
            Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), face.Color);
        }

        [Fact]
        public void UIHouse_AddFriendsPreviousPageOnTheActiveTabsFirstPageLoadsTheFirstPage()
        {
            using GameHarness h = Server("{}");
            UIHouse house = House();
            Make(house.gameObject, "AddFriendsDetailList=AddFriendsDetail Window/AddFriendsDetailList:UIScrollList", house);
            // AddFriend_State is a non-public nested enum, so its value is made with Enum.Parse on
            // the type found by reflection.
            Type state = typeof(UIHouse).GetNestedType("AddFriend_State", BindingFlags.NonPublic);
            typeof(UIHouse).GetField("addfriend_state", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(house, Enum.Parse(state, "FriendDetail_Active"));
            // The page stack holds only page 0, so there is no earlier page to go back to.
            typeof(UIHouse).GetField("addfriend_page", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(house, new Stack<int>(new[] { 0 }));
            UIButton prev = Make(house.gameObject, "AddFriendMoverBG:UIButton").GetComponent<UIButton>();
            // Data -1 is what makes this button the previous-page button.
            prev.Data = -1;
            Login(h);

            // From the first page, the previous-page button reloads page 0: 4005 goes out once,
            // carrying the ints 0 and 0.
            house.AddFriendPrevNextPage(prev);
            Assert.True(GameHarness.RunUntil(() => Sent(h, 4005).Count == 1));
            OutStream sent = Sent(h, 4005).Single();
            Assert.Equal(new[] { 0, 0 }, new[] { sent.ReadInt(), sent.ReadInt() });
        }

        [Fact]
        public void UIHouse_ShopPriceTakesTheMemberDiscountAndTheAccountCheckGuardsShopBuyGoods()
        {
            using GameHarness h = Server("""{ "4031": [ { "msg": 4134, "args": [ { "int": 840 } ] } ] }""");
            UIHouse house = House();
            L2Window();
            // The names before '=' fill house fields whose names differ from the objects. The
            // other parts go to fields of their own names where those exist.
            Make(house.gameObject, "BuyItemComfirmWindow=BuyItemComfirm Window:UIPanel, BuyItemName:SpriteText, BuyItemDetail:SpriteText, BuyItemNeedLevel:SpriteText, "
                + "buy_item_cost=BuyItemCost:SpriteText, BuyItemBoxBg, ShopBuyCrownSign:UIButton, buy_item_pay_way=BuyItemPayWay:UIStateToggleBtn, "
                + "buy_num=BuyNum:UITextField, NextBuyCrownText:CountDownSpriteText, shopitem_list=ShopItemList:UIScrollList, "
                + "ShopTile/Item_Buffer_1:SpriteText, ShopTile/BuyBtn:UIButton, ComfitBuyBtn:UIButton, BackToShopBtn:UIButton", house);
            Resources.Add("New Prefab/Goods/dog_food", Make(Prefabs(), "dog_food"));
            Login(h);
            UIButton tile = Find<UIButton>("BuyBtn");
            tile.Data = 1001;   // dog food: 100 gold at the mall (start data)
            SpriteText cost = Find<SpriteText>("BuyItemCost");

            // A non-member pays the full mall price, 100, with the pay-way toggle on gold and the
            // crown sign hidden.
            house.ShopBuyGoods(tile);
            Assert.Equal("100", cost.Text);
            Assert.Equal("Dog food", Find<SpriteText>("BuyItemName").Text);
            Assert.Equal(1, Find<UIStateToggleBtn>("BuyItemPayWay").StateNum);   // gold
            Assert.True(Find<UIButton>("ShopBuyCrownSign").IsHidden());
            // The back button closes the dialog, and one frame lets that finish before the next
            // opening.
            house.ShopBuyGoods(Find<UIButton>("BackToShopBtn"));
            EngineLoop.Frame();

            // An expiry one day from now, in the game's time format, makes the player a member.
            GameData.instance.RoleInfo.MemberExpireTime = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
            house.ShopBuyGoods(tile);
            // The member price is 80, a fifth off 100, and the crown sign now shows.
            Assert.Equal("80", cost.Text);
            Assert.False(Find<UIButton>("ShopBuyCrownSign").IsHidden());

            // Two typed in, gold enough: the purchase goes to the server and the dialog closes
            Find<UITextField>("BuyNum").Text = "2";
            house.ShopBuyGoods(Find<UIButton>("ComfitBuyBtn"));
            Assert.True(GameHarness.RunUntil(() => GameData.instance.RoleInfo.Gold == 840));
            OutStream buy = Sent(h, 4031).Single();
            Assert.Equal(new[] { 0, 1001, 2 }, new[] { buy.ReadInt(), buy.ReadInt(), buy.ReadInt() });
            EnumMoneyType money;
            // The money type is read after the three ints with the protocol's own reader, so the
            // field order must match.
            METHODS.EnumMoneyType_Read(buy, out money);
            Assert.Equal(EnumMoneyType.EMT_Gold, money);
            // After the buy the dialog's name text is cleared and no BuyItemComfirmObject remains.
            Assert.Equal("", Find<SpriteText>("BuyItemName").Text);
            Assert.Null(GameObject.Find("BuyItemComfirmObject"));

            // Not enough gold for the mall price: a message, and no request
            GameData.instance.RoleInfo.Gold = 50;
            house.ShopBuyGoods(tile);
            house.ShopBuyGoods(Find<UIButton>("ComfitBuyBtn"));
            EngineLoop.Frame();
            Assert.Equal(CatsGameDefines.NOT_ENOUGH_GOLD, Find<SpriteText>("ExceptionMessageText").Text);
            // Single keeps the count of 4031 requests at the one from the first buy.
            Assert.Single(Sent(h, 4031));
        }

        [Fact]
        public void UIHouse_CareShopFoodTabListsTheMallsFoodGoodsAndBuyingOneWithGoldSendsTheBuy()
        {
            // The mall at login also sells shampoo, of the clean class, and a rope, a toy whose Data03 is its bones cost
            using GameHarness h = Server("""
                {
                "4000": [ { "msg": 4115, "args": [ { "PtCntGoodsMallList": [ { "GoodsID": 1001, "CurrCashPrice": 0, "CurrGoldPrice": 100 },
                    { "GoodsID": 3001, "CurrCashPrice": 0, "CurrGoldPrice": 200 }, { "GoodsID": 9101, "CurrCashPrice": 0, "CurrGoldPrice": 80 } ] } ] } ],
                "4031": [ { "msg": 4134, "args": [ { "int": 900 } ] } ] }
                """);
            UIHouse house = House();
            L2Window();
            UIL2TypeWindow l2 = UIL2TypeWindow.instance;
            // The tabs are made as Tab0 to Tab5. The test later expects the first one to be named
            // food, so opening the care shop renames them.
            l2.L2Type_rb = Enumerable.Range(0, 6).Select(i => Make(l2.gameObject, "Tabs/Tab" + i + ":UIRadioBtn").GetComponent<UIRadioBtn>()).ToArray();
            Make(house.gameObject, "ShopWindow=Shop Window:UIPanel, CareShopWindow=CareShop Window:UIPanel, shopitem_list=ShopItemList:UIScrollList, "
                + "BuyItemComfirmWindow=BuyItemComfirm Window:UIPanel, BuyItemComfirm Window/BuyItemIcon, BuyItemName:SpriteText, BuyItemDetail:SpriteText, "
                + "BuyItemNeedLevel:SpriteText, buy_item_cost=BuyItemCost:SpriteText, BuyItemBoxBg, ShopBuyCrownSign:UIButton, "
                + "buy_item_pay_way=BuyItemPayWay:UIStateToggleBtn, buy_num=BuyNum:UITextField, NextBuyCrownText:CountDownSpriteText, ComfitBuyBtn:UIButton", house);
            // Row templates under the inactive holder: shop_mover is the list row, and Care_Item
            // is its tile with one buy button.
            Make(Prefabs(), "shop_mover=ShopMover:UIListItemContainer, Care_Item, Care_Item/Item_Buffer_1:SpriteText, Care_Item/ShopItemBuyBtn:UIButton", house);
            // An empty array, so loops over the pointer toggles do nothing.
            typeof(UIHouse).GetField("ShopPointerBtnS", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(house, new UIStateToggleBtn[0]);
            // Called after the fields are in place, so the shop starts from cleared data before
            // login fills the mall.
            house.ClearAllShopData();
            Resources.Add("New Prefab/Goods/dog_food", Make(Prefabs(), "dog_food"));
            Resources.Add("New Prefab/Goods/rope", Make(Prefabs(), "rope"));
            // The buff icon prefab that a tile may add. The rope's tile shows none, as the test's
            // comment says.
            Resources.Add("New Prefab/LittleSquareItem/CareBufferIcon", Make(Prefabs(), "CareBufferIcon:UIStateToggleBtn"));
            Login(h);
            Assert.True(GameHarness.RunUntil(() => GameData.instance.MallInfoList.Count == 3));
            // A tap calls the method named in methodToInvoke on scriptWithMethodToInvoke, so the
            // door reaches OpenCareShopClick just as a real press would.
            UIButton door = Make(house.gameObject, "CareShopBtn:UIButton").GetComponent<UIButton>();
            door.scriptWithMethodToInvoke = house;
            door.methodToInvoke = "OpenCareShopClick";

            door.Tap();
            Assert.True(GameObject.Find("Shop Window").active);
            Assert.True(GameObject.Find("CareShop Window").active);
            UIRadioBtn food = l2.L2Type_rb[0];
            Assert.Equal("food", food.name);
            // The food tab lists only food: a single row for 1001. Shampoo and rope belong to
            // other classes.
            food.Tap();
            UIScrollList list = Find<UIScrollList>("ShopItemList");
            // Single also proves each row holds exactly one button.
            UIButton buy = list.GetItem(0).gameObject.GetComponentsInChildren<UIButton>().Single();
            Assert.Equal(1, list.Count);
            // The tile's parent carries the goods prefab's name, dog_food, and the button's Data
            // holds the goods id.
            Assert.Equal("dog_food", buy.transform.parent.name);
            Assert.Equal(1001, buy.Data);

            // The tile opens the buy dialog at the mall's gold price; confirming sends the buy
            buy.Tap();
            Assert.Equal("100", Find<SpriteText>("BuyItemCost").Text);
            house.ShopBuyGoods(Find<UIButton>("ComfitBuyBtn"));
            Assert.True(GameHarness.RunUntil(() => GameData.instance.RoleInfo.Gold == 900));
            OutStream sent = Sent(h, 4031).Single();
            Assert.Equal(new[] { 0, 1001, 1 }, new[] { sent.ReadInt(), sent.ReadInt(), sent.ReadInt() });
            EnumMoneyType money;
            METHODS.EnumMoneyType_Read(sent, out money);
            Assert.Equal(EnumMoneyType.EMT_Gold, money);

            // The toy tab lists the rope, whose tile shows no buff
            l2.L2Type_rb[3].Tap();
            UIButton rope = list.GetItem(0).gameObject.GetComponentsInChildren<UIButton>().Single();
            Assert.Equal(("rope", 9101), (rope.transform.parent.name, (int)rope.Data));
        }

        [Fact]
        public void UIHouse_AFinishedTaskPushShowsTheFinishView_ItsAwardButtonClaimsAndTheReplyClosesIt()
        {
            using GameHarness h = Server("""
                {
                "4035": [ { "msg": 4148, "args": [ { "PtCntUserTaskList": [ { "TaskID": 2001 }, { "TaskID": 2002 } ] } ] }, { "msg": 4166, "args": [ { "int": 2001 } ] } ],
                "4036": [ { "msg": 4134, "args": [ { "int": 1500 } ] }, { "msg": 4155 } ] }
                """);
            UIHouse house = House();
            // The window's panel is made first, and the second Make, rooted at the house, reuses
            // it by path.
            GameObject window = Make(house.gameObject, "TaskDetail Window:UIPanel");
            Make(house.gameObject, "TaskDetail Window/TaskDetailList:UIScrollList, TaskAlert:UIStateToggleBtn, "
                + "TaskDetailProtectBG, TaskDetailCloseBtn:UIButton, OneTaskGetAwardBtn:UIButton, TaskNum:SpriteText, TaskDetailReturnBtn:UIButton");
            TaskDetail(house);
            Resources.Add("01_Particles/UI/TaskFinish", Make(Prefabs(), "TaskFinish"));
            Login(h);

            // The task list's reply brings the push that task 2001 is finished: the finish view shows its award button
            house.LoadTaskInit();
            Assert.True(GameHarness.RunUntil(() => house.task_state == UIHouse.UI_TASK_STATE.TaskFinish_State));
            // After the pushed task's view opens, FinishTaskList is left empty.
            Assert.Empty(GameData.instance.FinishTaskList);
            Assert.Equal("Feed your dog", Find<SpriteText>("OneTaskName").Text);
            Assert.Equal(CatsGameDefines.Task_Had_Finish, Find<SpriteText>("OneTaskcPreformance").Text);
            UIButton award = Find<UIButton>("OneTaskGetAwardBtn");
            // The screen hides its buttons by scaling them to zero, as the check after the claim
            // shows, so scale one means the award button is visible.
            Assert.Equal(Vector3.one, award.transform.localScale);
            // The tap sends 4036 with 2001, and its replies set gold to 1500 and close the view.
            award.Tap();
            Assert.True(GameHarness.RunUntil(() => house.task_state == UIHouse.UI_TASK_STATE.Empty_State));
            Assert.Equal(2001, Sent(h, 4036).Single().ReadInt());
            Assert.Equal(1500, GameData.instance.RoleInfo.Gold);
            Assert.Equal(Vector3.zero, award.transform.localScale);
            Assert.True(window.GetComponent<UIPanel>().IsHidden());
            // Closing the view also moves the window to (0, 1657, -250).
            Assert.Equal(new Vector3(0, 1657, -250), window.transform.localPosition);
            // After closing, the task list is asked for again, which makes the second 4035.
            Assert.True(GameHarness.RunUntil(() => Sent(h, 4035).Count == 2));
        }

        [Fact]
        public void UIHouse_TheTaskWindowListsTheTasks_AFinishedOneOffersItsAward_AnOpenOneIsPaidAtItsTablePrice()
        {
            using GameHarness h = Server("""
                { "4035": [ { "msg": 4148, "args": [ { "PtCntUserTaskList": [ { "TaskID": 2001, "State": 1, "FinishNum": 1 }, { "TaskID": 2002, "FinishNum": 0 } ] } ] } ] }
                """);
            UINoteWindow notes = Notes();
            UIHouse house = House();
            Make(house.gameObject, "TaskDetail Window:UIPanel");
            Make(house.gameObject, "TaskDetail Window/TaskDetailList:UIScrollList, TaskAlert:UIStateToggleBtn, TaskDetailProtectBG, TaskDetailCloseBtn:UIButton, "
                + "OneTaskGetAwardBtn:UIButton, TaskNum:SpriteText, TaskDetailReturnBtn:UIButton");
            GameObject detail = TaskDetail(house);
            // An empty array, so code that walks the main windows finds none.
            typeof(UIHouse).GetField("MainFrameWindows", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(house, new UIBase.Panel[0]);
            // Row prefabs for the two row kinds, each with a Bg button. They are registered under
            // the goods path with the box's name.
            foreach (string box in new[] { "TaskItemBox1", "TaskItemBox2" })
            {
                GameObject row = Make(Prefabs(), box + ":UIListItemContainer");
                Make(row, "Bg:UIButton");
                Resources.Add("New Prefab/Goods/" + box, row);
            }
            Login(h);
            house.LoadTaskInit();
            Assert.True(GameHarness.RunUntil(() => GameData.instance.PlayerTaskList.Count == 2));
            UIButton pay = Find<UIButton>("OneTaskUseCashBtn"), award = Find<UIButton>("OneTaskGetAwardBtn");

            // Opening the task window asks for the list again; its reply fills the list
            Find<UIStateToggleBtn>("TaskAlert").Tap();
            UIScrollList list = Find<UIScrollList>("TaskDetailList");
            Assert.True(GameHarness.RunUntil(() => list.Count == 2));
            Assert.Equal("Feed your dog Wash your dog", Rows(list));

            ((Component)list.GetItem(1)).GetComponentInChildren<UIButton>().Tap();
            Assert.Equal(UIHouse.UI_TASK_STATE.TaskDetail_State, house.task_state);
            Assert.Equal("Wash your dog", Find<SpriteText>("OneTaskName").Text);
            Assert.Equal("Give your dog a bath.", Find<SpriteText>("OneTaskDesc").Text);
            Assert.Equal("Wash once", Find<SpriteText>("OneTaskCondDesc").Text);
            Assert.Equal("+1", Find<SpriteText>("OneTaskAward1").Text);
            Assert.Equal("Done: 0", Find<SpriteText>("OneTaskcPreformance").Text);
            // Showing the detail moves the view to (0, 0, -30).
            Assert.Equal(new Vector3(0, 0, -30), detail.transform.localPosition);
            // For an open task the award button is scaled to zero and the pay button to one. The
            // pay button's Data holds the table price, 5.
            Assert.Equal((Vector3.zero, Vector3.one, 5), (award.transform.localScale, pay.transform.localScale, (int)pay.Data));

            // One diamond under the table's price is refused; exactly the price asks to confirm,
            // then sends the direct finish
            GameData.instance.AccountInfo.Cash = 4;
            pay.Tap();
            Assert.Equal(CatsGameDefines.HAVENOT_DIA_TO_TASK_FINISH, notes.NoteText1.Text);
            notes.ComfirmBtn.Tap();
            GameData.instance.AccountInfo.Cash = 5;
            pay.Tap();
            // At exactly 5 the note asks with the price in its text, and its confirm sends 4037
            // with 2002.
            Assert.Equal("Finish the task now for 5 diamonds?", notes.NoteText1.Text);
            notes.ComfirmBtn.Tap();
            Assert.True(GameHarness.RunUntil(() => Sent(h, 4037).Count == 1));
            Assert.Equal(2002, Sent(h, 4037).Single().ReadInt());

            // The finished task offers its award instead
            Find<UIButton>("TaskDetailReturnBtn").Tap();
            ((Component)list.GetItem(0)).GetComponentInChildren<UIButton>().Tap();
            // For the finished task the scales swap: award at one, pay at zero. The award button's
            // Data is the task id.
            Assert.Equal((Vector3.one, Vector3.zero, 2001), (award.transform.localScale, pay.transform.localScale, (int)award.Data));
            Assert.Equal(CatsGameDefines.Task_Had_Finish, Find<SpriteText>("OneTaskcPreformance").Text);
        }
        #endregion

        #region UINursery
        [Fact]
        public void UINursery_AdoptingNeedsTheAdoptionCard_ElseItsBuyPromptBuysOne()
        {
            using GameHarness h = Server("""
                {
                "3307": [ { "msg": 3372, "args": [ { "byte": 1 }, { "PtUserBabyDogList": [
                    { "BabyDogID": 500, "DogItemID": 1, "BirthTime": "2030-01-01 12:00:00", "HoldDays": 3, "ExchangeCode": "CODE5" } ] } ] } ],
                "4031": [ { "msg": 4137, "args": [ { "PtCntUserGoodsInfo": { "GoodsID": 99009, "UniqueID": "card1", "Num": 1 } } ] } ],
                "3306": [ { "msg": 3369, "args": [ { "long": 500 }, { "PtCntUserDogInfo": { "UserID": 10001, "UserDogID": 2, "DogItemID": 1 } },
                    { "string": "" }, { "short": 0 } ] } ] }
                """);
            UINoteWindow notes = Notes();
            L2Window();
            UIHouse house = House();
            Login(h);
            // the baby list asked for on entering the game, then the house's nursery button
            Assert.True(GameHarness.RunUntil(() => GameData.instance.BabyDogInfo.BabyDogID == 500));
            // Wired like the care-shop door: a tap calls NurseryClick on the house by name.
            UIButton nurseryBtn = Make(house.gameObject, "NurseryBtn:UIButton").GetComponent<UIButton>();
            nurseryBtn.scriptWithMethodToInvoke = house;
            nurseryBtn.methodToInvoke = "NurseryClick";
            nurseryBtn.Tap();
            Assert.True(GameHarness.RunUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._GAMENURSERY));
            // The nursery screen gets its own object, and the Make call below builds every object
            // it is given by name.
            UINursery nursery = new GameObject("UI Container").AddComponent<UINursery>();
            Make(nursery.gameObject, "Photo Window:UIPanel, Photo Window/PhotoBG:UIButton, CameraBtn:UIStateToggleBtn, BabyDogTime, ChgSceneWindow/GoHome:UIButton, "
                + "TakeInButton:UIButton, TakeInButtonTxt:SpriteText, ExchangeDogBt:UIButton+SpriteText, ExchangeDogConfigBtnTxt:SpriteText, ExChangeTxtContex:SpriteText, "
                + "GiveDogButton:UIButton, GiveDogButtonTxt:SpriteText, GiveDogCodeNoteTxt:SpriteText, PhotoCloseBtn:UIButton, DogsShareItem:MyDogsShareItem, "
                + "TimeBabyDog:SpriteText, Protect Window:UIPanel, SwitchNextCat:UIButton+SpriteText, UI_loadingroll, WaitConectingWindow:UIPanel, "
                + "ConnectProtect Window:UIPanel, TakeInDogSoul:UIButton+SpriteText, ExchangeDogSoul:UIButton+SpriteText, ExChangeCodeNoteTxt:SpriteText, "
                + "ExchangeDogConfigBtn:UIButton, UsehgdtCardTxt:SpriteText, UseGoodsBtn:UIButton, HasChooseToggle:UIButton, Icon&Num, NumTxt:SpriteText");
            // One frame lets the nursery screen start with all its objects in place.
            EngineLoop.Frame();
            UIButton adopt = Find<UIButton>("TakeInButton");
            // Waits until the exception message text equals msg and returns whether it did.
            Func<string, bool> says = msg => GameHarness.RunUntil(() => Find<SpriteText>("ExceptionMessageText").Text == msg);

            // A sent invite message is told as sent
            nursery.InviteSendMsgSuccess("");
            Assert.True(says(CatsGameDefines.SEND_NOTE_SUCCESS));

            // The next room has no baby, so adopting there asks for none; the room after it is the first again
            UIButton next = Find<UIButton>("SwitchNextCat");
            next.Tap();
            Assert.True(GameHarness.RunUntil(() => GameData.instance.BabyDogInfo.BabyDogID == -1));
            // In an empty room the adopt button skips the confirm note and shows BABYHOUSENODOG.
            adopt.Tap();
            Assert.NotEqual(CatsGameDefines.ComfirmTakeDog, notes.NoteText1.Text);
            Assert.True(says(CatsGameDefines.BABYHOUSENODOG));
            // A second tap comes back to the first room, with baby 500 again.
            next.Tap();
            Assert.True(GameHarness.RunUntil(() => GameData.instance.BabyDogInfo.BabyDogID == 500));
            // A condition that never holds makes RunUntil run for its full limit of 700; its
            // result is ignored.
            GameHarness.RunUntil(() => false, 700);

            // Without the card: the adoption's confirm opens the card's buy prompt, whose confirm buys one
            adopt.Tap();
            Assert.Equal(CatsGameDefines.ComfirmTakeDog, notes.NoteText1.Text);
            notes.ComfirmBtn.Tap();
            Assert.Equal(CatsGameDefines.AdoptCat_NoAdoptingCard.Replace("XX", "300"), notes.NoteText1.Text);
            notes.ComfirmBtn.Tap();
            Assert.True(GameHarness.RunUntil(() => GameData.instance.RoleInfo.GoodsBag.Cast<PtCntUserGoodsInfo>().Any(g => g.GoodsID == 99009)));
            // The card buy carries 0, 99009 and 1, like the shop buys, and no adoption has gone
            // out yet.
            OutStream buy = Sent(h, 4031).Single();
            Assert.Equal(new[] { 0, 99009, 1 }, new[] { buy.ReadInt(), buy.ReadInt(), buy.ReadInt() });
            Assert.Empty(Sent(h, 3306));

            // With it: the adoption goes to the server, the dog joins the player's and the baby list is asked for again
            adopt.Tap();
            notes.ComfirmBtn.Tap();
            Assert.True(GameHarness.RunUntil(() => Sent(h, 3307).Count == 3));
            Assert.Equal(500, Sent(h, 3306).Single().ReadLong());
            Assert.Contains(GameData.instance.RoleInfo.DogList.Cast<PtCntUserDogInfo>(), d => d.UserDogID == 2);
        }
        #endregion
    }
}
