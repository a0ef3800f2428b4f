using System.Net.Sockets;
using System.Threading;
using HeroEraProto;
using Sellelio.Unity.Net.Client;
using cmd;

namespace Tests.Union
{
    /// <summary>
    /// Another player on the game server stand-in, speaking the client's own plain packing over its
    /// own connection: it logs in and makes its role (and founds an alliance for the game to
    /// find, when named).
    /// </summary>
    public static class OtherPlayer
    {
        public static void FoundAlliance(int port, string account, string allianceName)
        {
            Play(port, account, allianceName);
        }

        /// <summary>The other player applies to join the alliance.</summary>
        public static void Apply(int port, string account, int allianceId)
        {
            Play(port, account, null, allianceId);
        }

        public static void Play(int port, string account, string allianceName = null, int applyTo = 0)
        {
            var builder = new PacketBuilder();
            using (var client = new TcpClient("127.0.0.1", port))
            {
                var stream = client.GetStream();
                ushort league = (ushort)CmdRootType.CMD_ROOT_LEAGUE;
                ushort faction = (ushort)CmdRootType.CMD_ROOT_FACTION;
                Send(stream, builder.Build(league, (ushort)CmdMainType.ROOTLEAGUE_CS_MAIN_LOGIN_GAME, new LeagueLoginRequest { user_name = account }));
                Send(stream, builder.Build(league, (ushort)CmdMainType.ROOTLEAGUE_CS_MAIN_CREATE_LEAGUE, new CreateLeagueRequest { league_name = account, league_icon = 1 }));
                if (allianceName != null)
                {
                    Send(stream, builder.Build(faction, (ushort)CmdFactionType.SC_CREATE_FACTION, new ReqCreateFaction { faction_name = allianceName, faction_icon_id = 1 }));
                }
                if (applyTo != 0)
                {
                    Send(stream, builder.Build(faction, (ushort)CmdFactionType.SC_JOIN_FACTION, new ReqJoinFaction { faction_id = applyTo }));
                }
                Thread.Sleep(300);
            }
        }

        static void Send(NetworkStream stream, byte[] packet)
        {
            stream.Write(packet, 0, packet.Length);
            stream.Flush();
            Thread.Sleep(50);
        }
    }
}
