using System;
using System.Linq;
using System.Reflection;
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

        // An object named name under parent, holding a T.
        static GameObject Part(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.parent = parent.transform;
            return go;
        }

        static T Part<T>(GameObject parent, string name) where T : Component
        {
            return Part(parent, name).AddComponent<T>();
        }

        // Gives the house screen's field what its Init finds in the scene.
        static void Field(UIHouse house, string name, object value)
        {
            typeof(UIHouse).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(house, value);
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
        public void DiamondShop_DiamondTabListsThePacksAndAPackGoesToThePayPathUnpaid_TheGoldTabListsTheGoldPacks()
        {
            using (GameHarness h = new GameHarness(GameHarness.StartData()))
            {
                LogIn();
                Application.platform = RuntimePlatform.Android;
                UIHouse house = House();
                new GameObject("UITutorial").AddComponent<UITutorial>();
                UIL2TypeWindow l2 = new GameObject("UIL2TypeWindow").AddComponent<UIL2TypeWindow>();
                l2.L2Window = Part<UIPanel>(l2.gameObject, "L2Window");
                l2.TitleText = Part<SpriteText>(l2.gameObject, "TitleText");
                l2.BackBtn = Part<UIButton>(l2.gameObject, "BackBtn");
                l2.ChangeBtn = Part<UIButton>(l2.gameObject, "ChangeBtn");
                l2.L2Type_rb = Enumerable.Range(0, 3).Select(i => Part<UIRadioBtn>(l2.gameObject, "Tab" + i)).ToArray();
                // The shop's windows and list, and the prefabs of a page, a pack tile, the filler and the packs' icons
                Field(house, "ShopWindow", new UIBase.Panel(Part<UIPanel>(house.gameObject, "Shop Window").gameObject));
                Field(house, "DiamondShopWindow", new UIBase.Panel(Part<UIPanel>(house.gameObject, "DiamondShop Window").gameObject));
                UIScrollList list = Part<UIScrollList>(house.gameObject, "ShopItemList");
                Field(house, "shopitem_list", list);
                Field(house, "ShopPointerBtnS", new UIStateToggleBtn[0]);
                GameObject prefabs = new GameObject("Prefabs");
                prefabs.SetActive(false);
                Field(house, "shop_mover", Part<UIListItemContainer>(prefabs, "ShopMover"));
                Field(house, "empty_item", Part(prefabs, "Empty_Item"));
                GameObject tile = Part(prefabs, "Diamond_Item");
                Part<SpriteText>(tile, "Diamod_Num");
                Part<SpriteText>(tile, "Diamond_Cost");
                Part(tile, "Diamond_Icon");
                Part<UIButton>(tile, "ShopItemBuyBtn");
                Field(house, "Diamond_Item", tile);
                GameObject gold = Part(prefabs, "Gold_Item");
                Part<UIStateToggleBtn>(gold, "Price_Icon");
                Part<SpriteText>(gold, "Diamod_Num");
                Part<SpriteText>(gold, "Diamond_Cost");
                Part<UIButton>(gold, "ShopItemBuyBtn");
                Field(house, "Gold_Item", gold);
                Resources.Add("New Prefab/diamond/Gold_bag", Part(prefabs, "Gold_bag"));
                DiamondInfoTable.LoadConfig("Config/DiamondInfo");
                Field(house, "DiamondInfoList", DiamondInfoTable.DiamondInfoList);
                foreach (DiamondInfo info in DiamondInfoTable.DiamondInfoList)
                    Resources.Add("New Prefab/diamond/" + info.ItemName, Part(prefabs, info.ItemName));
                house.ClearAllShopData();
                EngineLoop.Frame();

                Button(null, house, "OpenDiamondShopClick").Tap();
                Assert.True(GameObject.Find("DiamondShop Window").active);
                Assert.Equal("diamond", l2.L2Type_rb[0].name);
                l2.L2Type_rb[0].Tap();

                // One page with the three packs of DiamondInfo.xml and a filler
                Assert.Equal(1, list.Count);
                UIButton[] packs = list.GetItem(0).gameObject.GetComponentsInChildren<UIButton>();
                Assert.Equal(new[] { "diamond_60", "diamond_330", "starter_pack" }, packs.Select(b => ((DiamondInfo)b.Data).ProductId_GooglePlay));
                BuyUntilOrderHanded(packs[0]);
                // The channel's stand-in answers nothing: the purchase stays unpaid.
                EngineLoop.Frames(30);
                GameServer.Request order = h.Server.Requests.Single(r => r.Path == "/payorder/googlepay");
                Assert.Contains("GoodsID=diamond_60", order.Body);
                Assert.Contains("GameAccount=player%40localhost", order.Body);
                Assert.Equal(50, GameData.instance.AccountInfo.Cash);
                Assert.Equal(string.Empty, UINoteWindow.instance.NoteText1.Text);

                // The gold tab: one page, not full, with the three packs of MallGoldInfo.xml
                Assert.Equal("gold", l2.L2Type_rb[1].name);
                l2.L2Type_rb[1].Tap();
                Assert.Equal(1, list.Count);
                Assert.Equal(new[] { 1000, 5500, 12000 }, list.GetItem(0).gameObject.GetComponentsInChildren<UIButton>().Select(b => (int)b.Data));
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
