// Stand-in for the Unity engine (written from the game's calls): Application values, which the host
// sets (EngineLoop.Reset puts back the defaults: a desktop player, not the editor, network on
// the local network, no level name, paths under the temp folder).
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsPlayer,
        Android,
        IPhonePlayer,
        OSXEditor,
        WindowsEditor
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; }
        public static bool isEditor { get; set; }
        public static NetworkReachability internetReachability { get; set; }
        public static string loadedLevelName { get; set; }
        public static string dataPath { get; set; }
        public static string persistentDataPath { get; set; }
        public static string temporaryCachePath { get; set; }

        static Application()
        {
            SetDefaults();
        }

        internal static void SetDefaults()
        {
            platform = RuntimePlatform.WindowsPlayer;
            isEditor = false;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            loadedLevelName = "";
            dataPath = AppContext.BaseDirectory;
            persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "engine-stand-in", "persistent")).FullName;
            temporaryCachePath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "engine-stand-in", "cache")).FullName;
        }

        // 没有浏览器：只记一条日志
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }
}
