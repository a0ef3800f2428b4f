using System.Linq;
using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// Rewards taken from the server: today's tasks (DayGuideDataManager) and the lucky wheel
    /// (ActivityDataManage); a research started (ResearchDataManage); an equipment strengthened
    /// (EquipDataManager); the role renamed (CPlayerDataManger).
    /// </summary>
    public class RewardTests
    {
        [Fact]
        public void TakeADoneTasksReward()
        {
            Game.Start();
            var tasks = MonoSingleton<DayGuideDataManager>.instance;
            var all = new SendAllTaskInfo { task_type = TaskType.Today_Task_Type };
            all.task_info.Add(new TaskInfoProp { task_id = 101001, cur_num = 1, task_state = 2 });
            all.task_info.Add(new TaskInfoProp { task_id = 101002, cur_num = 0, task_state = 1 });
            Server.Sends(20, 1, all);
            Assert.Equal(2, tasks.ToDayTaskDictionary[101001].TaskIsFinish);

            tasks.ROOTTASK_CS_FETCH_TASK_REWARD(TaskType.Today_Task_Type, 101001);
            var update = new UpdateTaskInfo { task_type = TaskType.Today_Task_Type };
            update.task_info.Add(new TaskInfoProp { task_id = 101001, cur_num = 1, task_state = 3 });
            Server.Sends(20, 3, update);
            Assert.Equal(3, tasks.ToDayTaskDictionary[101001].TaskIsFinish);
            Assert.Equal(1, tasks.ToDayTaskDictionary[101002].TaskIsFinish);
        }

        [Fact]
        public void SpinTheLuckyWheel()
        {
            Game.Start();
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
        public void StartAResearch()
        {
            Game.Start();
            var research = MonoSingleton<ResearchDataManage>.instance;
            Assert.Equal(6, research.ResearchDataList.Count);
            research.AskBeginResearch(6);
            Server.Sends(23, 24, new Research_Camp_OneData { ntype = 6, nlev = 1, ntime = 600 });
            Assert.Equal(1, research.WaitResearchDictionary[6].ResearchLv);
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
