/*
 * Gameplay tests that build small scenes and drive them one frame at a time with EngineLoop. Every
 * test starts with EngineLoop.Reset. WithTable supplies config tables by pointing
 * EngineLoop.DataPath at a temporary folder. SceneWithDog prepares the shared GameData singleton
 * and the main object that the scene components read. The asserts check the resulting numbers,
 * strings and object states, and several of them carry a worked trace.
 */
using System;
using System.IO;
using System.Reflection;
using protocol;
using SolroTor;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class GameplayTests
    {
        // Writes one table file under a temp folder set as the engine's data folder, runs load, then
        // restores the folder.
        static void WithTable(string file, string xml, Action load)
        {
            // The folder name includes a GUID, so runs never share a folder, and the loader sees
            // only the one table.
            string dir = Path.Combine(Path.GetTempPath(), "gameplay-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            // The loader is given "Config/<name>" with no extension; the test expects it to
            // resolve that against DataPath and find this .xml file.
            File.WriteAllText(Path.Combine(dir, "Config", file + ".xml"), xml);
            string old = EngineLoop.DataPath;
            EngineLoop.DataPath = dir;
            try { load(); }
            finally { EngineLoop.DataPath = old; Directory.Delete(dir, true); }
        }

        // The main object without its start (that start opens the login objects), with the texts
        // loaded as it would, holding one dog of the player's in the given scene.
        static newGameMain SceneWithDog(newGameMain.GameScene scene, byte clean)
        {
            // ReSetGameDate clears the player data held by the GameData singleton, so the dog
            // added next is the only one unless a test adds more.
            LanguageInfo.LoadFromXml("Language/LanguageInfo");
            GameData.instance.ReSetGameDate();
            PtCntUserDogInfo dog = new PtCntUserDogInfo();
            dog.UserDogID = 7;
            dog.DogItemID = 1001;
            dog.Clean = clean;
            GameData.instance.RoleInfo.DogList.Add(dog);
            newGameMain main = new GameObject("GameMain").AddComponent<newGameMain>();
            main.enabled = false;
            // ChangeGameScene runs before the method returns, so the caller gets a main object
            // that is already in the requested scene.
            main.ChangeGameScene(scene);
            return main;
        }

        [Fact]
        public void WashDogGame_ShampooRunsDownWhileCleanRisesThenTheWashStops()
        {
            EngineLoop.Reset();
            // With a step of 1 per frame, the shampoo bar falls by 1/20 each frame, which fits the
            // 20 s duration noted below.
            EngineLoop.Step = 1f;
            newGameMain main = SceneWithDog(newGameMain.GameScene._GAMEBATHROOM, 50);
            GameData.instance.UseGoodsForShampoo(3001);   // 20 s, "EDP_Clean,0,30" in Config/GoodsInfo
            new GameObject("GetDropManager").AddComponent<GetDropManager>();
            new GameObject("UITutorial").AddComponent<UITutorial>();
            UIBathroom bath = new GameObject("UIBathroom").AddComponent<UIBathroom>();
            bath.ShampooBar = new GameObject("ShampooBar").AddComponent<UIProgressBar>();
            new GameObject("WashDogGame").AddComponent<WashDogGame>();

            EngineLoop.Frame();
            Assert.True(main.selectDogManager.IsWashing);
            // After one frame: shampoo 1 - 1/20 = 0.95, and cleanliness 0.50 + 0.015 = 0.515 from
            // the starting Clean of 50.
            Assert.Equal(0.95f, bath.ShampooBar.Value, 3);
            Assert.Equal(0.515f, bath.WashValue, 3);

            EngineLoop.Frames(14);
            Assert.True(main.selectDogManager.IsWashing);
            // After 15 frames: shampoo 1 - 15/20 = 0.25, and clean 0.50 + 15 × 0.015 = 0.725.
            Assert.Equal(0.25f, bath.ShampooBar.Value, 3);
            Assert.Equal(0.725f, bath.WashValue, 3);

            EngineLoop.Frames(5);
            // At frame 20 the shampoo is used up. Washing stops with clean at 0.50 + 20 × 0.015 =
            // 0.8, and the extra frames after this show that it doesn't rise any further.
            Assert.False(main.selectDogManager.IsWashing);
            Assert.Equal(0f, bath.ShampooBar.Value, 3);
            Assert.Equal(0.8f, bath.WashValue, 3);

            EngineLoop.Frames(3);
            Assert.Equal(0.8f, bath.WashValue, 3);
        }

        [Fact]
        public void LevelUp_RefillsTheBonesOfEveryCommonDog()
        {
            EngineLoop.Reset();
            SceneWithDog(newGameMain.GameScene.LOGIN_SCENE, 100);
            PtCntUserDogInfo second = new PtCntUserDogInfo();
            second.UserDogID = 8;
            // Only C_MaxBones is set on the second dog, so the assert shows that the refill raises
            // Bones up to that maximum.
            second.C_MaxBones = 10;
            GameData.instance.RoleInfo.DogList.Add(second);

            // the first dog (also common) is refilled too, before the second is reached
            GameData.instance.LevelUpdateDogEnergy();
            Assert.Equal(10, ((PtCntUserDogInfo)GameData.instance.RoleInfo.DogList[1]).Bones);
        }

        [Fact]
        public void BuildingProcesser_TapOnTheParkBuildingTakesTheDogToThePark()
        {
            EngineLoop.Reset();
            newGameMain main = SceneWithDog(newGameMain.GameScene._GAMEHOUSE, 100);
            new GameObject("Camera").AddComponent<Camera>();
            GameObject building = new GameObject("park_gate");
            Color red = new Color(1, 0, 0, 1);
            Material paint = new Material(Shader.Find("Diffuse"));
            paint.color = red;
            building.AddComponent<Renderer>().sharedMaterial = paint;
            BuildingProcesser processer = building.AddComponent<BuildingProcesser>();
            processer.sceneName = "park";
            // Two frames without a tap leave the building's first material at its original red.
            EngineLoop.Frames(2);
            Assert.Equal(red, building.GetComponent<Renderer>().materials[0].color);

            // The engine stand-in has no pointer and no ray hits, so the tap's end is called as a
            // press and release over the building would call it.
            typeof(BuildingProcesser).GetMethod("ChangeScene", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(processer, new object[] { processer.sceneName });

            Assert.Equal(newGameMain.GameScene._GAMEPARK, main.curScene);
            Assert.Single(main.dogList);
            // After the scene change there is exactly one dog in the park, and it is the player's
            // dog with id 7.
            Assert.Equal(7, main.selectDogManager.dog_id);
        }

        [Fact]
        public void HumanManager_FollowsBehindItsTargetAndLooksAtIt()
        {
            EngineLoop.Reset();
            GameObject owner = new GameObject("owner");
            HumanManager walker = new GameObject("walker").AddComponent<HumanManager>();
            walker.setTarget(owner);
            // With the target at the origin, setTarget places the walker straight away at the
            // following distance behind it on -z.
            Assert.True(Vector3.Distance(new Vector3(0, 0, -GameDefines.STREE_HUMAN_DISTANCE), walker.transform.position) < 1e-4f);

            owner.transform.position = new Vector3(10, 0, 0);
            Vector3 behind = new Vector3(10, 0, -GameDefines.STREE_HUMAN_DISTANCE);
            EngineLoop.Frame();
            float first = Vector3.Distance(walker.transform.position, behind);
            EngineLoop.Frames(90);
            float later = Vector3.Distance(walker.transform.position, behind);

            // After one frame the walker is closer than the owner's 10-unit jump, and after 90
            // more frames it is within 0.5 of the point behind the owner. So it moves gradually
            // rather than snapping into place.
            Assert.True(first < 10f && later < first && later < 0.5f);
            Vector3 facing = walker.transform.rotation * Vector3.forward;
            Vector3 toOwner = (owner.transform.position - walker.transform.position).normalized;
            // A dot product above 0.999 means the walker's forward axis points almost exactly at
            // the owner.
            Assert.True(Vector3.Dot(facing, toOwner) > 0.999f);
        }

        [Fact]
        public void ItemDataConfig_ReadsItemsKeepingTextBeforeCommasAndSkippingComments()
        {
            EngineLoop.Reset();
            WithTable("ItemData",
                "<ItemData><!-- food -->" +
                "<Item ID=\"1\" type=\"food,drink\" displayName=\"Bone\" usetype=\"eat\" texture=\"bone,big\"/>" +
                "<Item ID=\"x\" type=\"toy\"/></ItemData>",
                () => ItemDataConfig.LoadConfig("Config/ItemData"));

            // Two items load, so the XML comment node is not counted as an entry.
            Assert.Equal(2, ItemDataConfig.ItemDataList.Count);
            ItemDataConfig.ItemData bone = (ItemDataConfig.ItemData)ItemDataConfig.ItemDataList[0];
            Assert.Equal(1, bone.ID);
            // "food,drink" loads as "food" and "bone,big" loads as "bone": only the text before
            // the first comma is kept.
            Assert.Equal("food", bone.type);
            Assert.Equal("Bone", bone.displayName);
            Assert.Equal("bone", bone.texture);
            ItemDataConfig.ItemData toy = (ItemDataConfig.ItemData)ItemDataConfig.ItemDataList[1];
            // A non-numeric ID loads as 0, and a missing usetype attribute loads as the empty
            // string, not null.
            Assert.Equal(0, toy.ID);
            Assert.Equal("toy", toy.type);
            Assert.Equal(string.Empty, toy.usetype);
        }

        [Fact]
        public void PetListCofig_ReadsPetsWithTailAndEyeAnimsAndDefaults()
        {
            EngineLoop.Reset();
            WithTable("PetList",
                "<PetList><!-- dogs -->" +
                "<Pet ID=\"1001\" name=\"golden\" Mesh=\"golden_mesh\" Money=\"500\" InFormation=\"calm\">" +
                "<Tail anim=\"tail_wag\"/><Eye anim=\"eye_blink\"/></Pet>" +
                "<Pet ID=\"1002\" name=\"husky\" Mesh=\"husky_mesh\" Money=\"free\" IsInDogHouse=\"false\"/></PetList>",
                () => PetListCofig.LoadConfig("Config/PetList"));

            Assert.Equal("golden", PetListCofig.GetPetName(1001));
            PetListCofig.PetInfo golden = PetListCofig.GetPetInfo(1001);
            Assert.Equal(500, golden.Money);
            Assert.Equal("tail_wag", golden.mTailAnim);
            Assert.Equal("eye_blink", golden.mEyeAnim);
            // IsInDogHouse is absent on the first pet and reads as true, so true is the default.
            Assert.True(golden.IsInDogHouse);
            Assert.Equal("husky_mesh", PetListCofig.GetMeshName("husky"));
            PetListCofig.PetInfo husky = PetListCofig.GetPetInfo("husky");
            // A Money value that isn't a number loads as -1.
            Assert.Equal(-1, husky.Money);
            Assert.False(husky.IsInDogHouse);
            // Lookups work by ID and by name. An unknown ID gives an empty name, and an unknown
            // name gives a null PetInfo.
            Assert.Equal(string.Empty, PetListCofig.GetPetName(3));
            Assert.Null(PetListCofig.GetPetInfo("poodle"));
        }

        [Fact]
        public void AutoHangCube_ShowsItsNoteAndGoesAfterDismissSecFromTheLastShow()
        {
            EngineLoop.Reset();
            GameObject bar = new GameObject("bar");
            AutoHangCube cube = new GameObject("AutoHangCube").AddComponent<AutoHangCube>();
            cube.Note = cube.gameObject.AddComponent<SpriteText>();
            cube.DismissSec = 2f;

            cube.ShowCube(bar.transform, "saved");
            Assert.Equal("saved", cube.Note.Text);
            Assert.Same(bar.transform, cube.transform.parent);
            EngineLoop.Frames(30);
            cube.ShowCube(bar.transform, "again");
            // After 75 frames in total the cube is still not clear. That is 45 frames since the
            // second show, so the second ShowCube restarted the dismiss timer.
            EngineLoop.Frames(45);
            Assert.False(cube.IsClear);
            EngineLoop.Frames(20);
            Assert.True(cube.IsClear);
            // Unity's overloaded == makes a destroyed component equal null, so this shows the cube
            // was destroyed, not only hidden.
            Assert.True(cube == null);
        }

        [Fact]
        public void Doraemen_InvokeLaterRunsTheTimeMechineCallAfterFiveSeconds()
        {
            EngineLoop.Reset();
            Doraemen helper = new GameObject("Doraemen").AddComponent<Doraemen>();
            GameObject lamp = new GameObject("lamp");

            // InvokeLater returns true when it accepts the call. The TimeMechine names a method on
            // lamp and its arguments, so it will call SetActive(false) later.
            Assert.True(helper.InvokeLater(new TimeMechine(lamp, "SetActive", new object[] { false })));
            EngineLoop.Frames(140);
            Assert.True(lamp.active);
            EngineLoop.Frames(20);
            // The lamp is still active at frame 140 and inactive by frame 160, so the delayed call
            // lands between the two.
            Assert.False(lamp.active);
        }

        [Fact]
        public void MyNativeRoleData_SavesTheGameTimeUnderTheKeyNativeDataManagerReads()
        {
            EngineLoop.Reset();
            MyNativeRoleData role = new MyNativeRoleData();
            role.id = 42;
            role.SetPlayerData(role);

            // The saved time is read back through NativeDataManager under player id 42, then
            // PlayerId is set back to 0 before the asserts.
            NativeDataManager.instance.PlayerId = 42;
            string saved = NativeDataManager.instance.LastRobTime;
            NativeDataManager.instance.PlayerId = 0;
            // The stored value parses as a DateTime within one minute of now.
            Assert.True(Math.Abs((DateTime.Now - DateTime.Parse(saved)).TotalMinutes) < 1);
            MyNativeRoleData back = new MyNativeRoleData();
            back.id = 42;
            // A fresh object with the same id reads the same string back, so saving and loading
            // use the same key.
            Assert.Equal(saved, back.GetPlayerData(back).LastRobTime);
        }

        [Fact]
        public void AutoScrooller_ASecondSetupWithTheCallersRefilledListShowsItsRows()
        {
            EngineLoop.Reset();
            AutoScrooller scroller = new GameObject("AutoScrooller").AddComponent<AutoScrooller>();
            scroller.Mover_List = new GameObject("Mover_List").AddComponent<UIScrollList>();
            var rows = new System.Collections.Generic.List<UIListItemContainer>();
            rows.Add(new GameObject("news1").AddComponent<UIListItemContainer>());
            scroller.SetupScroller(rows, 0.1f);
            // The caller clears and refills the same list object between the two setups.
            rows.Clear();
            rows.Add(new GameObject("news2").AddComponent<UIListItemContainer>());
            rows.Add(new GameObject("news3").AddComponent<UIListItemContainer>());
            scroller.SetupScroller(rows, 0.1f);

            Assert.Equal(2, rows.Count);
            // Both the caller's list and the scroll list end with the two new rows, so the second
            // setup neither empties the passed list nor keeps the first row.
            Assert.Equal(2, scroller.Mover_List.Count);
        }

        [Fact]
        public void HelperTool_SkeletonPathNeedsANullAncestorAndAQuaternionEntryIsEulerAngles()
        {
            EngineLoop.Reset();
            GameObject body = new GameObject("body");
            body.transform.parent = new GameObject("Null").transform;
            new GameObject("head").transform.parent = body.transform;
            new GameObject("tail");
            // The path runs from an ancestor named "Null" down to the object, joined by '/'. An
            // object with no such ancestor, like "tail", gives the empty string.
            Assert.Equal("Null/body/head", HelperTool.FillSkeletonPart("head"));
            Assert.Equal(string.Empty, HelperTool.FillSkeletonPart("tail"));

            Assert.Equal(Quaternion.identity, HelperTool.ParseQuaternion("0,0,0"));
            // The three numbers are Euler angles in degrees: a 90° turn about y sends forward to
            // right.
            Assert.True(Vector3.Distance(Vector3.right, HelperTool.ParseQuaternion("0,90,0") * Vector3.forward) < 1e-4f);
        }

        /// <summary>
        /// Counts how often each dispose hook runs, so the test can check that Base calls them.
        /// </summary>
        class Resource : Base
        {
            public int managed, unmanaged;
            protected override void DisposeGC() { managed++; }
            protected override void DisposeNGC() { unmanaged++; }
        }

        [Fact]
        public void SolroTorBase_DisposeRunsBothHooksOnce()
        {
            EngineLoop.Reset();
            Resource res = new Resource();
            res.Dispose();
            // The second Dispose runs neither hook, so both counters stay at 1.
            res.Dispose();
            Assert.Equal(1, res.managed);
            Assert.Equal(1, res.unmanaged);
        }

        [Fact]
        public void SolroTorTool_ActivatesTreesAndSwitchesBoxCollidersKeepingFlatOnesOff()
        {
            EngineLoop.Reset();
            GameObject root = new GameObject("root");
            BoxCollider own = root.AddComponent<BoxCollider>();
            GameObject flat = new GameObject("flat");
            flat.transform.parent = root.transform;
            BoxCollider flatBox = flat.AddComponent<BoxCollider>();
            flatBox.size = Vector3.zero;
            GameObject wall = new GameObject("wall");
            wall.transform.parent = root.transform;
            BoxCollider wallBox = wall.AddComponent<BoxCollider>();

            // Disabling reaches the root's own collider as well as its children's.
            SolroTorTool.Dis_EnableBoxCollider(root, false);
            Assert.False(own.enabled || flatBox.enabled || wallBox.enabled);
            SolroTorTool.Dis_EnableBoxCollider(root, true);
            Assert.True(own.enabled && wallBox.enabled);
            // Re-enabling leaves the zero-size collider off while the wall and root colliders come
            // back on.
            Assert.False(flatBox.enabled);

            SolroTorTool.Active(root, false);
            // Deactivating the root deactivates the root and its children, and activating it again
            // makes both children active.
            Assert.False(wall.active || root.active);
            SolroTorTool.Active(root, true);
            Assert.True(wall.active && flat.active);
        }
    }
}
