// The game server's stand-in: the net part's requests: the version, login, role creation, the heartbeat, the gift code.
using HeroEraProto;
using cmd;

namespace GameServer
{
    public static class NetHandlers
    {
        const ushort Login = (ushort)CmdRootType.CMD_ROOT_LOGIN;
        const ushort League = (ushort)CmdRootType.CMD_ROOT_LEAGUE;
        const ushort MainSystem = (ushort)CmdRootType.CMD_ROOT_MAINSYSTEM;

        public static void Register(Registry r)
        {
            r.On<GetVersionRequest>(Login, (ushort)CmdMainType.ROOTLOGIN_CS_MAIN_CLIENTVER, (s, req) => s.Reply(Login, (ushort)CmdMainType.ROOTLOGIN_SC_MAIN_SERVERVER, new GetVersionReturn { server_version = req.client_version }));
            r.On<LeagueLoginRequest>(League, (ushort)CmdMainType.ROOTLEAGUE_CS_MAIN_LOGIN_GAME, LoginGame);
            r.On<CreateLeagueRequest>(League, (ushort)CmdMainType.ROOTLEAGUE_CS_MAIN_CREATE_LEAGUE, CreateRole);
            r.On(MainSystem, (ushort)CmdMainType.ROOTFRIEND_SC_RET_CODE, s => s.Reply(MainSystem, (ushort)CmdMainType.ROOTFRIEND_SC_RET_CODE));
            // no gift code is issued here, so every code typed is refused as not valid
            r.On<ChangeCDKCtoS>(MainSystem, (ushort)CmdMainType.ROOTSYSTEM_CS_EXCHANGE_CDK, (s, req) => s.Reply((ushort)CmdRootType.CMD_ROOT_TIPS, 1, new retcode.TipsData { tips_id = (int)retcode.RetCodeType.RET_CDK_WUXIAO }));
        }

        static void LoginGame(Session s, LeagueLoginRequest req)
        {
            s.Player = s.World.Login(req.user_name);
            s.Reply(League, (ushort)CmdMainType.ROOTLEAGUE_SC_MAIN_LOGIN_GAME, LoginReturn(s.Player));
            if (s.Player.HasRole) s.EnteredGame();
        }

        static void CreateRole(Session s, CreateLeagueRequest req)
        {
            var ret = new CreateLeagueReturn();
            if (s.Player == null || s.Player.HasRole || string.IsNullOrEmpty(req.league_name))
            {
                ret.retcode = 1;
            }
            else
            {
                s.Player.Name = req.league_name;
                s.Player.Icon = req.league_icon;
            }
            s.Reply(League, (ushort)CmdMainType.ROOTLEAGUE_SC_MAIN_CREATE_LEAGUE, ret);
        }

        public static LeagueLoginReturn LoginReturn(Player p)
        {
            var ret = new LeagueLoginReturn { retcode = 0, if_have_league = p.HasRole };
            if (p.HasRole)
            {
                ret.league_basic_info = new LeagueBasicInfo { league_name = p.Name, league_id = p.Id, league_level = p.Level, prestige = p.Exp, map_id = p.MapId, league_icon = p.Icon, faction_id = p.State<UnionHandlers.Fighter>().UnionId };
                ret.league_basic_info.skill_list.AddRange(p.State<BattleHandlers.SkillState>().States);
            }
            return ret;
        }
    }
}
