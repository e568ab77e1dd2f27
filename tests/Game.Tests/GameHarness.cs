using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Tests that start the server stand-in share its fixed ports (843 is NetControl's policy port).
    [CollectionDefinition("Server")]
    public class ServerCollection { }

    /// <summary>
    /// The host's part for tests: the server stand-in on loopback with a data file, the game's start
    /// object in a fresh engine scene, and frames run until a condition holds.
    /// </summary>
    public sealed class GameHarness : IDisposable
    {
        public const int WebPort = 8080, PolicyPort = 843, GamePort = 18009;
        public GameServer.Server Server;
        readonly string dataFile;

        /// <param name="json">the server stand-in's data file (see stubs/GameServer/data/start.json)</param>
        public GameHarness(string json)
        {
            dataFile = Path.Combine(Path.GetTempPath(), "gameserver-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(dataFile, json);
            Server = GameServer.Server.Start(WebPort, PolicyPort, GamePort, dataFile);
        }

        /// <summary>The shipped start data, with the game replies replaced where given.</summary>
        public static string StartData()
        {
            return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "start.json"));
        }

        /// <summary>A fresh scene holding the game's start object and the host's assets, run as the editor (which asks for the server list).</summary>
        public static newGameMain StartGame()
        {
            EngineLoop.Reset();
            Application.isEditor = true;
            Program.AddPluginAgentPrefab();
            return new GameObject("GameMain").AddComponent<newGameMain>();
        }

        /// <summary>Runs frames until cond holds (true) or the time runs out (false).</summary>
        public static bool RunUntil(Func<bool> cond, int timeoutMs = 10000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < end)
            {
                EngineLoop.Frame();
                if (cond())
                {
                    return true;
                }
                Thread.Sleep(5);
            }
            return false;
        }

        public void Dispose()
        {
            if (NetControl.instance != null && NetControl.instance.netbase != null)
            {
                NetControl.instance.netbase.Destroy();
            }
            Server.Stop();
            File.Delete(dataFile);
        }
    }
}
