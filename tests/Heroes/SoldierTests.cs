using System.Collections.Generic;
using System.Linq;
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
        static int[] Ids(dynamic soldiers)
        {
            return ((IEnumerable<object>)soldiers).Select(s => (int)((dynamic)s).ShiBing_ID).OrderBy(i => i).ToArray();
        }

        static dynamic Soldiers()
        {
            dynamic soldiers = Heroes.Manager("ShiBingDataManage");
            var all = new AllSoldierForType();
            all.soldier_list.Add(new SoldierProp { soldier_id = 270011, soldier_level = 5, on_battle = 1 });
            all.soldier_list.Add(new SoldierProp { soldier_id = 270021, soldier_level = 1 });
            all.soldier_list.Add(new SoldierProp { soldier_id = 270012, soldier_level = 1, on_battle = 1 });
            Heroes.Sends(37, 1, all);
            return soldiers;
        }

        [Fact]
        public void TrainAndEvolveASoldier()
        {
            if (!Heroes.Ready) return;
            dynamic soldiers = Soldiers();
            Assert.Contains(270011, Ids(soldiers.GetSoldierDataList_B));
            Assert.Equal(270011, (int)soldiers.GetShangZhenShiBingBaseSolider(1).ShiBing_ID);

            Heroes.Open(WinID.JL_UITrain, 16);
            Heroes.Sends(39, 2, new RequestStartTrain_Ret { soldier_id = 270011, model_id = 201, rezult = 1, end_time = 2000000000 });
            Assert.Equal(1, (int)soldiers.NowShiBingDrillNum_B);
            Heroes.Sends(39, 5, new UpdateTrainingNum { soldier_id = 270011, train_level = 1, train_exp = 60, immediately_num = 1 });
            Assert.Equal(0, (int)soldiers.NowShiBingDrillNum_B);
            Assert.Equal(1, (int)soldiers.ShiBingData[270011].ShiBing_Drill_Lv);
            Assert.Equal(1, (int)soldiers.ImmediatelyFinishNum);

            Heroes.Sends(37, 2, new SoldierProp { soldier_id = 270021, soldier_level = 1 });
            Assert.Equal(1, (int)soldiers.ShiBingData[270021].ShiBing_IsGet);
            Assert.Equal(new[] { 270011, 270021 }, Ids(soldiers.GetSoldierDataList_B));
        }

        [Fact]
        public void TheFormationsSaveSetsEachArraysSoldierOnTheBattleLine()
        {
            if (!Heroes.Ready) return;
            dynamic soldiers = Soldiers();
            Assert.True((bool)soldiers.CHeckSoliderShangZhen(270011));

            var saved = new SaveFormationDataRet { ret = 1 };
            saved.soldier_id.Add(270021);
            Heroes.Sends(35, 13, saved);
            Assert.Equal(270021, (int)soldiers.ShiBingShangZhenData[1]);
            Assert.Equal(FightTab.UPSTATUALE_YES, (int)soldiers.ShiBingData[270021].ShiBing_ShangZheng);
            Assert.Equal(FightTab.UPSTATUALE_NO, (int)soldiers.ShiBingData[270011].ShiBing_ShangZheng);
        }
    }
}
