// The host's part, what Unity does for the game: a scene object holding the start object
// (newGameMain), the engine's assets that the game loads (the plugin agent's prefab), then the frame
// loop in real time.
//   Example [seconds]   (default 10)
using System;
using System.Threading;
using CalneTia;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        float seconds = args.Length > 0 ? float.Parse(args[0]) : 10f;

        // Run as the editor: like a phone, it asks the web server for the server list.
        Application.isEditor = true;

        AddPluginAgentPrefab();
        GameObject main = new GameObject("GameMain");
        main.AddComponent<newGameMain>();

        int frames = (int)(seconds / EngineLoop.Step);
        for (int i = 0; i < frames; i++)
        {
            EngineLoop.Frame();
            Thread.Sleep((int)(EngineLoop.Step * 1000));
        }
    }

    /// <summary>
    /// The asset Prefabs/PluginAgent: PluginAgent, and each channel on its own child (the native
    /// side answers one object by name). Kept under an inactive object so that, like an asset, it
    /// is not in the live scene.
    /// </summary>
    public static void AddPluginAgentPrefab()
    {
        GameObject assets = new GameObject("Assets");
        assets.SetActive(false);
        GameObject prefab = new GameObject("PluginAgent");
        prefab.transform.parent = assets.transform;
        prefab.AddComponent<PluginAgent>();
        foreach (Type channel in new[] { typeof(GooglePayIAP), typeof(AliPayIAP), typeof(AibeiPayIAP), typeof(IOSPay), typeof(WeiXinBehavior), typeof(WeiboBehavior) })
        {
            GameObject child = new GameObject(channel.Name);
            child.transform.parent = prefab.transform;
            child.AddComponent(channel);
        }
        Resources.Add("Prefabs/PluginAgent", prefab);
    }
}
