using System.Linq;
using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// Rewards taken from the server: the lucky wheel (ActivityDataManage); an equipment
    /// strengthened (EquipDataManager).
    /// </summary>
    public class RewardTests
    {
        [Fact]
        public void SpinTheLuckyWheel()
        {
            Lord.Start();
            var activities = MonoSingleton<ActivityDataManage>.instance;
            Assert.Equal(8, activities.LuckyPanList.Count);
            activities.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(1);
            var award = new Notice_LuckyZhuanPan_Award();
            award.item_list.Add(new LuckyZhuanPan_Award { item_id = 700006, item_num = 20 });
            Server.Sends(30, 84, award);
            Assert.True(activities.IsLotteryDraw);
            Assert.Equal(700006, activities.LuckyPanRewardList.Single().RewardID);
            Assert.Equal(1, activities.LuckyPanList.Single(s => s.itemsIDNum[0] == 700006 && s.itemsIDNum[1] == 20).IsRare);
        }

        [Fact]
        public void StrengthenAnEquipment()
        {
            Lord.Start();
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
