using System;
using System.Linq;
using CalneTia;
using DiamondInfoConfig;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

namespace Game.Tests
{
    [Collection("Server")]
    public class PluginTests
    {
        // The house screen as the scene holds it, without its start (which looks up the whole
        // screen and sets instance), and the note window it shows notes in.
        static UIHouse House()
        {
            UIHouse house = new GameObject("UIHouse").AddComponent<UIHouse>();
            house.enabled = false;
            UIHouse.instance = house;
            GameObject go = new GameObject("UINoteWindow");
            UINoteWindow notes = go.AddComponent<UINoteWindow>();
            notes.NotePanel = go.AddComponent<UIPanel>();
            notes.TitleText = go.AddComponent<SpriteText>();
            notes.NoteText1 = go.AddComponent<SpriteText>();
            notes.NoteText2 = go.AddComponent<SpriteText>();
            notes.ComfirmBtn = go.AddComponent<UIButton>();
            notes.CancelBtn = go.AddComponent<UIButton>();
            notes.DiamondIcon = new GameObject("DiamondIcon");
            return house;
        }

        static UIButton Button(object data, MonoBehaviour script, string method)
        {
            UIButton btn = new GameObject("Btn").AddComponent<UIButton>();
            btn.Data = data;
            btn.scriptWithMethodToInvoke = script;
            btn.methodToInvoke = method;
            return btn;
        }

        // Logged in through the server stand-in as the login screen does (the chosen server, the
        // account, then ConnectAgent's connect), ending in the house.
        static void LogIn()
        {
            newGameMain main = GameHarness.StartGame();
            EngineLoop.Frames(2);
            NetControl.instance.SetIPPath("localhost", GameHarness.GamePort);
            NetControl.instance.netbase.SetANPW("player@localhost", "secret");
            NetControl.instance.netbase.ConnectPolicy("localhost", GameHarness.PolicyPort);
            Assert.True(GameHarness.RunUntil(() => main.curScene == newGameMain.GameScene._GAMEHOUSE));
        }

        // Logged in on Android, with the shop's first diamond pack wired as the shop wires it.
        static UIButton DiamondShop()
        {
            LogIn();
            Application.platform = RuntimePlatform.Android;
            DiamondInfoTable.LoadConfig("Config/DiamondInfo");
            return Button(DiamondInfoTable.DiamondInfoList[0], House(), "BuyDimondCall");
        }

        // Taps the pack and runs frames until the server's order has been handed to the channel
        // (RequestOrderOK is raised as RequestOK passes the order on to ConfirmPay).
        static void BuyUntilOrderHanded(UIButton pack)
        {
            bool handed = false;
            Action seen = () => handed = true;
            AndroidPayIAP.RequestOrderOKEvent += seen;
            pack.Tap();
            bool ok = GameHarness.RunUntil(() => handed);
            AndroidPayIAP.RequestOrderOKEvent -= seen;
            Assert.True(ok);
        }

        [Fact]
        public void DiamondPurchase_HandsTheServersOrderToTheChannel_UnpaidCreditsNothing()
        {
            using (GameHarness h = new GameHarness(GameHarness.StartData()))
            {
                UIButton pack = DiamondShop();
                BuyUntilOrderHanded(pack);
                // The channel's stand-in answers nothing: the purchase stays unpaid.
                EngineLoop.Frames(30);

                GameServer.Request order = h.Server.Requests.Single(r => r.Path == "/payorder/googlepay");
                Assert.Contains("GoodsID=diamond_60", order.Body);
                Assert.Contains("GameAccount=player%40localhost", order.Body);
                Assert.Equal(50, GameData.instance.AccountInfo.Cash);
                Assert.Equal(string.Empty, UINoteWindow.instance.NoteText1.Text);
            }
        }

        [Fact]
        public void DiamondPurchase_ASecondOneWhileTheFirstIsUnderWayIsRefused()
        {
            using (GameHarness h = new GameHarness(GameHarness.StartData()))
            {
                UIButton pack = DiamondShop();
                BuyUntilOrderHanded(pack);
                pack.Tap();
                EngineLoop.Frames(30);
                Assert.Single(h.Server.Requests, r => r.Path == "/payorder/googlepay");
            }
        }

        [Fact]
        public void DiamondPurchase_PaySuccessShowsTheSuccessMessageOnly()
        {
            using (GameHarness h = new GameHarness(GameHarness.StartData()))
            {
                UIButton pack = DiamondShop();
                BuyUntilOrderHanded(pack);
                int requests = h.Server.Requests.Length;

                // The channel's answer, as the native side sends it to the pay object.
                GooglePayIAP.Instance.OnPaySuccess("diamond_60");
                EngineLoop.Frames(30);

                Assert.Equal(CatsGameDefines.BUY_DIAMOND_SUCCESS, UINoteWindow.instance.NoteText1.Text);
                Assert.Equal(50, GameData.instance.AccountInfo.Cash);
                Assert.Equal(requests, h.Server.Requests.Length);
            }
        }

        [Fact]
        public void RewardedVideo_NotReadyShowsItsMessageAndReportsNothing()
        {
            GameHarness.StartGame();
            Application.platform = RuntimePlatform.Android;
            Advertisement.SetReadyForTest(null);
            EngineLoop.Frame();
            UIButton watch = Button("Unity", House(), "WatchADCall");
            EngineLoop.Frame();

            watch.Tap();
            EngineLoop.Frame();

            Assert.Equal(CatsGameDefines.CurrentNoVideoAdsCanWatch, GameObject.Find("MyExceptionManager/ExceptionMessageText").GetComponent<SpriteText>().Text);
            Assert.True(AdsManager.Instance.CanClick(EChannelType.Unity));   // a report starts the cooldown
        }

        [Fact]
        public void Share_ResultReportedAsSuccessSendsSharePhoto()
        {
            using (GameHarness h = new GameHarness(GameHarness.StartData()))
            {
                LogIn();
                House();

                // The share plugin's answer, as the native side sends it to the share object.
                WeiXinBehavior.Instance.OnShareSuccess("");

                Assert.True(GameHarness.RunUntil(() => h.Server.Requests.Any(r => r.MsgNO == 4041)));
                Assert.Equal(CatsGameDefines.SHARE_PIC_SUCCESS, UINoteWindow.instance.NoteText1.Text);
            }
        }
    }
}
