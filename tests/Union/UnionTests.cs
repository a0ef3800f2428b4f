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
            Player.TipsGone();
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

        const string Tabs = "UnionPanel/BG/MyUnionPanel/UnionManagePanel/MainContainer/TabLeft/TabButton";
        const string Applicants = Manage + "Function0/ScrollView/WrapMember/", Picker = Manage + "Function1/MemberList/ScrollView/WrapMember/";
        const string Main = "UnionPanel/BG/MyUnionPanel/MainContainer/", Contribute = "UnionPanel/BG/MyUnionPanel/UnionContributePanel/";
        static int foundings;

        /// <summary>The row of a member list (Member, Member1, Member2) showing that name; null if none does.</summary>
        static string Row(string list, string name)
        {
            return new[] { "Member", "Member1", "Member2" }.Select(row => list + row)
                .FirstOrDefault(row => Device.Find(row + "/MemberInfo/Name")?.GetComponent<UILabel>().text == name);
        }

        /// <summary>The alliance window opened by the alliance button, and its manage panel.</summary>
        public static void OpenManage()
        {
            if (Game.Window("UnionPanel") == null) Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null && League.MyPos == 1, 30f));
            Assert.True(Game.RunUntil(() => Device.Click(Main + "BtnLeft/BtnManage")));
        }

        /// <summary>The applicant of that name let in from the manage panel.</summary>
        public static RoleMemberInfo LetIn(string name)
        {
            Assert.True(Game.RunUntil(() => Row(Applicants, name) != null, 30f));
            Assert.True(Device.Click(Row(Applicants, name) + "/BtnAgree"));
            Assert.True(Game.RunUntil(() => League.LeagueMemberList.Any(m => m.RoleName == name), 30f));
            return League.LeagueMemberList.First(m => m.RoleName == name);
        }

        /// <summary>That member picked for that seat (Job1 the leader's, Job3 the first elder's) on the officers' tab.</summary>
        static void Seat(int job, string name)
        {
            Assert.True(Game.RunUntil(() => Device.Click(Tabs + "1")));
            Assert.True(Device.Click(Manage + "Function1/JobList/Job" + job + "/BtnChange"));
            Assert.True(Device.Click(Row(Picker, name)));
            Assert.True(Device.Click(Manage + "Function1/MemberList/BtnConfirm"));
        }

        /// <summary>The lead handed to that member from the officers' tab, the leader's seat.</summary>
        static void HandOver(string name)
        {
            Seat(1, name);
            Assert.True(Game.RunUntil(() => League.MyPos == 4 && League.LeagueMemberList.First(m => m.RoleName == name).RolePosType == 1, 30f));
        }

        /// <summary>Out of any alliance, one founded from the search window (opened by the alliance button).</summary>
        static void Found()
        {
            string name = "Pack" + System.Environment.ProcessId + "-" + ++foundings;
            if (Game.Window("SearchUnionPanel") == null) Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("SearchUnionPanel") != null));
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnCreat"));
            Assert.True(Device.Type(Search + "UnionCreatePanel/MainContainer/InputContent", name));
            Assert.True(Device.Click(Search + "UnionCreatePanel/MainContainer/BtnCreate"));
            Assert.True(Game.RunUntil(() => League.MySelfLeagueData.LeagueName == name && League.MyPos == 1, 30f));
            Player.LogIn();
        }

        /// <summary>
        /// The role's alliance dissolved from the manage panel's disband tab (its day already gone)
        /// and a new one founded: the stand-in's roles in no alliance ask to join it.
        /// </summary>
        public static void Refounded()
        {
            Founded();
            OpenManage();
            Dissolved();
            Found();
        }

        /// <summary>From the open manage panel: the dissolving started, due at once, and confirmed.</summary>
        static void Dissolved()
        {
            int lasts = GameServer.UnionHandlers.DissolveIn;
            try
            {
                GameServer.UnionHandlers.DissolveIn = -60;
                Assert.True(Game.RunUntil(() => Device.Click(Tabs + "4")));
                Assert.True(Device.Click(Manage + "Function4/Btn"));
                Assert.True(Game.RunUntil(() => Device.Find(Manage + "Function4/Btn/BtnName").GetComponent<UILabel>().text == Config.instance.GetTextById(48815), 30f));
                Game.Frames(46);    // (the confirmation's request waits out its cooldown since an earlier dissolving's)
                Assert.True(Device.Click(Manage + "Function4/Btn"));
                Assert.True(Game.RunUntil(() => MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id == 0 && Game.Window("UnionPanel") == null, 30f));
            }
            finally
            {
                GameServer.UnionHandlers.DissolveIn = lasts;
            }
        }

        /// <summary>
        /// The leader's manage panel: an applicant turned away, another let in, named elder and put
        /// back to member; the level refused while the alliance has no activity to pay; dissolving
        /// started (a day to wait) and stopped, then confirmed once due.
        /// </summary>
        [Fact]
        public void Its_leader_turns_an_applicant_away_names_and_puts_back_an_elder_and_dissolves_it()
        {
            Refounded();
            OpenManage();
            Assert.True(Game.RunUntil(() => Row(Applicants, "Gus") != null, 30f));
            Assert.True(Device.Click(Row(Applicants, "Gus") + "/BtnReject"));
            Assert.True(Game.RunUntil(() => League.ApplyMyLeagueMemberList.All(m => m.RoleName != "Gus") && League.ApplyMyLeagueMemberList.Count > 0, 30f));
            RoleMemberInfo emil = LetIn("Emil");

            // named elder in the first elder seat, then put back to member
            Seat(3, "Emil");
            Assert.True(Game.RunUntil(() => emil.RolePosType == 3, 30f));
            Assert.Equal("Emil", Device.Find(Manage + "Function1/JobList/Job3/Name").GetComponent<UILabel>().text);
            Assert.True(Device.Click(Manage + "Function1/JobList/Job3/BtnDel"));
            Assert.True(Game.RunUntil(() => emil.RolePosType == 4, 30f));

            // the level: refused while the alliance has no activity for Union_Level's cost
            Player.TipsGone();
            Assert.True(Game.RunUntil(() => Device.Click(Tabs + "3")));
            Assert.True(Device.Click(Manage + "Function3/BtnConfirm"));
            Assert.True(Game.RunUntil(() => Player.TipShown(37237), 30f));
            Assert.Equal(1, League.MySelfLeagueData.LeagueLv);

            // dissolving started, a day before it may be confirmed, and stopped
            Assert.True(Game.RunUntil(() => Device.Click(Tabs + "4")));
            Assert.True(Device.Click(Manage + "Function4/Btn"));
            Assert.True(Game.RunUntil(() => Device.Find(Manage + "Function4/Btn/BtnName").GetComponent<UILabel>().text == Config.instance.GetTextById(48814), 30f));
            Assert.InRange(League.MySelfLeagueData.DestoryLeagueTime, 86000, 86400);
            Assert.True(Device.Click(Manage + "Function4/Btn"));
            Assert.True(Game.RunUntil(() => League.MySelfLeagueData.DestoryLeagueTime == 0 && Device.Find(Manage + "Function4/Btn/BtnName").GetComponent<UILabel>().text == Config.instance.GetTextById(48809), 30f));
            Dissolved();
            Found();
        }

        /// <summary>
        /// With Emil, Faye and Gus let in, the roster lists the four members; the leader kicks the
        /// fourth from his row, confirming the question that names him.
        /// </summary>
        [Fact]
        public void Its_leader_kicks_the_fourth_member_from_the_roster()
        {
            Refounded();
            OpenManage();
            foreach (string name in new[] { "Emil", "Faye", "Gus" }) LetIn(name);
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/BtnClose"));
            Assert.True(Device.Click(Main + "BtnMain/BtnUnionMember"));
            const string Fourth = "UnionPanel/BG/MyUnionPanel/UnionMemberPanel/MainContainer/BoxRight/ScrollView/WrapMember/Member3";
            Assert.Equal("Gus", Device.Find(Fourth + "/MemberInfo/Name").GetComponent<UILabel>().text);
            Assert.True(Device.Click(Fourth));
            Assert.True(Device.Click(Fourth + "/BtnBox/BtnKickOut"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.Contains("Gus", Device.Find("PopupsPanel/Content").GetComponent<UILabel>().text);
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(Game.RunUntil(() => League.LeagueMemberList.Count == 3 && League.LeagueMemberList.All(m => m.RoleName != "Gus"), 30f));
            Assert.Null(Device.Find(Fourth));
            Player.LogIn();
            Refounded();
        }

        /// <summary>
        /// Emil, named elder, leaves: the server's member update takes him off the roster, and the
        /// officers' tab shows the elder seat empty.
        /// </summary>
        [Fact]
        public void An_elder_who_leaves_no_longer_holds_his_seat()
        {
            Refounded();
            OpenManage();
            RoleMemberInfo emil = LetIn("Emil");
            Seat(3, "Emil");
            Assert.True(Game.RunUntil(() => Device.Find(Manage + "Function1/JobList/Job3/Name").GetComponent<UILabel>().text == "Emil", 30f));
            var gone = new HeroEraProto.UpdateFactionMemberInfo { update_type = HeroEraProto.FactionUpdateType.faction_update_type_del };
            gone.update_info.Add(new HeroEraProto.FactionMemInfoItem { league_id = emil.RoleID });
            PackageHandler.Do(cmd.CmdRootType.CMD_ROOT_FACTION, cmd.CmdMainType.ROOTSYSTEM_SC_UPDATE_FACTION_MEMBER_INFO, new Sellelio.Unity.Net.Client.ProtobufCommand(new Sellelio.Unity.Net.Client.MessageHead((ushort)cmd.CmdRootType.CMD_ROOT_FACTION, 11), gone));
            Assert.DoesNotContain(emil.RoleID, League.ElderData);
            Assert.Equal(Config.instance.GetTextById(48807), Device.Find(Manage + "Function1/JobList/Job3/Name").GetComponent<UILabel>().text);
            Player.LogIn();
            Refounded();
        }

        /// <summary>
        /// The leader admires at the first Union_Donate tier, which gives the alliance the activity to
        /// raise its level and the leader the coin that, kept as the window opens again, learns a totem;
        /// the alliance rank shows that activity; hands the lead over, and as a member has no manage panel and is refused
        /// research, takes the admire reward once, and takes the lead back from the absent leader.
        /// </summary>
        [Fact]
        public void The_leader_admires_raises_the_level_and_hands_over_the_lead_and_as_a_member_takes_its_reward_and_the_lead_back()
        {
            Refounded();
            OpenManage();
            LetIn("Emil");
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/BtnClose"));
            PlayerAttributeEntity role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int gold = role.Gold;
            Assert.True(Device.Click(Main + "BtnMain/BtnUnionContribute"));
            Assert.True(Device.Click(Contribute + "MainContainer/Contribute1/BtnContribute"));
            Assert.True(Game.RunUntil(() => League.TodayIsDonate == 1 && role.Gold == gold - 2000 && League.MySelfLeagueData.NowLeagueActive == 1000, 30f));
            Assert.True(Device.Click(Contribute + "BtnClose"));
            OpenManage();
            Assert.True(Game.RunUntil(() => Device.Click(Tabs + "3")));
            Assert.True(Device.Click(Manage + "Function3/BtnConfirm"));
            Assert.True(Game.RunUntil(() => League.MySelfLeagueData.LeagueLv == 2 && League.MySelfLeagueData.NowLeagueActive == 0, 30f));

            // reopened, the alliance window keeps the admire's coin (the tier's 20), which learns a researched totem
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/BtnClose"));
            Assert.True(Device.Click("UnionPanel/CloseBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") == null));
            Game.Frames(46);    // (the shop's request waits out its cooldown since the window's first opening)
            Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null));
            Game.Frames(30);
            Assert.Equal(20, League.MySelfLeagueData.NowMyActive);
            Assert.True(Device.Click(Main + "BtnMain/BtnUnionSkill"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionTotems") != null));
            LeagueSkill drums = League.LeagueSkillDataList[0];
            Assert.True(Device.Click("UnionTotems/BoxTop/ScrollView/Grid/Skill"));
            Assert.True(Device.Click("UnionTotems/BoxBottom/Right/Box2/BtnResearch"));
            Game.Frames(30);
            Assert.True(Device.Click("UnionTotems/BoxBottom/Right/Box1/BtnLearn"));
            Assert.True(Game.RunUntil(() => drums.SkillLv == 1 && League.MySelfLeagueData.NowMyActive == 10, 30f));
            Assert.True(Device.Click("UnionTotems/ColseButton"));
            // the alliance rank's row shows the activity it gathered
            const string Ranks = "CommonRankPanel/RankingList/ScrollView/Wrap/";
            string name = League.MySelfLeagueData.LeagueName;
            Assert.True(Device.Click(Main + "BtnLeft/BtnRank"));
            Assert.True(Game.RunUntil(() => Enumerable.Range(0, 6).Any(i => Device.Find(Ranks + i + "/Name")?.GetComponent<UILabel>().text == name), 30f));
            string row = Ranks + Enumerable.Range(0, 6).First(i => Device.Find(Ranks + i + "/Name")?.GetComponent<UILabel>().text == name);
            Assert.Equal(string.Format(Config.instance.GetTextById(4022), 1000), Device.Find(row + "/PrestigeValue/PrestigeName").GetComponent<UILabel>().text);
            Assert.True(Device.Click("CommonRankPanel/Close_Button"));
            OpenManage();

            // the lead handed to Emil: no manage panel, research refused
            Player.TipsGone();
            HandOver("Emil");
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/BtnClose"));
            Assert.False(Device.Find(Main + "BtnLeft/BtnManage")?.activeSelf ?? false);
            Assert.True(Device.Click(Main + "BtnMain/BtnUnionSkill"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionTotems") != null));
            Assert.True(Device.Click("UnionTotems/BoxBottom/Right/Box2/BtnResearch"));
            Assert.True(Game.RunUntil(() => Player.TipShown(37238)));
            Assert.True(Device.Click("UnionTotems/ColseButton"));

            // the admire reward (reward row 10002: 500 gold), once
            Player.TipsGone();
            gold = role.Gold;
            Assert.True(Game.RunUntil(() => Device.Click(Main + "BtnMain/BtnUnionContribute")));
            Assert.True(Device.Click(Contribute + "DailyBonus/BtnAcquire"));
            Assert.True(Game.RunUntil(() => role.Gold == gold + 500 && Player.TipShown(40139), 30f));
            Assert.True(Device.Click(Contribute + "DailyBonus/BtnAcquire"));
            Assert.True(Game.RunUntil(() => Player.TipShown(40053), 30f));
            Assert.Equal(gold + 500, role.Gold);
            Assert.True(Device.Click(Contribute + "BtnClose"));

            // the lead taken back from Emil, who has not played for days
            Assert.True(Device.Click(Main + "BtnMain/BtnUnionMember"));
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionMemberPanel/MainContainer/BoxLeft/BtnAccuse"));
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(Game.RunUntil(() => League.MyPos == 1, 30f));
            Player.LogIn();
            Refounded();
        }

        /// <summary>
        /// The founding window lists a flag for each Union_Icon row, the search list shows
        /// Northwind's; the flag picked flies over the founded alliance in its roster and the
        /// alliance rank.
        /// </summary>
        [Fact]
        public void The_flag_picked_in_the_founding_window_flies_over_the_alliance()
        {
            Founded();
            OpenManage();
            Dissolved();
            Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("SearchUnionPanel") != null && League.AllLeagueList.Count > 0, 30f));
            const string Union = Search + "UnionSearchPanel/MainContainer/UnionList/ScrollView/WrapUnion/Union";
            Assert.Equal("Northwind", Device.Find(Union + "/UnionInfo/Name").GetComponent<UILabel>().text);
            Assert.Equal("UnionFlag_Wolf", Device.Find(Union + "/UnionInfo/UnionFlag").GetComponent<UISprite>().spriteName);

            const string Flags = Search + "UnionCreatePanel/MainContainer/FlagList/ScrollView/WrapUnion/Flag";
            Assert.True(Device.Click(Search + "UnionSearchPanel/MainContainer/BtnList/BtnCreat"));
            Assert.Equal(new[] { "UnionFlag_Wolf", "UnionFlag_Eagle", "UnionFlag_Lion", "UnionFlag_Dragon" }, new[] { 1, 2, 3, 4 }.Select(i => Device.Find(Flags + i).GetComponent<UISprite>().spriteName).ToArray());
            Assert.True(Device.Click(Flags + "3"));
            System.Func<int, bool> picked = i => Device.Find(Flags + i).transform.Find("selected").gameObject.activeSelf;
            Assert.True(picked(3));
            Assert.False(picked(1));
            string name = "Lions" + System.Environment.ProcessId;
            Assert.True(Device.Type(Search + "UnionCreatePanel/MainContainer/InputContent", name));
            Assert.True(Device.Click(Search + "UnionCreatePanel/MainContainer/BtnCreate"));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null && League.MySelfLeagueData.LeagueName == name, 30f));

            Assert.True(Device.Click(Main + "BtnMain/BtnUnionMember"));
            Assert.Equal("UnionFlag_Lion", Device.Find("UnionPanel/BG/MyUnionPanel/UnionMemberPanel/MainContainer/BoxLeft/UnionFlag").GetComponent<UISprite>().spriteName);
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionMemberPanel/BtnClose"));
            Assert.True(Device.Click(Main + "BtnLeft/BtnRank"));
            const string Ranks = "CommonRankPanel/RankingList/ScrollView/Wrap/";
            Assert.True(Game.RunUntil(() => Game.Window("CommonRankPanel") != null
                && Enumerable.Range(0, 6).Any(i => Device.Find(Ranks + i + "/Name")?.GetComponent<UILabel>().text == name), 30f));
            int place = Enumerable.Range(0, 6).First(i => Device.Find(Ranks + i + "/Name")?.GetComponent<UILabel>().text == name) + 1;
            Assert.Equal("UnionFlag_Lion", Device.Find(Ranks + (place - 1) + "/Icon").GetComponent<UISprite>().spriteName);
            // the rank line gives the alliance's own place in the list
            Assert.EndsWith(":" + place, Device.Find("CommonRankPanel/MyRankData").GetComponent<UILabel>().text);
            Assert.True(Device.Click("CommonRankPanel/Close_Button"));
            Player.LogIn();
        }

        /// <summary>
        /// The leader may not leave; once it hands the lead to Faye it leaves, and the alliance button
        /// opens the search window, where its application to Northwind is withdrawn and Northwind viewed.
        /// </summary>
        [Fact]
        public void A_member_leaves_and_out_of_it_withdraws_an_application_and_views_another_alliance()
        {
            Founded();
            const string Roster = "UnionPanel/BG/MyUnionPanel/UnionMemberPanel/MainContainer/BoxLeft/";
            OpenManage();
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/BtnClose"));
            Assert.True(Device.Click(Main + "BtnMain/BtnUnionMember"));
            Player.TipsGone();
            Assert.True(Device.Click(Roster + "BtnQuit"));
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(Game.RunUntil(() => Player.TipShown(37229), 30f));
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionMemberPanel/BtnClose"));
            OpenManage();
            LetIn("Faye");
            HandOver("Faye");
            Assert.True(Device.Click("UnionPanel/BG/MyUnionPanel/UnionManagePanel/BtnClose"));
            string left = League.MySelfLeagueData.LeagueName;
            Assert.True(Device.Click(Main + "BtnMain/BtnUnionMember"));
            Assert.True(Device.Click(Roster + "BtnQuit"));
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(Game.RunUntil(() => MonoSingleton<CPlayerDataManger>.instance.AttributeData.Faction_id == 0 && Game.Window("UnionPanel") == null, 30f));

            // out of any alliance, the rank window's alliance tab gives no place
            Assert.True(Device.Click("MainPanel/TopFunctionModel/RankBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("CommonRankPanel") != null));
            Assert.True(Device.Click("CommonRankPanel/BG/BtnList/3"));
            Assert.True(Game.RunUntil(() => Device.Find("CommonRankPanel/RankingList/ScrollView/Wrap/0/Name")?.GetComponent<UILabel>().text == "Northwind"
                && Device.Find("CommonRankPanel/MyRankData").GetComponent<UILabel>().text.EndsWith(":" + Config.instance.GetTextById(4023)), 30f));
            Assert.True(Device.Click("CommonRankPanel/Close_Button"));

            // the search window: Northwind, applied to when the role founded its first alliance
            Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("SearchUnionPanel") != null && League.AllLeagueList.Count > 0 && League.AllLeagueList[0].IsApply, 30f));
            const string Union = Search + "UnionSearchPanel/MainContainer/UnionList/ScrollView/WrapUnion/Union";
            Assert.Equal("Northwind", Device.Find(Union + "/UnionInfo/Name").GetComponent<UILabel>().text);
            // each alliance in a row of its own, the one left among them
            Assert.Contains(League.AllLeagueList, l => l.LeagueName == left);
            Assert.Equal(League.AllLeagueList.Select(l => l.LeagueName), new[] { "", "1", "2", "3" }.Take(League.AllLeagueList.Count).Select(i => Device.Find(Union + i + "/UnionInfo/Name").GetComponent<UILabel>().text));
            Assert.True(Device.Click(Union + "/BtnApply"));
            // (the reply marks the search's result when there is one, so the list is asked again)
            Assert.True(Game.RunUntil(() => !League.AllLeagueList[0].IsApply || League.FindLeagueDataList.All(l => !l.IsApply), 30f));
            UIManager.Instance().CloseWindow(WinID.SearchUnionPanel);
            Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("SearchUnionPanel") != null && League.AllLeagueList.Count > 0, 30f));
            Assert.False(League.AllLeagueList[0].IsApply);
            Assert.True(Device.Click(Union));
            Assert.True(Game.RunUntil(() => Device.Find(Search + "UnionSearchPanel/MainContainer/UnionInfoLayer/MainLayer/InfoBox/Leader")?.GetComponent<UILabel>().text == "Dara", 30f));
            // (Faye, left leading the alliance, asks to join the next one founded again, as the other tests need her)
            global::Tests.Home.Home.Player.Session.World.Login("stand-in Faye").State<GameServer.UnionHandlers.Fighter>().UnionId = 0;
            Found();
        }

        /// <summary>
        /// Logged in again by the player info's account switch, the leader's alliance button opens its
        /// alliance, the player info shows the role's experience and patrol, and the patrol its hero on patrol.
        /// </summary>
        [Fact]
        public void Logged_in_again_the_leader_keeps_its_alliance_experience_and_hero_on_patrol()
        {
            Founded();
            GameServer.Player me = global::Tests.Home.Home.Player;
            me.Exp = System.Math.Max(me.Exp, 1);    // (some experience for the login to tell)
            const string Row = "PatrolPanel/LeftLayer/ScrollView/WrapContent/General";
            Player.FirstPage();
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/SoldierBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PatrolPanel") != null));
            Assert.True(Device.Click(Row));
            Assert.True(Game.RunUntil(() => MonoSingleton<HeroDataManager>.instance.MyHeroDataList[0].Hero_IsPatrol == 1, 30f));
            UIManager.Instance().CloseWindow(WinID.PatrolPanel);

            Game.SwitchAccount();
            Player.LogIn();
            Assert.True(Device.Click("MainPanel/RoleInfo/Icon"));
            Assert.True(Game.RunUntil(() => Game.Window("JL_PlayerInfo") != null));
            int max = Config.Instance.GetColumn<int>(Config.Table.LeaguePrestige, me.Level, com.zalvevex.conquer.model.helper.PID.LevelUpPrestige);
            Assert.Equal(me.Exp + "/" + max, Device.Find("JL_PlayerInfo/BG/EXP_Slide/EXP").GetComponent<UILabel>().text);
            Assert.Equal("1/5", Device.Find("JL_PlayerInfo/BG/Patrol").GetComponent<UILabel>().text);
            Assert.True(Device.Click("JL_PlayerInfo/BG/CloseButton"));
            Assert.True(Device.Click(UnionButton));
            Assert.True(Game.RunUntil(() => Game.Window("UnionPanel") != null && League.MyPos == 1, 30f));
            Assert.Null(Game.Window("SearchUnionPanel"));
            UIManager.Instance().CloseWindow(WinID.UnionPanel);

            // the hero shows on patrol, and its row brings it back
            Player.FirstPage();
            Assert.True(Device.Click("MainPanel/BottomFunctionModel/FirstPage/SoldierBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PatrolPanel") != null));
            Assert.True(Device.Find(Row + "/Patrol").activeSelf);
            Assert.True(Device.Click(Row));
            Assert.True(Game.RunUntil(() => MonoSingleton<HeroDataManager>.instance.MyHeroDataList.TrueForAll(hero => hero.Hero_IsPatrol == 0), 30f));
            UIManager.Instance().CloseWindow(WinID.PatrolPanel);
            Player.LogIn();
        }
    }
}
