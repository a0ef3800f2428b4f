using System.Linq;
using Xunit;
using Device = Start.Device;


namespace Tests.Union
{
    /// <summary>
    /// Alliances, from the main window's alliance button: the founding window refuses an empty
    /// name with its tip, the stand-in's alliance is found by name and applied to, and one is
    /// founded; its leader then sees the manage button, lets the stand-in's applicant in, names
    /// him vice leader (shown at once) and saves the notice; the roster lists both, the leader online, the log his joining.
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
        /// it calls this): an empty name is refused, the stand-in's Northwind found and applied to.
        /// </summary>
        public static void Founded()
        {
            Player.LogIn();
            if (MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id != 0)
            {
                return;
            }
            Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("SearchUnionPanel") != null));

            // The founding window: an empty name is refused with its tip before anything is sent.
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnCreat"));
            Assert.True(Device.Type(Search + "UnionCreatePanel/MainContainer/InputContent", ""));
            Assert.True(Device.Click(Search + "UnionCreatePanel/MainContainer/BtnCreate"));
            Assert.True(Game.RunUntil(() => Player.TipShown(37195)));
            Assert.Null(Game.Window("UnionPanel"));
            Assert.Equal(0, League.MySelfLeagueData.LeagueID);
            Assert.True(Device.Click(Search + "UnionCreatePanel/BtnClose"));

            // Found by name and applied to.
            Assert.True(Device.Type(Search + "UnionSearchPanel/MainContainer/BtnList/SearchContent", "Northwind"));
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnSearch"));
            Assert.True(Game.RunUntil(() => League.FindLeagueDataList.Count == 1 && League.FindLeagueDataList[0].LeagueName == "Northwind", 120f));
            LeagueInfo northwind = League.FindLeagueDataList[0];
            Assert.False(northwind.IsApply);
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/UnionList/ScrollView/WrapUnion/Union/BtnApply"));
            Assert.True(Game.RunUntil(() => northwind.IsApply, 30f));

            // Founded: the alliance window opens on it.
            string name = "Wolves" + System.Environment.ProcessId;
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnCreat"));
            Assert.True(Device.Type(Search + "UnionCreatePanel/MainContainer/InputContent", name));
            Assert.True(Device.Click(Search + "UnionCreatePanel/MainContainer/BtnCreate"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null, 30f));
            Assert.True(Game.RunUntil(() => League.MySelfLeagueData.LeagueName == name, 30f));
            UIManager.Instance().CloseWindow(WinID.UnionPanel);
            Player.LogIn();
        }

        [Fact]
        public void An_alliance_is_found_applied_to_and_founded_and_its_leader_names_an_officer()
        {
            Founded();
            Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null && League.MyPos == 1, 30f));
            Assert.True(Device.Find("UnionPanel/BG/MyUnionPanel/MainContainer/BtnLeft/BtnManage").activeSelf);

            // the manage button asks for the applicants; the leader lets the stand-in's Emil in
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnLeft/BtnManage"));
            Assert.True(Game.RunUntil(() => League.ApplyMyLeagueMemberList.Any(m => m.RoleName == "Emil"), 30f));
            int emil = League.ApplyMyLeagueMemberList.First(m => m.RoleName == "Emil").RoleID;
            Assert.Equal("Agree", Device.Find(Manage + "Function0/ScrollView/WrapMember/Member/BtnAgree/BtnName").GetComponent<UILabel>().text);
            Assert.True(Device.Click(Manage + "Function0/ScrollView/WrapMember/Member/BtnAgree"));
            Assert.True(Game.RunUntil(() => League.LeagueMemberDictionary.ContainsKey(emil) && League.ApplyMyLeagueMemberList.All(m => m.RoleID != emil), 30f));
            Assert.Equal(4, League.LeagueMemberDictionary[emil].RolePosType);

            // named vice leader from the officers' tab: the office shows him at once
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/MainContainer/TabLeft/TabButton1"));
            Assert.True(Device.Click(Manage + "Function1/JobList/Job2/BtnChange"));
            Assert.True(Device.Click(Manage + "Function1/MemberList/ScrollView/WrapMember/Member"));
            Assert.True(Device.Click(Manage + "Function1/MemberList/BtnConfirm"));
            Assert.True(Game.RunUntil(() => League.LeagueMemberDictionary[emil].RolePosType == 2, 30f));
            Assert.Equal("Emil", Device.Find(Manage + "Function1/JobList/Job2/Name").GetComponent<UILabel>().text);
            Assert.Equal(1, League.MyPos);

            // the notice saved
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/MainContainer/TabLeft/TabButton2"));
            Assert.True(Device.Type(Manage + "Function2/InputContent", "Drill at dawn"));
            Assert.True(Device.Click(Manage + "Function2/BtnConfirm"));
            Assert.True(Game.RunUntil(() => League.MySelfLeagueData.LeagueNotice == "Drill at dawn", 30f));

            // the roster lists the leader and Emil
            Assert.True(Game.RunUntil(() => Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/BtnClose")));
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnMain/BtnUnionMember"));
            const string Roster = "UnionPanel/BG/MyUnionPanel/UnionMemberPanel/MainContainer/BoxRight/ScrollView/WrapMember/";
            Assert.Equal("Emil", Device.Find(Roster + "Member1/MemberInfo/Name").GetComponent<UILabel>().text);
            // the leader, logged in, online and not to be impeached
            Assert.Equal(Config.instance.GetTextById(4063), Device.Find(Roster + "Member/TimeOnLine").GetComponent<UILabel>().text);
            Assert.Null(Device.Find("UnionPanel/BG/MyUnionPanel/UnionMemberPanel/MainContainer/BoxLeft/BtnAccuse"));

            // the log tells of Emil let in
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/MainContainer/BtnLeft/BtnLog"));
            Assert.True(Game.RunUntil(() => League.LeagueLogDataList.Any(l => l.Contains("Emil joined")), 30f));
            UIManager.Instance().CloseWindow(WinID.RecordPanel);
            UIManager.Instance().CloseWindow(WinID.UnionPanel);
        }
    }
}
