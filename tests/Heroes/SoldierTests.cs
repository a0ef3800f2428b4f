using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// Soldiers as the game joins them: ShiBingDataManage made by Main with every soldier of the
    /// soldier table, the owned ones coming from the server.
    /// </summary>
    public class SoldierTests
    {
        [Fact]
        public void ChangeTheFormationsSoldiers()
        {
            Lord.Start();
            var all = new AllSoldierForType();
            all.soldier_list.Add(new SoldierProp { soldier_id = 270011, soldier_level = 1, on_battle = 1 });
            all.soldier_list.Add(new SoldierProp { soldier_id = 270021, soldier_level = 1 });
            Server.Sends(37, 1, all);
            var soldiers = MonoSingleton<ShiBingDataManage>.instance;
            Assert.True(soldiers.CHeckSoliderShangZhen(270011));

            var saved = new SaveFormationDataRet { ret = 1 };
            saved.soldier_id.Add(270021);
            Server.Sends(35, 13, saved);
            Assert.Equal(270021, soldiers.ShiBingShangZhenData[1]);
            Assert.Equal(FightTab.UPSTATUALE_YES, soldiers.ShiBingData[270021].ShiBing_ShangZheng);
            Assert.Equal(FightTab.UPSTATUALE_NO, soldiers.ShiBingData[270011].ShiBing_ShangZheng);
        }
    }
}
