// The game server's stand-in: its start. Usage: GameServer PORT (listens on 127.0.0.1:PORT).
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 7001;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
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
