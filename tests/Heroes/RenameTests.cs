// Out of the test build until the game's managers and windows compile (Main, UIManager, NetworkManager): define HEROES_JOBS, or drop this line and the #if, then.
#if HEROES_JOBS
using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>Renaming the role through CPlayerDataManger: the name the server gives back is kept.</summary>
    public class RenameTests
    {
        [Fact]
        public void RenameTheRoleOnlyWhenTheServerAccepts()
        {
            Game.Start();
            var player = MonoSingleton<CPlayerDataManger>.instance;
            player.AttributeData.Name = "Old Name";
            bool? accepted = null;

            player.ReqRename("", ok => accepted = ok);
            Server.Sends(23, 23, new ChangeName_ret { retcode = 1, league_name = "" });
            Assert.False(accepted);
            Assert.Equal("Old Name", player.AttributeData.Name);

            player.ReqRename("Ardan", ok => accepted = ok);
            Server.Sends(23, 23, new ChangeName_ret { retcode = 0, league_name = "Ardan" });
            Assert.True(accepted);
            Assert.Equal("Ardan", player.AttributeData.Name);
        }
    }
}
#endif
