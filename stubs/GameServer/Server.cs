// The game server's stand-in: one listener on 127.0.0.1 answering both HTTP (the server list) and
// the game's packets (the client's own framing and XXTEA packing), told apart by the first bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Sellelio.Unity.Net.Client;

namespace GameServer
{
    /// <summary>
    /// Serves each accepted connection on its own background thread and sorts it by its first four
    /// bytes: "GET ", "POST" or "HEAD" gets one HTTP answer and is closed, and anything else
    /// becomes a Session that starts from those same bytes. Open sessions are listed under a lock
    /// so that Stop can close them, and Stop ends the accept loop because the stopped listener
    /// makes the blocking accept throw. Every session shares one Registry, World and Notice.
    /// </summary>
    public class Server
    {
        private readonly TcpListener listener;
        private readonly List<Session> sessions = new List<Session>();
        private volatile bool running;

        public readonly Registry Registry = new Registry();
        public readonly World World = new World();
        /// <summary>The announcement that the server list's announcement address serves.</summary>
        public string Notice = "Welcome, my lords. The city gates open at dawn.";

        public Server(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            Registry.RegisterAll();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            listener.Start();
            running = true;
            new Thread(AcceptLoop) { IsBackground = true, Name = "accept" }.Start();
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
            lock (sessions)
            {
                foreach (var s in sessions) s.Close();
                sessions.Clear();
            }
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            client.NoDelay = true;
            var stream = client.GetStream();
            var first = new byte[4];
            int got = 0;
            try
            {
                while (got < first.Length)
                {
                    int n = stream.Read(first, got, first.Length - got);
                    if (n <= 0) { client.Close(); return; }
                    got += n;
                }
                string head = Encoding.ASCII.GetString(first);
                if (head == "GET " || head == "POST" || head == "HEAD")
                {
                    Http.Serve(this, stream, first);
                    client.Close();
                    return;
                }
                var session = new Session(this, client);
                lock (sessions) sessions.Add(session);
                session.Run(first);
                lock (sessions) sessions.Remove(session);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            client.Close();
        }

        /// <summary>The server list the client fetches over HTTP: this server, with its address.</summary>
        public string ServerListJson()
        {
            return "{\"servers\":[{\"ID\":1,\"name\":\"" + World.ServerName + "\",\"ip\":\"127.0.0.1\",\"port\":" + Port
                + ",\"state\":1,\"annoceAddres\":\"http://127.0.0.1:" + Port + "/notice\"}],\"last\":1}";
        }
    }

    /// <summary>A minimal HTTP/1.1 answer: GET /serverlist gives the server list, /notice the announcement, anything else 404.</summary>
    static class Http
    {
        public static void Serve(Server server, NetworkStream stream, byte[] first)
        {
            var request = new StringBuilder(Encoding.ASCII.GetString(first));
            var one = new byte[1];
            while (!request.ToString().EndsWith("\r\n\r\n") && stream.Read(one, 0, 1) == 1) request.Append((char)one[0]);
            string line = request.ToString().Split('\n')[0];
            string[] parts = line.Split(' ');
            string path = parts.Length > 1 ? parts[1] : "/";
            int status = 404;
            string body = "";
            if (path.StartsWith("/serverlist"))
            {
                status = 200;
                body = server.ServerListJson();
            }
            else if (path.StartsWith("/notice"))
            {
                status = 200;
                body = server.Notice;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            string header = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: "
                + bytes.Length + "\r\nConnection: close\r\n\r\n";
            byte[] h = Encoding.ASCII.GetBytes(header);
            stream.Write(h, 0, h.Length);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }
}
