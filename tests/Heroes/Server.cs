using Sellelio.Unity.Net.Client;

namespace Tests.Heroes
{
    /// <summary>
    /// A server reply handed to the client as its network layer hands a decoded packet on: through
    /// the package handler that the managers registered with.
    /// </summary>
    static class Server
    {
        public static void Sends(ushort module, ushort command, object message)
        {
            PackageHandler.Do((cmd.CmdRootType)module, (cmd.CmdMainType)command, new ProtobufCommand(new MessageHead(module, command), message));
        }
    }
}
