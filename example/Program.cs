// The host's part, what Unity does for the game: a scene object holding the start object
// (newGameMain), then the frame loop in real time.
//   Example [seconds]   (default 10)
using System.Threading;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        float seconds = args.Length > 0 ? float.Parse(args[0]) : 10f;

        // Run as the editor: like a phone, it asks the web server for the server list.
        Application.isEditor = true;

        GameObject main = new GameObject("GameMain");
        main.AddComponent<newGameMain>();

        int frames = (int)(seconds / EngineLoop.Step);
        for (int i = 0; i < frames; i++)
        {
            EngineLoop.Frame();
            Thread.Sleep((int)(EngineLoop.Step * 1000));
        }
    }
}
