using System.Linq;
using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// Rewards taken from the server: the lucky wheel (ActivityDataManage).
    /// </summary>
    public class RewardTests
    {
        [Fact]
        public void SpinTheLuckyWheel()
        {
            Lord.Start();
            var activities = MonoSingleton<ActivityDataManage>.instance;
            Assert.Equal(8, activities.LuckyPanList.Count);
            var award = new Notice_LuckyZhuanPan_Award();
            award.item_list.Add(new LuckyZhuanPan_Award { item_id = 700006, item_num = 20 });
            Server.Sends(30, 84, award);
            Assert.True(activities.IsLotteryDraw);
            Assert.Equal(700006, activities.LuckyPanRewardList.Single().RewardID);
            Assert.Equal(1, activities.LuckyPanList.Single(s => s.itemsIDNum[0] == 700006 && s.itemsIDNum[1] == 20).IsRare);
            // as the wheel's window does when it closes: no wheel turned for this award
            activities.IsLotteryDraw = false;
        }
    }
}
