using System.Collections.Generic;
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
            if (!Heroes.Ready) return;
            dynamic tasks = Heroes.Manager("DayGuideDataManager");
            var all = new SendAllTaskInfo { task_type = TaskType.Today_Task_Type };
            all.task_info.Add(new TaskInfoProp { task_id = 101001, cur_num = 1, task_state = 2 });
            all.task_info.Add(new TaskInfoProp { task_id = 101002, cur_num = 0, task_state = 1 });
            Heroes.Sends(20, 1, all);
            Assert.Equal(2, (int)tasks.ToDayTaskDictionary[101001].TaskIsFinish);

            tasks.ROOTTASK_CS_FETCH_TASK_REWARD(TaskType.Today_Task_Type, 101001);
            var update = new UpdateTaskInfo { task_type = TaskType.Today_Task_Type };
            update.task_info.Add(new TaskInfoProp { task_id = 101001, cur_num = 1, task_state = 3 });
            Heroes.Sends(20, 3, update);
            Assert.Equal(3, (int)tasks.ToDayTaskDictionary[101001].TaskIsFinish);
            Assert.Equal(1, (int)tasks.ToDayTaskDictionary[101002].TaskIsFinish);
        }

        [Fact]
        public void SpinTheLuckyWheel()
        {
            if (!Heroes.Ready) return;
            dynamic activities = Heroes.Manager("ActivityDataManage");
            List<LuckyZhuanPanData> slots = activities.LuckyPanList;
            Assert.Equal(8, slots.Count);
            activities.ROOTSYSTEM_CS_LUCKY_START_ZHUANPAN(1);
            var award = new Notice_LuckyZhuanPan_Award();
            award.item_list.Add(new LuckyZhuanPan_Award { item_id = 700006, item_num = 20 });
            Heroes.Sends(30, 84, award);
            Assert.True((bool)activities.IsLotteryDraw);
            Assert.Equal(700006, ((List<LuckyPanRewardData>)activities.LuckyPanRewardList).Single().RewardID);
            Assert.Equal(1, slots.Single(s => s.itemsIDNum[0] == 700006 && s.itemsIDNum[1] == 20).IsRare);
        }

        [Fact]
        public void StartAResearch()
        {
            if (!Heroes.Ready) return;
            dynamic research = Heroes.Manager("ResearchDataManage");
            Assert.Equal(6, (int)research.ResearchDataList.Count);
            research.AskBeginResearch(6);
            Heroes.Sends(23, 24, new Research_Camp_OneData { ntype = 6, nlev = 1, ntime = 600 });
            Assert.Equal(1, (int)research.WaitResearchDictionary[6].ResearchLv);
        }

        [Fact]
        public void StrengthenAnEquipment()
        {
            if (!Heroes.Ready) return;
            dynamic equips = Heroes.Manager("EquipDataManager");
            List<EquipEntity> list = equips.EquipList;
            Assert.Equal(1, list.Single(e => e.equipId == 401001).equipLevel);
            equips.EQUIP_SYSTEM_CS_REQUEST_UPLEV(401001);
            Heroes.Sends(40, 2, new OneEquipProp { equip_id = 401001, equip_lv = 2, equip_break_lv = 0 });
            EquipEntity sword = ((List<EquipEntity>)equips.EquipList).Single(e => e.equipId == 401001);
            Assert.Equal(2, sword.equipLevel);
            Assert.Equal(30 + 2 * 4, sword.baseAttrNow.value);
        }

        [Fact]
        public void RenameTheRoleOnlyWhenTheServerAccepts()
        {
            if (!Heroes.Ready) return;
            dynamic player = Heroes.Manager("CPlayerDataManger");
            player.AttributeData.Name = "Old Name";
            bool? accepted = null;

            player.ReqRename("", new System.Action<bool>(ok => accepted = ok));
            Heroes.Sends(23, 23, new ChangeName_ret { retcode = 1, league_name = "" });
            Assert.False(accepted);
            Assert.Equal("Old Name", (string)player.AttributeData.Name);

            player.ReqRename("Ardan", new System.Action<bool>(ok => accepted = ok));
            Heroes.Sends(23, 23, new ChangeName_ret { retcode = 0, league_name = "Ardan" });
            Assert.True(accepted);
            Assert.Equal("Ardan", (string)player.AttributeData.Name);
        }
    }
}
