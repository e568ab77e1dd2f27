/*
 * Logs the game client in against a GameHarness server whose replies and pushes are spliced into
 * the shipped start data, then checks what each network handler leaves behind. The handlers'
 * results land in GameData, ClientMessageManager or scene objects. LogIn builds the data, starts
 * the game, waits for the first request and resets GameData. It then lets the test build scene
 * objects, logs in and waits for the house scene. Each test waits with RunUntil for its handler's
 * effect. The "Server" collection makes xUnit run these tests one at a time with the other tests
 * that share the server and the game's singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The Net* handlers' jobs: each reply comes from the server stand-in through NetBase's dispatch.
    [Collection("Server")]
    public class HandlerTests
    {
        // Logs in as the login screen does (NetControl.ConnectAgent with an account) on the shipped
        // start data, plus replies ("number": [...]) and pushes sent after entering the game;
        // scene makes the objects a job looks up before the pushes arrive.
        static GameHarness LogIn(string replies, string pushes = "", Action scene = null)
        {
            // The "game" section maps a request's message number, as a string key, to the list of
            // replies the server sends back.
            JsonNode data = JsonNode.Parse(GameHarness.StartData());
            // Wrapping the caller's fragment in braces turns the comma-separated "number": [...]
            // text into one object. Each entry replaces that key's whole list. DeepClone is needed
            // because a JsonNode that already has a parent cannot be added to another.
            foreach (KeyValuePair<string, JsonNode> p in JsonNode.Parse("{" + replies + "}").AsObject())
                data["game"][p.Key] = p.Value.DeepClone();
            // An empty pushes string parses as an empty array, so nothing is added. Each push is
            // appended after the replies to message 4000, which this code logs in with, so pushes
            // arrive in the given order after the login replies.
            foreach (JsonNode push in JsonNode.Parse("[" + pushes + "]").AsArray())
                data["game"]["4000"].AsArray().Add(push.DeepClone());
            GameHarness h = new GameHarness(data.ToJsonString());
            // If any step fails, the harness is disposed before rethrowing so the next test does
            // not inherit a running server.
            try
            {
                GameHarness.StartGame();
                // the start has loaded the texts and asked for the server list (GetNewServerIP 1)
                Assert.True(GameHarness.RunUntil(() => h.Server.Requests.Length > 0));
                // The reset comes after the start so values from an earlier test do not carry
                // over. scene runs after it, so the objects it makes exist before any push is
                // handled.
                GameData.instance.ReSetGameDate();
                if (scene != null) scene();
                // ConnectAgent logs in with the account and password set here.
                NetControl.instance.netbase.SetANPW("player@localhost", "secret1");
                NetControl.instance.ConnectAgent();
                Assert.True(GameHarness.RunUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE));
                return h;
            }
            catch
            {
                h.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Counts every game request with this message number, repeats included, so a test can tell
        /// how often a request was sent.
        /// </summary>
        static int Sent(GameHarness h, short msgNO)
        {
            return h.Server.Requests.Count(r => r.Kind == "game" && r.MsgNO == msgNO);
        }

        [Fact]
        public void MateProposal_TheAnswerMarksTheReceivedProposalAudited()
        {
            // The list under 3301 answers the AuditMakeProposal call. The push adds one
            // relationship log entry from user 20002 whose CommentMsg "1|7" matches that call's
            // first and third arguments.
            using (GameHarness h = LogIn(
                "\"3301\": [ { \"msg\": 3353, \"args\": [ { \"int\": 1 }, { \"int\": 20002 }, { \"int\": 7 }, { \"byte\": 1 } ] } ]",
                "{ \"msg\": 3154, \"args\": [ { \"PtCntUserGameLogInfo\": { \"LogType\": \"EGLT_RelationShip\", \"RelatedUserID\": 20002," +
                " \"LogContext\": \"EGLC_MakeProposal\", \"CommentMsg\": \"1|7\" } } ] }"))
            {
                // The query is built afresh on each call because the list is filled by a handler
                // on the game loop, after the test starts waiting.
                Func<IEnumerable<PtCntUserGameLogInfo>> proposals = () =>
                    ClientMessageManager.instance.mate_message.message_list.Values.Where(l => l.RelatedUserID == 20002);
                Assert.True(GameHarness.RunUntil(() => proposals().Any()));
                // The entry arrives unaudited (0), so the later check shows that the answer's
                // handler changed it.
                Assert.Equal(0, proposals().Single().FriendAudited);

                NetControl.instance.netbase.AuditMakeProposal(1, 20002, 7, 1);
                Assert.True(GameHarness.RunUntil(() => proposals().Single().FriendAudited == 1));
            }
        }

        [Fact]
        public void Birth_TheBabyListMakesTheFirstBabyCurrent()
        {
            // The list under 3307 carries two messages; the second brings a one-entry baby list
            // whose BabyDogID is 77.
            using (GameHarness h = LogIn("\"3307\": [ { \"msg\": 3366, \"args\": [ { \"int\": 1 }, { \"byte\": 1 } ] }," +
                " { \"msg\": 3372, \"args\": [ { \"byte\": 1 }, { \"PtUserBabyDogList\": [ { \"BabyDogID\": 77, \"DogItemID\": 1 } ] } ] } ]"))
            {
                // entering the game asks for the baby list
                Assert.True(GameHarness.RunUntil(() => GameData.instance.BabyDogList != null));
                // The first entry of the list becomes BabyDogInfo.
                Assert.Equal(77, GameData.instance.BabyDogInfo.BabyDogID);
                Assert.Single(GameData.instance.BabyDogList);
                Assert.Equal(newGameMain.GameScene._GAMEHOUSE, newGameMain.instance.curScene);
                // The message text is read from MyExceptionManager's SpriteText, found by its path
                // in the scene.
                SpriteText message = GameObject.Find("MyExceptionManager/ExceptionMessageText").GetComponent<SpriteText>();
                Assert.True(GameHarness.RunUntil(() => message.Text == CatsGameDefines.DogGiveBirth));
            }
        }

        [Fact]
        public void DogSoulTakeIn_AddsTheSoulAndEmptiesTheBabysSlot()
        {
            // The push supplies baby 77. The reply to the take-in request carries id 77 and the
            // value 30.
            using (GameHarness h = LogIn("\"3308\": [ { \"msg\": 3374, \"args\": [ { \"long\": 77 }, { \"int\": 30 } ] } ]",
                "{ \"msg\": 3372, \"args\": [ { \"byte\": 1 }, { \"PtUserBabyDogList\": [ { \"BabyDogID\": 77 } ] } ] }"))
            {
                NetControl.instance.netbase.TakeInDogSoul(77);
                Assert.True(GameHarness.RunUntil(() => GameData.instance.RoleInfo.DogSoul == 30));
                // The baby keeps its slot in the list, but its id becomes -1.
                Assert.Equal(-1, ((PtUserBabyDogInfo)GameData.instance.BabyDogList[0]).BabyDogID);
            }
        }

        [Fact]
        public void RankingPage_FillsTheOpenChart()
        {
            UIRankingChart chart = null;
            // The chart is built inside scene so it exists and is selected before the ranking push
            // arrives. Only the parts the handler fills are set.
            Action scene = () =>
            {
                chart = new GameObject("UIRankingChart").AddComponent<UIRankingChart>();
                chart.RankList = new GameObject("RankList").AddComponent<UIScrollList>();
                chart.RankItem = new GameObject("RankItem");
                chart.RankItem.AddComponent<UIListItemContainer>();
                chart.PageText = new GameObject("PageText").AddComponent<SpriteText>();
                BaseUIContent.SelectOne("UIRankingChart");
            };
            // The push carries page 2 of 5 with two rows.
            using (GameHarness h = LogIn("", "{ \"msg\": 3750, \"args\": [ { \"short\": 1 }, { \"byte\": 0 }, { \"int\": 2 }, { \"int\": 5 }," +
                " { \"PtGameRankList\": [ { \"RankIdx\": 11, \"Score\": 900 }, { \"RankIdx\": 12, \"Score\": 800 } ] } ] }", scene))
            {
                // The scroll list gets one item per row.
                Assert.True(GameHarness.RunUntil(() => chart.RankList.Count == 2));
                Assert.Equal("2/5", chart.PageText.Text);
                // A row's text is its rank index and score joined by two spaces: RankIdx 12 and
                // Score 800 give "12  800".
                Assert.Equal("12  800", ((UIListItemContainer)chart.RankList.GetItem(1)).Text);
            }
        }

        [Fact]
        public void StreetEventList_IsKeptByHouse()
        {
            // The push's event list holds houses 3 and 12, and the dictionary is keyed by HouseNo.
            using (GameHarness h = LogIn("", "{ \"msg\": 3854, \"args\": [ { \"int\": 0 }, { \"int\": 20 }," +
                " { \"PtCntStreetEventList\": [ { \"HouseNo\": 3 }, { \"HouseNo\": 12 } ] } ] }"))
            {
                Assert.True(GameHarness.RunUntil(() => GameData.instance.StreetEvent.Count == 2));
                Assert.Equal(new[] { 3, 12 }, GameData.instance.StreetEvent.Keys.OrderBy(k => k));

                // the window moves on twice: the second move leaves thirteen kept events behind
                PtCntStreetEventList next = new PtCntStreetEventList();
                // Twelve events, houses 20 through 31.
                for (int house = 20; house < 32; house++) next.Add(new PtCntStreetEventInfo { HouseNo = house });
                GameData.instance.RefreshStreetEvent(20, 40, next);
                GameData.instance.RefreshStreetEvent(60, 80, new PtCntStreetEventList { new PtCntStreetEventInfo { HouseNo = 65 } });
                // After the second refresh only house 65 is left.
                Assert.Equal(new[] { 65 }, GameData.instance.StreetEvent.Keys);
            }
        }

        [Fact]
        public void CatchResult_AddsTheDropToTheUncollectedGoods()
        {
            GetDropManager drops = null;
            // The GetDropManager is made in scene so it exists before the push with the drop is
            // handled.
            using (GameHarness h = LogIn("", "{ \"msg\": 3255, \"args\": [ { \"int\": 1 }, { \"int\": 5001 }, { \"int\": 20 }," +
                " { \"PtCntUserGoodsList\": [ { \"GoodsID\": 1001, \"Num\": 2 } ] } ] }",
                () => drops = new GameObject("GetDropManager").AddComponent<GetDropManager>()))
            {
                // The drop's GoodsID becomes the key and its Num the stored count, 2.
                Assert.True(GameHarness.RunUntil(() => drops.Get_FurniCollect_AllGoods.ContainsKey(1001)));
                Assert.Equal(2, drops.Get_FurniCollect_AllGoods[1001]);
            }
        }

        [Fact]
        public void GameLogPage_FillsTheMateMessagesAndTheProbeSetsTheFriendApplicationFlag()
        {
            // the probe for offline friend applications is the same request, so the stand-in sends both pages
            using (GameHarness h = LogIn("\"3100\": [" +
                " { \"msg\": 3150, \"args\": [ { \"EnumGameLogType\": \"EGLT_RelationShip\" }, { \"byte\": 1 }, { \"byte\": 1 }," +
                "   { \"PtCntUserGameLogList\": [ { \"LogType\": \"EGLT_RelationShip\" }, { \"LogType\": \"EGLT_RelationShip\" } ] } ] }," +
                " { \"msg\": 3150, \"args\": [ { \"EnumGameLogType\": \"EGLT_FriendApply\" }, { \"byte\": 1 }, { \"byte\": 1 }," +
                "   { \"PtCntUserGameLogList\": [ { \"LogType\": \"EGLT_FriendApply\", \"FriendAudited\": 0 } ] } ] } ]"))
            {
                // An entry under key -1 is added before the request, so the count check covers
                // what the page does to entries already held.
                ClientMessageManager.instance.mate_message.message_list.Add(-1, new PtCntUserGameLogInfo());
                NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_RelationShip, 1);
                // The flag is waited on because it is set by the second reply, the friend-apply
                // page whose entry has FriendAudited 0.
                Assert.True(GameHarness.RunUntil(() => GameData.instance.HasOffLineFriendApply != 0));
                Assert.Equal(1, GameData.instance.HasOffLineFriendApply);
                Assert.Equal(2, ClientMessageManager.instance.mate_message.message_list.Count);
            }
        }

        [Fact]
        public void GameLogFailedPage_IsAskedForAgainAFewTimesNotForever()
        {
            // Every request under 3100 gets the same failure reply, naming the event log type and
            // page 2.
            using (GameHarness h = LogIn("\"3100\": [ { \"msg\": 3151, \"args\": [ { \"PtKeyValueInfo\": { \"Key\": \"1\", \"Value\": \"busy\" } }," +
                " { \"EnumGameLogType\": \"EGLT_Event\" }, { \"byte\": 2 } ] } ]"))
            {
                NetControl.instance.netbase.GetMyGameLogList(EnumGameLogType.EGLT_Event, 2);
                // Four requests in all: the test's own call and three more asked for after each
                // failure.
                Assert.True(GameHarness.RunUntil(() => Sent(h, 3100) >= 4));
                // A condition that never holds just keeps the game running for the given limit, so
                // any further request would show in the count.
                GameHarness.RunUntil(() => false, 300);
                Assert.Equal(4, Sent(h, 3100));
            }
        }

        [Fact]
        public void AdList_IsLoggedWithItsCount()
        {
            // The list is locked both where the hook adds to it and where the test reads it.
            List<string> logs = new List<string>();
            Action<LogType, string> hook = (t, m) => { lock (logs) logs.Add(m); };
            Debug.logMessageReceived += hook;
            try
            {
                using (GameHarness h = LogIn("", "{ \"msg\": 3950, \"args\": [ { \"string\": \"local\" }, { \"byte\": 1 }, { \"byte\": 1 }," +
                    " { \"PtAdList\": [ { \"Key\": \"a\", \"Value\": \"1\" }, { \"Key\": \"b\", \"Value\": \"2\" } ] } ] }"))
                {
                    // The handler logs the ad list's size, so two entries give "Count : 2".
                    Assert.True(GameHarness.RunUntil(() => { lock (logs) return logs.Contains("On_ADS2C_GetAdListResult Count : 2"); }));
                }
            }
            finally
            {
                // The hook is removed in finally so a failed test does not leave it attached for
                // later tests.
                Debug.logMessageReceived -= hook;
            }
        }
    }
}
