/*
 * Picks the team each side attacks by default: each side targets the opposing camp's first
 * surviving team in the order flag 2, flag 3, flag 1, and gets null with a logged error when all
 * three are down. The two public methods only forward to these private lookups.
 */
namespace Race
{
    public class BeAttackTarget  
    {
		private static BeTeam _MyTeamAttTarget;
		private static BeTeam _EnemyTeamAttTarget;

		/// <summary>
		/// Returns a team of the enemy camp: the target of the player's side, not the player's own
		/// team.
		/// </summary>
		public static BeTeam GetMyTeamAttTarget(BeMain pkMain){
			return GetMyDefaultTarget(pkMain);
		}

		public static BeTeam GetEnemyTeamAttTarget(BeMain pkMain){
			return GetEnemyDefaultTarget(pkMain);
		}

		private static BeTeam GetEnemyDefaultTarget(BeMain pkMain)
		{
			// The order is fixed, so the flag-2 team stays the target as long as it is alive,
			// whatever state the others are in.
			if (pkMain.GetTeam(BeTeamCamp.TeamCamp_My, BeTeamFlag.TeamFlag_2).IsNoDeath)
			{
				return pkMain.GetTeam(BeTeamCamp.TeamCamp_My, BeTeamFlag.TeamFlag_2);
			}
			if (pkMain.GetTeam(BeTeamCamp.TeamCamp_My, BeTeamFlag.TeamFlag_3).IsNoDeath)
			{
				return pkMain.GetTeam(BeTeamCamp.TeamCamp_My, BeTeamFlag.TeamFlag_3);
			}
			if (pkMain.GetTeam(BeTeamCamp.TeamCamp_My, BeTeamFlag.TeamFlag_1).IsNoDeath)
			{
				return pkMain.GetTeam(BeTeamCamp.TeamCamp_My, BeTeamFlag.TeamFlag_1);
			}
			
			Logger.LogError("do not find enemy default attack target! our team is all dead??");
			return null;
		}

		private static BeTeam GetMyDefaultTarget(BeMain pkMain)
		{
			if (pkMain.GetTeam(BeTeamCamp.TeamCamp_Enemy, BeTeamFlag.TeamFlag_2).IsNoDeath)
			{
				return pkMain.GetTeam(BeTeamCamp.TeamCamp_Enemy, BeTeamFlag.TeamFlag_2);
			}
			if (pkMain.GetTeam(BeTeamCamp.TeamCamp_Enemy, BeTeamFlag.TeamFlag_3).IsNoDeath)
			{
				return pkMain.GetTeam(BeTeamCamp.TeamCamp_Enemy, BeTeamFlag.TeamFlag_3);
			}
			if (pkMain.GetTeam(BeTeamCamp.TeamCamp_Enemy, BeTeamFlag.TeamFlag_1).IsNoDeath)
			{
				return pkMain.GetTeam(BeTeamCamp.TeamCamp_Enemy, BeTeamFlag.TeamFlag_1);
			}
			
			Logger.LogError("do not find our default attack target! all enemy team is dead??");
			return null;
		}
    }
}
