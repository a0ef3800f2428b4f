// The game server's stand-in: its start. Usage: GameServer PORT [--country-phases SIGNUP,PREPARE,BATTLE]
// (listens on 127.0.0.1:PORT; the country battle's phases last those seconds).
using System;
using System.Threading;

namespace GameServer
{
    /// <summary>
    /// Takes a port (7001 by default) and optional phase seconds, starts the server, and waits for
    /// Ctrl+C or process exit before stopping it.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 7001;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
                else if (args[i] == "--country-phases" && i + 1 < args.Length)
                {
                    string[] seconds = args[++i].Split(',');
                    UnionHandlers.SignUpLasts = int.Parse(seconds[0]);
                    UnionHandlers.PrepareLasts = int.Parse(seconds[1]);
                    UnionHandlers.BattleLasts = int.Parse(seconds[2]);
                }
                else if (int.TryParse(args[i], out int p)) port = p;
            }
            var server = new Server(port);
            server.Start();
            Console.Error.WriteLine("game server stand-in on 127.0.0.1:" + server.Port);
            var done = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => done.Set();
            done.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
