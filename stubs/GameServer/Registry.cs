// The game server's stand-in: its request handlers, keyed by module and command id. Each part adds
// its own in stubs/GameServer/<Part>Handlers.cs: a static class named ...Handlers with
//     public static void Register(Registry r)
//     {
//         r.On<MailRequestListCtoS>(22, 1, (s, req) => s.Reply(22, 1, new MailListStoC()));
//     }
// one line a request; the server finds every such class when it starts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ProtoBuf;
using Sellelio.Unity.Net.Client;

namespace GameServer
{
    public class Registry
    {
        private readonly Dictionary<int, Action<Session, byte[]>> handlers = new Dictionary<int, Action<Session, byte[]>>();

        /// <summary>What each part sends when a role enters the game (its data the client does not ask for).</summary>
        public readonly List<Action<Session>> EnterGame = new List<Action<Session>>();

        static int Key(ushort module, ushort command)
        {
            return (module << 16) | command;
        }

        /// <summary>A request carrying a message of type TRequest.</summary>
        public void On<TRequest>(ushort module, ushort command, Action<Session, TRequest> handler)
        {
            handlers[Key(module, command)] = (session, body) =>
            {
                using (var stream = new MemoryStream(body))
                {
                    handler(session, Serializer.Deserialize<TRequest>(stream));
                }
            };
        }

        /// <summary>A request whose message the handler does not read.</summary>
        public void On(ushort module, ushort command, Action<Session> handler)
        {
            handlers[Key(module, command)] = (session, body) => handler(session);
        }

        public bool Handle(Session session, MessageHead head, byte[] body)
        {
            Action<Session, byte[]> handler;
            if (!handlers.TryGetValue(Key(head.ModuleID, head.CommandId), out handler))
            {
                return false;
            }
            try
            {
                handler(session, body ?? new byte[0]);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("game server stand-in: module " + head.ModuleID + " command " + head.CommandId + ": " + ex.Message);
            }
            return true;
        }

        /// <summary>Calls Register(Registry) on every static class named ...Handlers in this program.</summary>
        public void RegisterAll()
        {
            foreach (var type in typeof(Registry).Assembly.GetTypes())
            {
                if (!type.Name.EndsWith("Handlers")) continue;
                var register = type.GetMethod("Register", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(Registry) }, null);
                if (register != null) register.Invoke(null, new object[] { this });
            }
        }
    }
}
