// Stand-in for the game's servers: the console entry.
//   GameServer <webPort> <policyPort> <gamePort> <dataFile>
using System;
using System.Threading;

namespace GameServer
{
    /// <summary>
    /// Starts the servers from four arguments and waits for Ctrl+C before stopping them.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("usage: GameServer <webPort> <policyPort> <gamePort> <dataFile>");
                return 2;
            }
            Server server = Server.Start(int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]), args[3]);
            Console.WriteLine("GameServer: web " + args[0] + ", policy " + args[1] + ", game " + args[2] + " on loopback; Ctrl+C stops");
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
