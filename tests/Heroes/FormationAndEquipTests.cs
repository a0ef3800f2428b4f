// Out of the test build until the game's managers and windows compile (Main, UIManager, NetworkManager): define HEROES_JOBS, or drop this line and the #if, then.
#if HEROES_JOBS
using System.Linq;
using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>The formation saved (HeroDataManager) and an equipment strengthened (EquipDataManager).</summary>
    public class FormationAndEquipTests
    {
        [Fact]
        public void ChangeTheFormationsSoldiers()
        {
            Game.Start();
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

        [Fact]
        public void StrengthenAnEquipment()
        {
            Game.Start();
            var equips = MonoSingleton<EquipDataManager>.instance;
            Assert.Equal(1, equips.EquipList.Single(e => e.equipId == 401001).equipLevel);
            equips.EQUIP_SYSTEM_CS_REQUEST_UPLEV(401001);
            Server.Sends(40, 2, new OneEquipProp { equip_id = 401001, equip_lv = 2, equip_break_lv = 0 });
            EquipEntity sword = equips.EquipList.Single(e => e.equipId == 401001);
            Assert.Equal(2, sword.equipLevel);
            Assert.Equal(30 + 2 * 4, sword.baseAttrNow.value);
        }
    }
}
#endif
