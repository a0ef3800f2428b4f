using System;
using Sellelio.Unity.Net.Client;

namespace Tests.Heroes
{
    /// <summary>
    /// The heroes part's managers as Main makes them, reached by name: they come into the build with
    /// Main, UIManager and NetworkManager, and until then the tests have nothing to run (Ready).
    /// </summary>
    static class Heroes
    {
        public static bool Ready
        {
            get { return Type.GetType("Main, HeroEraProto") != null && Type.GetType("ShiBingDataManage, HeroEraProto") != null; }
        }

        /// <summary>The game started as the start does it, and the manager of that name.</summary>
        public static dynamic Manager(string name)
        {
            Game.Start();
            Type singleton = Type.GetType("MonoSingleton`1, HeroEraProto").MakeGenericType(Type.GetType(name + ", HeroEraProto"));
            return singleton.GetProperty("instance").GetValue(null);
        }

        /// <summary>A server reply handed on as the network layer hands a decoded packet: to the package handler the managers registered with.</summary>
        public static void Sends(ushort module, ushort command, object message)
        {
            Type.GetType("PackageHandler, HeroEraProto").GetMethod("Do").Invoke(null, new object[] { (cmd.CmdRootType)module, (cmd.CmdMainType)command, new ProtobufCommand(new MessageHead(module, command), message) });
        }

        /// <summary>A window opened as the game opens it.</summary>
        public static dynamic Open(WinID id, params object[] args)
        {
            dynamic ui = Type.GetType("UIManager, HeroEraProto").GetMethod("Instance").Invoke(null, null);
            return ui.OpenWindow(id, null, args);
        }
    }
}
