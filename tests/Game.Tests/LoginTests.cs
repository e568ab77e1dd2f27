/*
 * Runs the login path end to end against a GameHarness server that answers web and game requests
 * from JSON data. StartLoginScene starts newGameMain and builds, by name, every scene object the
 * login screen and note window look up. Tests fill fields or tap buttons, then wait with RunUntil
 * for a shown message, a sent request or a GameData value. Shown messages are detected through the
 * Debug log, which OnLog collects from construction until Dispose. The link-rule tests instead
 * open their own listeners on the policy and game ports and write the frames by hand. xUnit makes
 * a new instance per test, and Dispose undoes whatever that test set up.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using UnityEngine;
using VirtualWorld;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The login path as the program joins it: newGameMain's start, NetControl's web requests, the
    /// login screen (UILogin on "UI Container"), NetBase's link to the game server, GameData's
    /// saved accounts.
    /// </summary>
    [Collection("Server")]
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// A concurrent queue lets messages be added while a test is reading the log.
        /// </summary>
        readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>();
        /// <summary>
        /// Each of these is set only by the tests that use it, so Dispose closes only the ones that
        /// are non-null.
        /// </summary>
        GameHarness harness;
        TcpListener policy, game;
        TcpClient link;

        public LoginTests()
        {
            Debug.logMessageReceived += OnLog;
        }

        void OnLog(LogType type, string text)
        {
            log.Enqueue(text);
        }

        public void Dispose()
        {
            Debug.logMessageReceived -= OnLog;
            if (harness != null) harness.Dispose();
            if (link != null) link.Close();
            // RawLink always starts policy and game together, so one check covers both.
            if (policy != null)
            {
                policy.Stop();
                game.Stop();
            }
        }

        #region helpers
        // The shipped start data with one web answer or game reply list replaced.
        static string Data(string section, string key, string json)
        {
            // section is "web", keyed by path, or "game", keyed by message number. The parsed
            // value replaces the whole answer under that key.
            JsonNode data = JsonNode.Parse(GameHarness.StartData());
            data[section][key] = JsonNode.Parse(json);
            return data.ToJsonString();
        }

        /// <summary>
        /// The name given here is what Get and the game's own GameObject.Find calls look the object
        /// up by. A parent, when given, places the object inside that window.
        /// </summary>
        static T W<T>(string name, GameObject parent = null) where T : Component
        {
            GameObject go = new GameObject(name);
            if (parent != null) go.transform.parent = parent.transform;
            return go.AddComponent<T>();
        }

        static T Get<T>(string name) where T : Component
        {
            return GameObject.Find(name).GetComponent<T>();
        }

        /// <summary>
        /// The game's start (newGameMain) and, once its persistent objects are up, the scene objects
        /// the login screen and the note window look up, by the names in UILogin.cs.
        /// </summary>
        static void StartLoginScene()
        {
            GameHarness.StartGame();
            // One frame after the start lets newGameMain create its persistent objects before
            // GameData is reset and the login scene is built.
            EngineLoop.Frame();
            GameData.instance.ReSetGameDate();
            GameObject ui = new GameObject("UI Container");
            ui.AddComponent<Renderer>().sharedMaterials = new[] { new Material(null) };
            GameObject login = W<UIPanel>("Login Window").gameObject, reg = W<UIPanel>("Registration Window").gameObject;
            GameObject start = W<UIPanel>("GameStart Window").gameObject;
            W<UIPanel>("Protect Window"); W<UIPanel>("FindPwPal");
            foreach (string b in new[] { "LoginBtn", "RegisterBtn", "FindPasswordBtn", "MacLoginBtn", "Login Setting Btn" }) W<UIButton>(b, login);
            foreach (string b in new[] { "RegiCancelBtn", "RegiConfirmBtn", "InputAccountColseBtn", "InputPassWordColseBtn" }) W<UIButton>(b, reg);
            foreach (string b in new[] { "GameStartLeftBtn", "GameStartRightBtn", "GameStartBtn", "LoginWithFacebook" }) W<UIButton>(b, start);
            foreach (string b in new[] { "ComFirmFindBtn", "ChangeAccountBtn", "BackToLoginBtn", "ChooseSeverBtn", "ServerPingText", "UserAgreementBtn", "PrivacyAgreementBtn" }) W<UIButton>(b);
            foreach (string t in new[] { "LoginTextBG", "FastRegisterTextBG", "ConfirmLabel_BG", "CancelLabel_BG", "FindPasswordTextBG", "gameAdmonishTxt", "GameStartVersionText", "GameStartCurAccontText" }) W<SpriteText>(t);
            foreach (string f in new[] { "AccountBox", "PassWordBox", "InputAccount", "InputPassWord", "FindMyPwFld" })
            {
                // Fields whose names start with Input go under the registration window, the rest
                // under the login window. Each field also gets a SpriteText of its own and a
                // "hint" child as show_text.
                MyTextField field = W<MyTextField>(f, f.StartsWith("Input") ? reg : login);
                field.gameObject.AddComponent<SpriteText>();
                field.show_text = W<SpriteText>("hint", field.gameObject);
            }
            new GameObject("LoginFunctionPal"); new GameObject("AccontChangeFunctionPal");
            W<UIScrollList>("LocalAccountList");
            W<UIStateToggleBtn>("GameStartTitle", start);
            W<SpriteText>("control_text", ui);
            // UILogin is added only after every object it looks up exists.
            ui.AddComponent<UILogin>()._passwordShow = W<UIStateToggleBtn>("PasswordShow", ui);

            UINoteWindow note = W<UINoteWindow>("UINoteWindow");
            note.NotePanel = W<UIPanel>("NotePanel", note.gameObject);
            note.TitleText = W<SpriteText>("NoteTitle", note.gameObject);
            note.NoteText1 = W<SpriteText>("NoteText1", note.gameObject);
            note.NoteText2 = W<SpriteText>("NoteText2", note.gameObject);
            note.ComfirmBtn = W<UIButton>("NoteComfirmBtn", note.gameObject);
            note.CancelBtn = W<UIButton>("NoteCancelBtn", note.gameObject);
            note.DiamondIcon = new GameObject("DiamondIcon");
            // This frame lets the newly added components run their start before the test goes on.
            EngineLoop.Frame();
        }

        // Starts the server stand-in and the login scene, and waits for the server choice.
        void OpenLogin(string data)
        {
            harness = new GameHarness(data);
            StartLoginScene();
            // The server choice stays empty until the start's web answers have arrived, so this
            // waits for them.
            Assert.True(GameHarness.RunUntil(() => NativeDataManager.TypeGetServerChoice() != string.Empty));
        }

        void LoginWith(string account, string password)
        {
            Get<MyTextField>("AccountBox").Text = account;
            Get<MyTextField>("PassWordBox").Text = password;
            // The tap runs the screen's own checks, so invalid input never reaches the server.
            Get<UIButton>("LoginBtn").Tap();
        }

        // A message MyExceptionManager put on the screen.
        bool Shown(string text)
        {
            // MyExceptionManager logs each message it shows with the "Message : " prefix, and this
            // matches that line.
            return log.Contains("Message : " + text);
        }

        GameServer.Request[] Sent(string kind, short msgNO = 0)
        {
            // Web requests are matched with the default message number 0.
            return harness.Server.Requests.Where(r => r.Kind == kind && r.MsgNO == msgNO).ToArray();
        }

        // The account, password, machine code and guest flag of a login request.
        static object[] LoginFields(GameServer.Request r)
        {
            OutStream os = new OutStream(r.Data);
            // The request's data starts with its message number, which is read and dropped.
            os.ReadShort();
            // The fields follow in order: account, password, machine code, then one guest byte.
            return new object[] { os.ReadString(), os.ReadString(), os.ReadString(), os.ReadByte() };
        }

        static TcpListener Listen(int port)
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            return l;
        }

        /// <summary>
        /// A game server of the test's own on the policy and game ports: the login scene connects
        /// through NetBase as a login, and the link is handed over once its version check is read.
        /// </summary>
        NetworkStream RawLink()
        {
            policy = Listen(GameHarness.PolicyPort);
            game = Listen(GameHarness.GamePort);
            // The policy listener serves one client. It reads until a zero byte or the end of the
            // stream, then answers with a policy document that ends in a zero byte.
            Task.Run(() =>
            {
                using (TcpClient c = policy.AcceptTcpClient())
                {
                    NetworkStream ps = c.GetStream();
                    while (ps.ReadByte() > 0) { }
                    ps.Write(Encoding.UTF8.GetBytes("<cross-domain-policy/>\0"));
                }
            });
            StartLoginScene();
            NetBase net = NetControl.instance.netbase;
            net.SetANPW("raw@local.test", "secret1");
            // After the policy exchange the client opens its game link, which the game listener
            // accepts below.
            net.ConnectPolicy(CatsGameDefines.LAST_GAME_NETWORK_IP, GameHarness.PolicyPort);
            Task<TcpClient> accept = game.AcceptTcpClientAsync();
            Assert.True(GameHarness.RunUntil(() => accept.IsCompleted));
            link = accept.Result;
            // Turning off batching sends each Write at once, which the split-frame test needs for
            // its two parts to arrive apart.
            link.NoDelay = true;
            NetworkStream s = link.GetStream();
            // The first frame the client sends on the link is the version check, message 2548.
            Assert.Equal(2548, ReadFrame(s).Item2);
            return s;
        }

        // One frame off the test's link, run frames until it has come: (session id, message number).
        static Tuple<int, short> ReadFrame(NetworkStream s)
        {
            // The wait runs game frames so the client gets to send, and BinaryReader blocks only
            // once data is there.
            Assert.True(GameHarness.RunUntil(() => s.DataAvailable));
            BinaryReader r = new BinaryReader(s);
            // A frame is a 4-byte length and a 4-byte session id, both little-endian, then length
            // bytes of message whose first two bytes are the message number.
            int len = r.ReadInt32(), sid = r.ReadInt32();
            byte[] msg = r.ReadBytes(len);
            return Tuple.Create(sid, BitConverter.ToInt16(msg, 0));
        }

        static byte[] Frame(int sid, InStream msg)
        {
            byte[] p = msg.GetByteStream();
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            // This uses the same layout the client sends: the message's byte length, the session
            // id, then the message bytes.
            w.Write(p.Length); w.Write(sid); w.Write(p);
            return ms.ToArray();
        }

        // The server's reply to the version check (S2C_LookServerForVersionOK).
        static byte[] VersionOK(int sid)
        {
            InStream m = new InStream();
            // After message number 2549 come the same type and version strings the start sends in
            // its server-list request, then an empty string and a zero short.
            m.WriteShort(2549); m.WriteString("Cat"); m.WriteString("1.36.2"); m.WriteString(""); m.WriteShort(0);
            return Frame(sid, m);
        }
        #endregion

        #region start
        [Fact]
        public void Start_LoadsTextsAndTakesServerIndexListAndNoticeFromTheWeb_ThenChoosesTheServer()
        {
            harness = new GameHarness(GameHarness.StartData());
            StartLoginScene();
            W<UIL2Broad>("UIL2Broad");
            // The wait needs both the notice text and the server choice, because they come from
            // separate web answers.
            Assert.True(GameHarness.RunUntil(() => "Welcome to the local game server.".Equals(BaseUIContent.mooddata)
                && NativeDataManager.TypeGetServerChoice() != string.Empty));

            Assert.Equal("Log In", Get<SpriteText>("LoginTextBG").Text);
            // The paths are sorted because the three requests may finish in any order.
            Assert.Equal(new[] { "/notice SvrIP=Cat&SvrPort=2", "/serverindex server", "/serverlist CntType=Cat&CntVersion=1.36.2" },
                Sent("web").Select(r => r.Path + " " + r.Body).OrderBy(s => s));
            Assert.Equal("localhost", NativeDataManager.TypeGetServerChoice());
            Assert.Equal("Local Server", Get<UIButton>("ChooseSeverBtn").Text);
            Assert.Equal("http://localhost:8080/findpassword", CatsGameDefines.LAST_GAME_FINDPASSWORD_PATH);
            // another server's choice gets that server's addresses
            NetControl.instance.SetIPPath("127.0.0.1", GameHarness.GamePort);
            Assert.Equal("http://127.0.0.1:8080/findpassword", CatsGameDefines.LAST_GAME_FINDPASSWORD_PATH);
            // The local host is chosen again so the shared static address is back to its first
            // value.
            NetControl.instance.SetIPPath("localhost", GameHarness.GamePort);
        }

        [Fact]
        public void Start_ServerListOfZero_IsTheWrongVersion_AndLoginThenStaysOffline()
        {
            // A server list of "0" counts as the wrong version.
            harness = new GameHarness(Data("web", "/serverlist", "\"0\""));
            StartLoginScene();
            Assert.True(GameHarness.RunUntil(() => Shown(CatsGameDefines.NETWORK_RETURN_WRONG_VERSION)));

            log.Clear();
            LoginWith("player@local.test", "secret1");
            // Logging in after that only repeats the message.
            Assert.True(GameHarness.RunUntil(() => Shown(CatsGameDefines.NETWORK_RETURN_WRONG_VERSION)));
            Assert.Equal(string.Empty, NativeDataManager.TypeGetServerChoice());
            // No server is chosen and no request other than web ones goes out.
            Assert.Empty(harness.Server.Requests.Where(r => r.Kind != "web"));
        }

        [Fact]
        public void Start_ServerIndexRefused_LoginShowsCheckNetwork_AndChoosingTheServerAsksAgain()
        {
            // The answer is a JSON string holding a JSON object whose Result is Fail.
            harness = new GameHarness(Data("web", "/serverindex", "\"{\\\"Result\\\":\\\"Fail\\\"}\""));
            StartLoginScene();
            Assert.True(GameHarness.RunUntil(() => Shown(CatsGameDefines.GET_GAME_DEFAULT_SERVER_INDEX_FAIL)));

            LoginWith("player@local.test", "secret1");
            Assert.True(GameHarness.RunUntil(() => Shown(CatsGameDefines.LOGIN_CHECK_NETWORK_LINK)));
            Assert.Empty(harness.Server.Requests.Where(r => r.Kind != "web"));
            // The start asked for the index once, so the first tap brings the count to two and the
            // second to three.
            for (int asked = 2; asked <= 3; asked++)
            {
                Get<UIButton>("ChooseSeverBtn").Tap();
                Assert.True(GameHarness.RunUntil(() => Sent("web").Count(r => r.Path == "/serverindex") == asked));
            }
        }
        #endregion

        #region login screen
        [Fact]
        public void Login_WithAccountAndPassword_ReachesTheGameAndKeepsTheAccount()
        {
            OpenLogin(GameHarness.StartData());
            LoginWith("player@local.test", "secret1");
            Assert.True(GameHarness.RunUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE));

            // The login request carries the typed account and password, the device id and 0 for a
            // login that is not a guest's.
            Assert.Equal(new object[] { "player@local.test", "secret1", SystemInfo.deviceUniqueIdentifier, (byte)0 }, LoginFields(Sent("game", 4000).Single()));
            Assert.Equal(10001, GameData.instance.RoleInfo.UserID);
            Assert.Equal(10001, GameData.instance.LastSucessID);
            Assert.Equal("player@local.test", GameData.instance.LastSucuessAccount);
            Assert.Equal("player@local.test", GameData.instance.AccounDict.Values.Single().Account);
            Assert.True(Get<UIPanel>("Login Window").IsHidden());
            // The waiting window is gone once the login has finished.
            Assert.Null(GameObject.Find("ConectingWaiting"));
            Assert.Equal(NetState.Connect, NetControl.instance.netbase.netstate);
        }

        [Fact]
        public void Login_WrongPassword_ShowsTheServersFailureText_AndStaysAtLogin()
        {
            // The reply to the login is a failure whose Value is a key; the screen shows that
            // key's text.
            OpenLogin(Data("game", "4000", "[{\"msg\":4101,\"args\":[{\"PtKeyValueInfo\":{\"Key\":\"1\",\"Value\":\"PasswordWrong\"}}]}]"));
            LoginWith("player@local.test", "wrong-pw");
            Assert.True(GameHarness.RunUntil(() => Shown("The password is wrong.")));

            Assert.Equal(newGameMain.GameScene.LOGIN_SCENE, newGameMain.instance.curScene);
            // The failed login closes the link and stores no account as the last successful one.
            Assert.Equal(NetState.Disconnect, NetControl.instance.netbase.netstate);
            Assert.Equal(string.Empty, GameData.instance.LastSucuessAccount);
        }

        [Fact]
        public void Login_EmptyAccountOrShortPassword_IsCaughtByTheScreen_WithoutConnecting()
        {
            OpenLogin(GameHarness.StartData());
            // An empty account and, after it, a five-character password are each refused by the
            // screen itself.
            LoginWith("", "secret1");
            Assert.True(GameHarness.RunUntil(() => Shown(CatsGameDefines.Register_Account_Check_Note)));
            LoginWith("player@local.test", "12345");
            Assert.True(GameHarness.RunUntil(() => Shown(CatsGameDefines.Register_PassWord_Check_Note)));

            // Only the start's web requests were sent, so neither attempt reached the game server.
            Assert.Empty(harness.Server.Requests.Where(r => r.Kind != "web"));
        }

        [Fact]
        public void Register_SendsTheNewAccount_ThenFillsTheLoginFieldsAndGoesBackToLogin()
        {
            OpenLogin(GameHarness.StartData());
            Get<UIButton>("RegisterBtn").Tap();
            Get<MyTextField>("InputAccount").Text = "new@local.test";
            Get<MyTextField>("InputPassWord").Text = "secret2";
            Get<UIButton>("RegiConfirmBtn").Tap();
            Assert.True(GameHarness.RunUntil(() => Shown("Registration complete. You can log in now.")));

            // The register request holds, after its message number, the account, the password and
            // an empty third string.
            OutStream os = new OutStream(Sent("game", 4001).Single().Data);
            os.ReadShort();
            Assert.Equal(new[] { "new@local.test", "secret2", "" }, new[] { os.ReadString(), os.ReadString(), os.ReadString() });
            Assert.Equal("new@local.test", Get<MyTextField>("AccountBox").Text);
            Assert.Equal("secret2", Get<MyTextField>("PassWordBox").Text);
            Assert.True(Get<UIPanel>("Registration Window").IsHidden());
            // After registering, the link is closed again.
            Assert.Equal(NetState.Disconnect, NetControl.instance.netbase.netstate);
        }

        [Fact]
        public void Register_Refused_KeepsTheTypedAccountAndPassword()
        {
            // The register reply is a failure, so the typed values must stay in the fields for the
            // player to change.
            OpenLogin(Data("game", "4001", "[{\"msg\":4103,\"args\":[{\"PtKeyValueInfo\":{\"Key\":\"1\",\"Value\":\"AccountExist\"}}]}]"));
            Get<UIButton>("RegisterBtn").Tap();
            Get<MyTextField>("InputAccount").Text = "new@local.test";
            Get<MyTextField>("InputPassWord").Text = "secret2";
            Get<UIButton>("RegiConfirmBtn").Tap();
            Assert.True(GameHarness.RunUntil(() => Shown("This account is already registered.")));

            Assert.Equal("new@local.test", Get<MyTextField>("InputAccount").Text);
            Assert.Equal("secret2", Get<MyTextField>("InputPassWord").Text);
        }

        [Fact]
        public void GuestLogin_LogsInByTheDevicesIdWithoutKeepingAnAccount()
        {
            OpenLogin(GameHarness.StartData());
            Get<UIButton>("MacLoginBtn").Tap();
            Assert.True(GameHarness.RunUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE));
            // A guest login sends an empty account and password, the device id and 1.
            Assert.Equal(new object[] { "", "", SystemInfo.deviceUniqueIdentifier, (byte)1 }, LoginFields(Sent("game", 4000).Single()));
            Assert.Equal(string.Empty, GameData.instance.LastSucuessAccount);
            Assert.Empty(GameData.instance.AccounDict);
        }

        [Fact]
        public void FindPassword_OneIsSuccess_ShowsTheSentNoteAndClosesThePanel()
        {
            OpenLogin(GameHarness.StartData());
            Get<UIButton>("FindPasswordBtn").Tap();
            Get<MyTextField>("FindMyPwFld").Text = "player@local.test";
            Get<UIButton>("ComFirmFindBtn").Tap();
            Assert.True(GameHarness.RunUntil(() => Get<UIPanel>("FindPwPal").IsHidden()));

            // The account is form-encoded, so its @ arrives as %40.
            Assert.Equal("Account=player%40local.test", Sent("web").Single(r => r.Path == "/findpassword").Body);
            Assert.Equal(CatsGameDefines.FindPWSucessText, Get<SpriteText>("NoteText1").Text);
        }

        [Fact]
        public void FindPassword_AnErrorKeyIsShownAsItsText()
        {
            // An answer of "0" is an error key that is shown as its text.
            OpenLogin(Data("web", "/findpassword", "\"0\""));
            Get<UIButton>("FindPasswordBtn").Tap();
            Get<MyTextField>("FindMyPwFld").Text = "nobody@local.test";
            Get<UIButton>("ComFirmFindBtn").Tap();
            Assert.True(GameHarness.RunUntil(() => Shown("This e-mail address is not registered.")));
            // GameObject.Find returns only active objects, so a non-null result shows the panel is
            // still open.
            Assert.NotNull(GameObject.Find("FindPwPal"));
        }

        [Fact]
        public void VersionCheckFailure_OpensTheUpdateWindow_WhoseConfirmAsksForTheDownload()
        {
            // The version check is answered with a failure carrying the type and version strings.
            // The client therefore never sends the login, and it shows the update note with a
            // cancel button.
            OpenLogin(Data("game", "2548", "[{\"msg\":2550,\"args\":[{\"PtKeyValueInfo\":{\"Key\":\"1\",\"Value\":\"VersionTooOld\"}},{\"string\":\"Cat\"},{\"string\":\"1.36.2\"}]}]"));
            LoginWith("player@local.test", "secret1");
            Assert.True(GameHarness.RunUntil(() => Get<SpriteText>("NoteText1").Text == "A new version of the game is available. Please update."));
            Assert.False(Get<UIButton>("NoteCancelBtn").IsHidden());
            Assert.Empty(Sent("game", 4000));

            Get<UIButton>("NoteComfirmBtn").Tap();
            // Confirming asks the web for /versioninfo with the game type as the body.
            Assert.True(GameHarness.RunUntil(() => Sent("web").Any(r => r.Path == "/versioninfo" && r.Body == "Cat")));
        }

        [Fact]
        public void AgreementButtons_EachShowsItsTextInTheL2Window_UnderTheButtonsText()
        {
            OpenLogin(GameHarness.StartData());
            UIL2TypeWindow l2 = W<UIL2TypeWindow>("UIL2TypeWindow");
            l2.L2Window = W<UIPanel>("L2Window", l2.gameObject);
            l2.TitleText = W<SpriteText>("TitleText", l2.gameObject);
            l2.BackBtn = W<UIButton>("BackBtn", l2.gameObject);
            l2.ChangeBtn = W<UIButton>("ChangeBtn", l2.gameObject);
            UIUserAgreeMent agree = W<UIPanel>("UIUserAgreeMent").gameObject.AddComponent<UIUserAgreeMent>();
            agree.NoteScroller = W<UIScrollList>("NoteScroller", agree.gameObject);
            // The row prefab, kept out of the scene.
            GameObject prefabs = new GameObject("Prefabs");
            // The prefab's parent is inactive, so the prefab itself stays out of the live scene.
            prefabs.SetActive(false);
            GameObject row = W<UIListItemContainer>("SettingDetailText", prefabs).gameObject;
            W<SpriteText>("SettingText1", row);
            // The prefab is registered under the path the agreement window loads its rows from.
            Resources.Add("New Prefab/MainHouseUI/SettingDetailText", row);
            EngineLoop.Frame();

            // Each button is tapped in turn. The window title becomes that button's text, and the
            // scroller holds one row with that agreement's text.
            foreach (string[] b in new[] { new[] { "UserAgreementBtn", CatsGameDefines.UserAgreementContent }, new[] { "PrivacyAgreementBtn", CatsGameDefines.PrivacyPolicyContent } })
            {
                Get<UIButton>(b[0]).Tap();
                Assert.Equal(Get<UIButton>(b[0]).Text, l2.Cur_Show_Name);
                Assert.Equal(1, agree.NoteScroller.Count);
                Assert.Equal(b[1], ((Component)agree.NoteScroller.GetItem(0)).transform.FindChild("SettingText1").GetComponent<SpriteText>().Text);
            }
            // After both taps, the title is the privacy button's text and the window is active.
            Assert.Equal(CatsGameDefines.UsePrivacyAgreement, l2.Cur_Show_Name);
            Assert.True(l2.L2Window.gameObject.active);

            // The broadcast window, shown again, holds only the new text's rows.
            UIL2Broad broad = W<UIPanel>("UIL2Broad").gameObject.AddComponent<UIL2Broad>();
            broad.NoteScroller = W<UIScrollList>("BroadScroller", broad.gameObject);
            // Two lines give two rows; the first row is kept for the check below.
            broad.Show("first\nsecond");
            Component first = (Component)broad.NoteScroller.GetItem(0);
            broad.Show("third");
            EngineLoop.Frame();
            Assert.Equal(1, broad.NoteScroller.Count);
            // The frame lets the replaced row be destroyed. Unity's overloaded == reports a
            // destroyed component as null, which Assert.Null would not see.
            Assert.True(first == null);
        }
        #endregion

        [Fact]
        public void SavedAccounts_AreStoredPickedAndDeleted_AndReadBackFromPlayerPrefs()
        {
            // This test needs no server. It resets the engine loop, loads the language texts and
            // resets GameData, which then works only from PlayerPrefs.
            EngineLoop.Reset();
            LanguageInfo.LoadFromXml("Language/LanguageInfo");
            GameData.instance.ReSetGameDate();
            GameData gd = GameData.instance;
            gd.CreatAcountInfo("first@local.test", "pw0001");
            gd.CreatAcountInfo("second@local.test", "pw0002");
            // Saving the same account again replaces its entry rather than adding one, so two
            // remain.
            gd.CreatAcountInfo("first@local.test", "pw0003");
            Assert.Equal(2, gd.AccounDict.Count);

            // Picking an account makes it current and stores its MainKey in PlayerPrefs.
            Assert.True(gd.IsContainSetCurAccout("second@local.test"));
            Assert.Equal(gd.CurCountName.MainKey, PlayerPrefs.GetString(CatsGameDefines.CurConutMainKeyStr));
            // Deleting the current account makes the one that remains current.
            gd.DeleteOneConuntInfo(gd.CurCountName.MainKey);
            Assert.Equal("first@local.test", gd.CurCountName.Account);

            // The reset reads the accounts back from PlayerPrefs: only the first account is left,
            // with its latest password, and it is current.
            gd.ReSetGameDate();
            GameData.CtAccounINFO kept = GameData.instance.AccounDict.Values.Single();
            Assert.Equal("first@local.test", kept.Account);
            Assert.Equal("pw0003", kept.Password);
            Assert.Equal(kept.MainKey, GameData.instance.CurCountName.MainKey);
            Assert.False(GameData.instance.IsContainSetCurAccout("second@local.test"));

            // logging in again with the only stored account keeps it as the current one
            GameData.instance.CreatAcountInfo("first@local.test", "pw0004");
            Assert.Equal("first@local.test", GameData.instance.CurCount);
        }

        #region link rules
        [Fact]
        public void NetBase_JoinsAFrameSplitAcrossTwoReads_AndTakesItsSessionId()
        {
            NetworkStream s = RawLink();
            byte[] reply = VersionOK(77);
            // The first six bytes hold the length and only half of the session id. The rest
            // follows after a pause, so the client has to join both reads into one frame.
            s.Write(reply, 0, 6);
            GameHarness.RunUntil(() => false, 200);
            s.Write(reply, 6, reply.Length - 6);

            // The client's next frame is the login, sent with session id 77 taken from the reply.
            Assert.Equal(Tuple.Create(77, (short)4000), ReadFrame(s));
        }

        [Fact]
        public void NetBase_SkipsAnUnknownMessageNumber_AndGoesOn()
        {
            NetworkStream s = RawLink();
            InStream unknown = new InStream();
            // A frame holding only the unknown number 30000 is sent just before the version reply.
            unknown.WriteShort(30000);
            s.Write(Frame(5, unknown));
            s.Write(VersionOK(5));

            Assert.Equal(Tuple.Create(5, (short)4000), ReadFrame(s));
            // The unknown message is logged and skipped, and the version reply after it still
            // leads to the login.
            Assert.Contains("NetBase : unknown message 30000", log);
        }

        [Fact]
        public void ServerClosingTheLinkDuringLogin_ShowsCheckNetworkOnce_WithoutReconnecting()
        {
            // The link is closed right after the version check, before any login reply.
            RawLink().Close();
            Assert.True(GameHarness.RunUntil(() => Shown(CatsGameDefines.LOGIN_CHECK_NETWORK_LINK)));

            NetBase net = NetControl.instance.netbase;
            Assert.Equal(NetState.Disconnect, net.netstate);
            // While still at login, none of the flags for a later reconnect are set.
            Assert.False(net.StartNIState);
            Assert.False(net.isNetWorkInterrupt);
            Assert.False(net.SleepToConnectFlag);
        }

        [Fact]
        public void ServerClosingTheLinkInGame_ClearsStartNIState_AndReconnectsAfterThreeSeconds()
        {
            OpenLogin(GameHarness.StartData());
            LoginWith("player@local.test", "secret1");
            Assert.True(GameHarness.RunUntil(() => newGameMain.instance.curScene == newGameMain.GameScene._GAMEHOUSE));

            // Stopping the server drops the game link.
            harness.Server.Stop();
            NetBase net = NetControl.instance.netbase;
            Assert.True(GameHarness.RunUntil(() => !net.StartNIState));
            Assert.Equal(NetState.Disconnect, net.netstate);
            float dropped = Time.realtimeSinceStartup;
            GameHarness first = harness;
            // A new harness is started before the old one is disposed, and the client reconnects
            // to it without any test action.
            harness = new GameHarness(GameHarness.StartData());
            first.Dispose();
            Assert.True(GameHarness.RunUntil(() => Sent("game", 4000).Length == 1));

            // The new login request comes at least three seconds after the drop was seen.
            Assert.True(Time.realtimeSinceStartup - dropped >= 3f);
            // The reconnect logs in again with the account and password of the first login.
            Assert.Equal(new object[] { "player@local.test", "secret1", SystemInfo.deviceUniqueIdentifier, (byte)0 }, LoginFields(Sent("game", 4000)[0]));
        }
        #endregion
    }
}
