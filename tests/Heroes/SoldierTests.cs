using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// Soldiers as the game joins them: ShiBingDataManage made by Main with every soldier of the
    /// soldier table, the owned ones and their training coming from the server.
    /// </summary>
    public class SoldierTests
    {
        static ShiBingDataManage Soldiers()
        {
            Lord.Start();
            var all = new AllSoldierForType();
            all.soldier_list.Add(new SoldierProp { soldier_id = 270011, soldier_level = 5, on_battle = 1 });
            all.soldier_list.Add(new SoldierProp { soldier_id = 270012, soldier_level = 1, on_battle = 1 });
            Server.Sends(37, 1, all);
            return MonoSingleton<ShiBingDataManage>.instance;
        }

        [Fact]
        public void TrainAndEvolveASoldier()
        {
            var soldiers = Soldiers();
            Assert.Contains(soldiers.GetSoldierDataList_B, s => s.ShiBing_ID == 270011);
            Assert.Equal(270011, soldiers.GetShangZhenShiBingBaseSolider(1).ShiBing_ID);

            Server.Sends(39, 2, new RequestStartTrain_Ret { soldier_id = 270011, model_id = 201, rezult = 1, end_time = 2000000000 });
            Assert.Equal(1, soldiers.NowShiBingDrillNum_B);
            Server.Sends(39, 5, new UpdateTrainingNum { soldier_id = 270011, train_level = 1, train_exp = 60, immediately_num = 1 });
            Assert.Equal(0, soldiers.NowShiBingDrillNum_B);
            Assert.Equal(1, soldiers.ShiBingData[270011].ShiBing_Drill_Lv);
            Assert.Equal(1, soldiers.ImmediatelyFinishNum);

            Server.Sends(37, 2, new SoldierProp { soldier_id = 270021, soldier_level = 1 });
            Assert.Equal(1, soldiers.ShiBingData[270021].ShiBing_IsGet);
            Assert.Contains(soldiers.GetSoldierDataList_B, s => s.ShiBing_ID == 270021);
        }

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
