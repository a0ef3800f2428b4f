using System.Linq;
using Xunit;
using Device = Start.Device;


namespace Tests.Union
{
    /// <summary>
    /// Alliances, from the main window's alliance button: the founding window refuses an empty
    /// name, another player's alliance is found by name and applied to, and one is founded; its
    /// leader then sees the manage button, lets an applicant in and names it vice leader.
    /// </summary>
    public class AllianceTests
    {
        const string Search = "UIManager/SearchUnionPanel/BG/";
        const string Manage = "UnionPanel/BG/MyUnionPanel/UnionManagePanel/MainContainer/BoxRight/";
        const string UnionButton = "MainPanel/BottomFunctionModel/SecondPage/UnionBtn";

        public static LeagueDataManage League
        {
            get { return MonoSingleton<LeagueDataManage>.instance; }
        }

        /// <summary>
        /// The role founds its alliance through the windows, once a process (each test that needs
        /// it calls this): an empty name is refused, another's alliance found and applied to.
        /// </summary>
        public static void Founded()
        {
            Player.LogIn();
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id != 0)
            {
                return;
            }
            string tag = System.Environment.ProcessId.ToString();
            OtherPlayer.FoundAlliance(Game.Port, "alpha_leader" + tag, "Alpha" + tag);
            Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("SearchUnionPanel") != null));

            // The founding window: an empty name is refused before anything is sent.
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnCreat"));
            Assert.True(Device.Type(Search + "UnionCreatePanel/MainContainer/InputContent", ""));
            Assert.True(Device.Click(Search + "UnionCreatePanel/MainContainer/BtnCreate"));
            Game.Frames(30);
            Assert.Null(Game.Window("UnionPanel"));
            Assert.Equal(0, League.MySelfLeagueData.LeagueID);
            Assert.True(Device.Click(Search + "UnionCreatePanel/BtnClose"));

            // Found by name and applied to.
            Assert.True(Device.Type(Search + "UnionSearchPanel/MainContainer/BtnList/SearchContent", "Alpha" + tag));
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnSearch"));
            Assert.True(Game.RunUntil(() => League.FindLeagueDataList.Count == 1 && League.FindLeagueDataList[0].LeagueName == "Alpha" + tag, 120f));
            LeagueInfo alpha = League.FindLeagueDataList[0];
            Assert.False(alpha.IsApply);
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/UnionList/ScrollView/WrapUnion/Union/BtnApply"));
            Assert.True(Game.RunUntil(() => alpha.IsApply, 30f));

            // Founded: the alliance window opens on it.
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnCreat"));
            Assert.True(Device.Type(Search + "UnionCreatePanel/MainContainer/InputContent", "Wolves" + tag));
            Assert.True(Device.Click(Search + "UnionCreatePanel/MainContainer/BtnCreate"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null, 30f));
            Assert.True(Game.RunUntil(() => League.MySelfLeagueData.LeagueName == "Wolves" + tag, 30f));
            UIManager.Instance().CloseWindow(WinID.UnionPanel);
            Player.LogIn();
        }

        [Fact]
        public void An_alliance_is_found_applied_to_and_founded_and_its_leader_names_an_officer()
        {
            Founded();
            string tag = System.Environment.ProcessId.ToString();

            // Its leader's rights: an applicant let in and named vice leader.
            int alliance = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id;
            OtherPlayer.Apply(Game.Port, "squire" + tag, alliance);

            Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null && League.MyPos == 1, 30f));
            Assert.True(Device.Find("UnionPanel/BG/MyUnionPanel/MainContainer/BtnLeft/BtnManage").activeSelf);

            // the manage button asks for the applicants; the leader lets one in
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnLeft/BtnManage"));
            Assert.True(Game.RunUntil(() => League.ApplyMyLeagueMemberList.Any(m => m.RoleName == "squire" + tag), 30f));
            int squire = League.ApplyMyLeagueMemberList.First(m => m.RoleName == "squire" + tag).RoleID;
            Assert.True(Device.Click(Manage + "Function0/ScrollView/WrapMember/Member/BtnAgree"));
            Assert.True(Game.RunUntil(() => League.LeagueMemberDictionary.ContainsKey(squire) && League.ApplyMyLeagueMemberList.All(m => m.RoleID != squire), 30f));
            Assert.Equal(4, League.LeagueMemberDictionary[squire].RolePosType);

            // named vice leader from the officers' tab: the members' details show it
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/MainContainer/TabLeft/TabButton1"));
            Assert.True(Device.Click(Manage + "Function1/JobList/Job2/BtnChange"));
            Assert.True(Device.Click(Manage + "Function1/MemberList/ScrollView/WrapMember/Member"));
            Assert.True(Device.Click(Manage + "Function1/MemberList/BtnConfirm"));
            Game.Frames(10);
            League.ROOTSYSTEM_CS_FACTION_DETAIL_INFO();
            Assert.True(Game.RunUntil(() => League.LeagueMemberDictionary.ContainsKey(squire) && League.LeagueMemberDictionary[squire].RolePosType == 2, 30f));
            Assert.Equal(1, League.MyPos);
            UIManager.Instance().CloseWindow(WinID.UnionPanel);
        }
    }
}
