using System.Linq;
using HeroEraProto;
using Start;
using Xunit;

namespace Tests.Home
{
    /// <summary>
    /// The home jobs that wait for the game server stand-in's replies after entering the game.
    /// </summary>
    public class HomeServerJobTests
    {
        [Fact]
        public void The_main_scene_holds_its_buildings_and_the_main_panel_opens_its_windows()
        {
            Home.LogIn();

            Assert.NotNull(JL_MainScene.instance);
            Assert.True(Game.RunUntil(() => MonoSingleton<JL_BuildDataManage>.instance.NowOpenBuildDictionary.Count == 2));
            Assert.Equal("Town Hall", MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary[1].Build_Name);
            Assert.Equal(1, MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary[1].Build_IsOpen);
            // the scene draws the buildings the server opened, each on its own scene object
            var map = JL_MainScene.instance.transform.Find("Map").GetComponent<JL_MainBuiLdEvent>();
            Assert.True(Game.RunUntil(() => map.DrawBuildList.Count == 3));
            Assert.Equal(new[] { 1, 2, 3 }, map.DrawBuildList.Select(b => b.GetComponent<JL_MainsceneBuild>().BuildID).OrderBy(id => id));
            Assert.True(Home.Click("MainPanel/EmailBtn", () => Game.Window("Email_Button") != null));
            Assert.True(Home.Click("Email_Button/BG/Close_Button", () => Game.Window("Email_Button") == null));
        }

        /// <summary>The text of an active label, or null.</summary>
        static string Text(string path)
        {
            var label = Device.Find(path);
            return label == null ? null : label.GetComponent<UILabel>().text;
        }

        /// <summary>The Market (level 3) shows its information, Build_18 the bulletin (its maps' function list), Build_19 the King statue's lists.</summary>
        [Fact]
        public void Building_taps_open_the_building_info_the_bulletin_and_the_King_statue()
        {
            Home.LogIn();
            Home.BackToMain();
            Assert.True(Home.Click("JL_MainScene/Map/Build_3", () => Game.Window("JL_BuildingInformation") != null));
            Assert.Equal("Market", Text("JL_BuildingInformation/Panel/Panel/BuildNameLabel"));
            Assert.True(Home.Click("JL_MainScene/Map/Build_18", () => Game.Window("JL_MainBulletinInFo") != null));
            Assert.Equal("The Plains", Text("JL_MainBulletinInFo/BG/Title"));
            Assert.Equal("0/3", Text("JL_MainBulletinInFo/BG/Slider_1/Label"));
            Assert.True(Home.Click("JL_MainBulletinInFo/FunctionBtn", () => Text("FuncNoticePanel/ScrollView/Warp/0") == "The Plains: the city and its buildings"));
            Home.BackToMain();

            Assert.True(Home.Click("JL_MainScene/Map/Build_19", () => Device.Find("KingStatue/RankingList/ScrollView/Wrap/0/Name") != null));
            Assert.Equal(Home.RoleName + " Lv.1", Text("KingStatue/RankingList/ScrollView/Wrap/0/Name"));
            Assert.True(Game.RunUntil(() => Text("KingStatue/BulletScreen/0") == "Ann: Long live the king!"));
            // a king picked (Faye, the board's fourth of five roles): the server's answer shows the army it holds, and the
            // Like sent meanwhile lands at once (not held 3 s waiting for that answer)
            Assert.Equal("Faye Lv.1", Text("KingStatue/RankingList/ScrollView/Wrap/3/Name"));
            Assert.Equal("Gus Lv.1", Text("KingStatue/RankingList/ScrollView/Wrap/4/Name"));
            float asked = UnityEngine.Time.time;
            Assert.True(Device.Click("KingStatue/RankingList/ScrollView/Wrap/3"));
            Assert.True(Home.Click("KingStatue/RankingList/BtnList/Btn2", () => Text("KingStatue/RankingList/ScrollView/Wrap/3/Zan/Value") == "1"
                && (Text("KingStatue/PanelModel/ModelPosition/NameList/KingName(Clone)/Label") ?? "").Contains("Marshal Ardan")));
            Assert.True(UnityEngine.Time.time - asked < 3f);
            Home.BackToMain();
        }

        /// <summary>The mystery tree's record, then the King statue's history, shown in the record window: the tree's record keeps its own lines.</summary>
        [Fact]
        public void The_King_statues_history_leaves_the_mystery_trees_record_its_own()
        {
            Home.LogIn();
            Home.BackToMain();
            var trees = MonoSingleton<MysteryTreeDataManage>.instance;
            Assert.True(Home.Click("JL_MainScene/Map/Build_7", () => Game.Window("MysteryTreePanel") != null));
            if (Home.Player.State<GameServer.HomeHandlers.HomeState>().Fruits.Count == 0)
            {
                Assert.True(Home.Click("MysteryTreePanel/OpenSystem/OpenBtn", () => Device.Find("MysteryTreePanel/MainContainer/BoxRight/FunctionButton") != null, 60f));
            }
            Assert.True(Home.Click("MysteryTreePanel/MainContainer/BoxRight/FunctionButton", () => Game.Window("RecordPanel") != null));
            Game.Frames(30);   // the record's reply
            var record = trees.GrowRecordList.ToList();
            Home.BackToMain();
            Assert.True(Home.Click("JL_MainScene/Map/Build_19", () => Text("KingStatue/BulletScreen/0") == "Ann: Long live the king!"));
            Assert.True(Home.Click("KingStatue/RankingList/BtnList/Btn4", () => Device.Find("KingStatue/BarrageBox/Btn2") != null));
            Assert.True(Home.Click("KingStatue/BarrageBox/Btn2", () => (Text("RecordPanel/MainContainer/ScrollView/Warp/0") ?? "").EndsWith("Ann: Long live the king!")));
            Assert.Equal(record, trees.GrowRecordList);
            Home.BackToMain();
        }

        /// <summary>The King statue's challenge, pressed as another king is picked, waits for that king's army and fights him, not the king picked before.</summary>
        [Fact]
        public void The_King_statues_challenge_fights_the_king_picked_last()
        {
            Home.LogIn();
            Home.BackToMain();
            const string rows = "KingStatue/RankingList/ScrollView/Wrap/", challenge = "KingStatue/RankingList/BtnList/Btn1";
            const string army = "KingStatue/PanelModel/ModelPosition/NameList/KingName(Clone)";
            Assert.True(Home.Click("JL_MainScene/Map/Build_19", () => Text(rows + "3/Name") == "Faye Lv.1" && Device.Find(army) != null, 30f));
            // Emil picked, his army shown; then Faye picked and challenged before hers comes
            UnityEngine.GameObject shown = Device.Find(army);
            Assert.True(Home.Click(rows + "2", () => Device.Find(army) != null && Device.Find(army) != shown, 30f));
            shown = Device.Find(army);
            Assert.True(Device.Click(rows + "3"));
            Device.Click(challenge);
            Assert.True(Game.RunUntil(() => Device.Find(army) != null && Device.Find(army) != shown, 30f));
            Assert.True(Home.Click(challenge, () => Text("FightPanel/Container/TopLayer/RivalInfo/Name") != null, 60f));
            Assert.Equal("Faye", Text("FightPanel/Container/TopLayer/RivalInfo/Name"));
            global::Tests.Union.Fight.RunToTheResult();
            global::Tests.Union.Fight.Leave();
            Home.BackToMain();
        }

        /// <summary>A hero sent on patrol finds the Town Hall's reward (its row: 100 gold a find); the bubble over it shows the gold waiting, and its click gives it.</summary>
        [Fact]
        public void A_patrolling_hero_finds_a_buildings_reward_and_its_bubble_claims_it()
        {
            Home.LogIn();
            Home.BackToMain();
            global::Tests.Union.Player.FirstPage();
            JL_Hero hero = MonoSingleton<HeroDataManager>.instance.MyHeroDataList[0];
            Assert.True(Home.Click("MainPanel/BottomFunctionModel/FirstPage/SoldierBtn", () => Game.Window("PatrolPanel") != null));
            Assert.True(hero.Hero_IsPatrol == 1 || Home.Click("PatrolPanel/LeftLayer/ScrollView/WrapContent/General", () => hero.Hero_IsPatrol == 1, 30f));
            Assert.True(Home.Click("PatrolPanel/RightLayer/CloseBtn", () => Game.Window("PatrolPanel") == null));

            JL_BuildInfo town = MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary[1];
            Assert.True(Game.RunUntil(() => town.BuildRewardNum > 0, 300f));
            Game.Frames(5);
            Assert.Equal(town.BuildRewardNum.ToString(), Text("JL_UIMainEvent/1/bc/Num"));
            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int gold = role.Gold, waiting = town.BuildRewardNum;
            Assert.True(Home.Click("JL_UIMainEvent/1/bc", () => town.BuildRewardNum == 0 && role.Gold == gold + waiting));
        }

        /// <summary>
        /// Building 9 opens the kitchen: its recipe's Cook takes the materials and gold its item row
        /// names, the food is stirred through the server's steps and served into the bag; the close
        /// button closes the window.
        /// </summary>
        [Fact]
        public void The_kitchen_cooks_a_food_from_its_recipe_into_the_bag()
        {
            const string slot = "CreatFoodPanal/BG/ScrollView/Warp/0/";
            Home.LogIn();
            Home.BackToMain();
            Assert.True(Home.Click("JL_MainScene/Map/Build_9", () => Game.Window("CreatFoodPanal") != null));
            var bag = MonoSingleton<BagDataManager>.instance;
            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            JL_CreatFood recipe = MonoSingleton<FoodPanalDataManage>.instance.CookbookDataDictionary[600004];
            int gold = role.Gold, food = bag.GetPropNum(600004);
            int[] held = recipe.FoodCreatMaterial.Select(m => bag.GetPropNum(m[0])).ToArray();
            Assert.Equal("Meat Bun", Text(slot + "Name"));
            Assert.Equal("Flour " + held[0] + "/2  Pork " + held[1] + "/1", Text(slot + "Material"));

            Assert.True(Home.Click(slot + "BtnCook", () => Text(slot + "BtnCook/Label") == "Stir 1/3" && role.Gold == gold - recipe.FoodCreatGold));
            Assert.Equal(recipe.FoodCreatMaterial.Select((m, i) => held[i] - m[1]), recipe.FoodCreatMaterial.Select(m => bag.GetPropNum(m[0])));
            foreach (string label in new[] { "Stir 2/3", "Stir 3/3", "Cook" })
            {
                Assert.True(Home.Click(slot + "BtnCook", () => Text(slot + "BtnCook/Label") == label));
            }
            Assert.True(Game.RunUntil(() => bag.GetPropNum(600004) == food + 1 && Text(slot + "Num") == "Held: " + (food + 1)));
            Assert.True(Home.Click("CreatFoodPanal/CloseBtn", () => Game.Window("CreatFoodPanal") == null));
        }

        [Fact]
        public void The_mail_list_opens_its_first_mail_read_and_its_attachment_is_taken()
        {
            Home.LogIn();
            var mail = MonoSingleton<JL_EmailDataManage>.instance;
            // the list as the main panel asks it (other tests may have changed the local one)
            mail.TallServer_GetMailData(1);
            Assert.True(Game.RunUntil(() => mail.MailDataDictionary.ContainsKey(1) && mail.MailDataDictionary[1].Mail_Title == "Welcome", 240f));
            Assert.True(Home.Click("MainPanel/EmailBtn", () => Game.Window("Email_Button") != null));
            Assert.True(Game.RunUntil(() => mail.MailDataDictionary[1].Mail_IsRead == 1));
            Assert.Single(mail.MailDataDictionary[1].Mail_AttachList);
            Assert.Equal("Notice", Text("Email_Button/BG/ScrollView/WrapContent/MailGrid_2/MailTitle"));
            Assert.Equal("1000", Text("Email_Button/BG/MailContent/Goods/0/Num"));

            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int gold = role.Gold;
            Assert.True(Home.Click("Email_Button/BG/MailContent/GetGoods_Button", () => mail.MailDataDictionary[1].Mail_AttachList.Count == 0 && role.Gold == gold + 1000, 60f));
            Assert.True(Home.Click("Email_Button/BG/Close_Button", () => Game.Window("Email_Button") == null));
        }

        const string ChatRows = "Talk_Button/BG/ScrollView/Container";

        /// <summary>The chat window's row showing a line of that text (rows show the newest line first).</summary>
        static string ChatRow(string text)
        {
            UnityEngine.Transform row = null;
            Assert.True(Game.RunUntil(() => (row = Device.Find(ChatRows).transform.Cast<UnityEngine.Transform>().FirstOrDefault(r => r.gameObject.activeSelf && r.Find("Content").GetComponent<UILabel>().text.Contains(text))) != null));
            return Device.PathOf(row);
        }

        [Fact]
        public void Chat_lines_are_listed_an_empty_one_refused_a_whisper_shows_in_the_private_tab_and_the_window_closes()
        {
            Home.LogIn();
            var chat = MonoSingleton<ChatDataManager>.instance;
            Assert.True(Home.Click("MainPanel/ChatBtn", () => Game.Window("Talk_Button") != null));
            foreach (string text in new[] { "Hello, my lords", string.Empty, "Good day" })
            {
                Device.Type("Talk_Button/BG/Content", text);
                Device.Click("Talk_Button/BG/SendButton");
                Game.Frames(200);   // the world channel takes one line in five seconds
            }
            Assert.True(Game.RunUntil(() => Text(ChatRows + "/0/Content") == "[270a01]Good day[-]" && Text(ChatRows + "/1/Content") == "[270a01]Hello, my lords[-]", 60f));
            Assert.Equal("[ffffff]" + Home.RoleName + "[-]", Text(ChatRows + "/0/Name"));
            Assert.DoesNotContain(chat.ChatDataList_World, c => c.NowChatType == ChatType.My_Chat && c.NowChatContent.Length == 0);

            // a whisper to Ann from her line's card; it does not come back as a line from the player
            Assert.True(Home.Click(ChatRow("Good morning"), () => Device.Find("Talk_Button/PlayerInfo") != null));
            Assert.True(Home.Click("Talk_Button/PlayerInfo/BG/SiLiaoButtom", () => Game.Window("PrivateTalkPanel") != null));
            Device.Type("PrivateTalkPanel/BG/BoxRight/Content", "Hello Ann");
            Assert.True(Home.Click("PrivateTalkPanel/BG/BoxRight/SendButton", () => Text("PrivateTalkPanel/BG/BoxRight/ScrollView/Warp/0/Content") == "Hello Ann"));
            Assert.True(Home.Click("PrivateTalkPanel/CloseBtn", () => Game.Window("PrivateTalkPanel") == null));
            Assert.True(Home.Click("Talk_Button/BG/1", () => Game.Window("PrivateTalkPanel") != null));
            Assert.Equal("Ann", Text("PrivateTalkPanel/BG/BoxLeft/ScrollView/Warp/0/Icon/Name"));
            Game.Frames(30);
            Assert.DoesNotContain(chat.RoleSecretChatList, c => c.RoleName == Home.RoleName);
            Assert.True(Home.Click("PrivateTalkPanel/CloseBtn", () => Game.Window("PrivateTalkPanel") == null));

            Assert.True(Home.Click("Talk_Button/BG/Close_Button", () => Game.Window("Talk_Button") == null));
        }

        /// <summary>
        /// From the friends window: a role found by name (an empty name refused) and asked, Bob's
        /// request accepted, a present given and the friend removed, each by its row's button; Cid
        /// blacklisted from the chat's card and taken off the blacklist by its row.
        /// </summary>
        [Fact]
        public void Find_ask_accept_give_remove_and_blacklist_friends_by_their_rows()
        {
            Home.LogIn();
            var friends = MonoSingleton<JL_FriendDatamanage>.instance;
            Home.SecondPage();
            Assert.True(Home.Click("MainPanel/BottomFunctionModel/SecondPage/FriendBtn", () => Game.Window("LineFriendsPanel") != null));
            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnAdd", () => friends.CanAddFriendsList.Count > 0, 240f));

            const string find = "LineFriendsPanel/FriendsAddPanel/Layer/FindFriend";
            Device.Type(find + "/Input/FindLabel", string.Empty);
            int refused = Home.Tips(Config.instance.GetTipsTextById(40122));
            Device.Click(find + "/BtnFind");
            Assert.Equal(refused + 1, Home.Tips(Config.instance.GetTipsTextById(40122)));
            Device.Type(find + "/Input/FindLabel", "Cid");
            const string found = "LineFriendsPanel/FriendsAddPanel/Layer/AddList/ScrollView/WrapContent/0";
            Assert.True(Home.Click(find + "/BtnFind", () => friends.CanAddFriendsList.Count == 1 && Text(found + "/Info/Name") == "Cid", 60f));
            Assert.True(Home.Click(found + "/BtnAdd", () => friends.MyAskFriendsApplyList.Any(f => f.RoleID == 20003), 60f));
            Assert.True(Home.Click("LineFriendsPanel/FriendsAddPanel/Mask", () => Device.Find("LineFriendsPanel/FriendsAddPanel") == null));

            const string applicant = "FriendsApplyPanel/Layer/ApplyList/ScrollView/WrapContent/0";
            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnApply", () => Text(applicant + "/Info/Name") == "Bob", 60f));
            Assert.Equal("Reject", Text(applicant + "/BtnReject/BtnName"));
            Assert.True(Home.Click(applicant + "/BtnAccept", () => friends.MyAllFriendsDictionary.ContainsKey(20002) && friends.FriendsApplyList.Count == 0, 60f));
            Assert.True(Home.Click("FriendsApplyPanel/Mask", () => Game.Window("FriendsApplyPanel") == null));

            Assert.True(Game.RunUntil(() => Text(Home.FriendCard + "/Info/Name") == "Bob"));
            Assert.True(Home.Click(Home.FriendCard + "/BtnIconGive/BtnIcon", () => friends.MyAllFriendsDictionary[20002].RoleGiveFetch == 0, 60f));
            Assert.True(Home.Click(Home.FriendCard, () => Device.Find("LineFriendsPanel/FriendsInfoPanel") != null));
            Assert.True(Home.Click("LineFriendsPanel/FriendsInfoPanel/Layer/BtnRemove", () => !friends.MyAllFriendsDictionary.ContainsKey(20002), 60f));
            Home.BackToMain();

            Assert.True(Home.Click("MainPanel/ChatBtn", () => Game.Window("Talk_Button") != null));
            Assert.True(Home.Click(ChatRow("arena"), () => Device.Find("Talk_Button/PlayerInfo") != null));
            Assert.True(Home.Click("Talk_Button/PlayerInfo/BG/CancelButtom", () => friends.BlackFriendsListDictionary.ContainsKey(20003), 60f));
            Home.BackToMain();
            Assert.True(Home.Click("MainPanel/BottomFunctionModel/SecondPage/FriendBtn", () => Game.Window("LineFriendsPanel") != null));
            const string black = "FriendsBlackPanel/Layer/ApplyList/ScrollView/WrapContent/0";
            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnBlack", () => Text(black + "/Info/Name") == "Cid", 60f));
            Assert.True(Home.Click(black + "/BtnRemove", () => !friends.BlackFriendsListDictionary.ContainsKey(20003), 60f));
            Home.BackToMain();
        }

        /// <summary>
        /// With Ann and Bob for friends and Cid asking: a friend's gift collected from its card (an
        /// energy), the other's by collect all (then nothing is left to collect), Cid's request refused
        /// by refuse all, and a friend fought from its card (its army, named after it), the friends
        /// window it returns to listing the friends and the roles to ask.
        /// </summary>
        [Fact]
        public void Friends_gifts_are_collected_requests_refused_and_a_friend_fought()
        {
            Home.LogIn();
            Home.BackToMain();
            var friends = MonoSingleton<JL_FriendDatamanage>.instance;
            var home = Home.Player.State<GameServer.HomeHandlers.HomeState>();
            var before = new[] { home.Friends.ToList(), home.AskedBy.ToList(), home.Black.ToList() };
            lock (home)
            {
                home.Friends.Clear();
                home.Friends.AddRange(new[] { 20001, 20002 });
                home.Fetched.Clear();
                home.AskedBy.Clear();
                home.AskedBy.Add(20003);
                home.Black.Clear();
            }
            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int energy = role.Energy;
            Home.SecondPage();
            Assert.True(Home.Click("MainPanel/BottomFunctionModel/SecondPage/FriendBtn", () => friends.MyAllFriendsList.Count == 2 && friends.MyAllFriendsList.All(f => f.RoleGetFetch == 1), 60f));
            Assert.True(Game.RunUntil(() => Text("LineFriendsPanel/MainLayer/CountGet") == "5"));
            Assert.True(Home.Click(Home.FriendCard + "/BtnIconGet/BtnIcon", () => role.Energy == energy + 1 && Text("LineFriendsPanel/MainLayer/CountGet") == "4", 60f));
            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnGetAll", () => role.Energy == energy + 2 && friends.MyAllFriendsList.All(f => f.RoleGetFetch == 2), 60f));
            int collected = Home.Tips("Nothing to collect");
            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnGetAll", () => Home.Tips("Nothing to collect") > collected, 60f));
            Assert.Equal(energy + 2, role.Energy);

            const string applicant = "FriendsApplyPanel/Layer/ApplyList/ScrollView/WrapContent/0";
            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnApply", () => Text(applicant + "/Info/Name") == "Cid", 60f));
            Assert.True(Home.Click("FriendsApplyPanel/Layer/BtnRejectAll", () => friends.FriendsApplyList.Count == 0, 60f));
            Assert.Empty(home.AskedBy);
            Assert.True(Home.Click("FriendsApplyPanel/Mask", () => Game.Window("FriendsApplyPanel") == null));

            string name = Text(Home.FriendCard + "/Info/Name");
            Assert.True(Home.Click(Home.FriendCard, () => Device.Find("LineFriendsPanel/FriendsInfoPanel") != null));
            Assert.True(Home.Click("LineFriendsPanel/FriendsInfoPanel/Layer/BtnFight", () => Text("FightPanel/Container/TopLayer/RivalInfo/Name") == name, 60f));
            Assert.True(Game.RunUntil(() => Game.Window("FightResultPanel") != null, 120f));
            const string won = "FightResultPanel/UIPanel/VictoryLayer/Layer/BtnConfirm", lost = "FightResultPanel/UIPanel/FailureLayer";
            Assert.True(Game.RunUntil(() => Device.Find(won) != null || Device.Find(lost) != null));
            Assert.True(Home.Click(Device.Find(won) != null ? won : lost, () => Game.Window("MainPanel") != null && Game.Window("FightPanel") == null, 30f));
            // the friends window it returns to lists the friends, and its add list the others
            Assert.True(Game.RunUntil(() => Text("FriendsPanel/MainLayer/FriendsList/ScrollView/WrapContent/Card/Info/Name") == friends.MyAllFriendsList[0].RoleName, 30f));
            Assert.True(Home.Click("FriendsPanel/MainLayer/BtnList/BtnAdd", () => Text("FriendsPanel/FriendsAddPanel/Layer/AddList/ScrollView/WrapContent/0/Info/Name") == "Cid", 60f));
            Home.BackToMain();
            lock (home)
            {
                home.Friends.Clear();
                home.Friends.AddRange(before[0]);
                home.AskedBy.Clear();
                home.AskedBy.AddRange(before[1]);
                home.Black.Clear();
                home.Black.AddRange(before[2]);
                home.Fetched.Clear();
            }
        }

        /// <summary>
        /// The mystery tree opened: its fourth slot bought (price 208), the sprout in it changed to a
        /// Soul Fruit (FruitList 2's price 217) and improved, a pick bought (price 212); then, Bob a
        /// friend, his tree's row hinting at a fruit to improve and one to pick, his tree visited, a
        /// ripe fruit of it fed and one ready to harvest stolen from.
        /// </summary>
        [Fact]
        public void The_mystery_trees_slot_sprout_and_uses_are_bought_and_a_friends_tree_fed_and_stolen_from()
        {
            Home.LogIn();
            Home.BackToMain();
            const string tree = "MysteryTreePanel/MainContainer/";
            var home = Home.Player.State<GameServer.HomeHandlers.HomeState>();
            var role = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            Assert.True(Home.Click("JL_MainScene/Map/Build_7", () => Game.Window("MysteryTreePanel") != null));
            if (home.Fruits.Count == 0)
            {
                Assert.True(Home.Click("MysteryTreePanel/OpenSystem/OpenBtn", () => Device.Find(tree + "FruitList/fruit3/Lock/UnlockBtn") != null, 60f));
            }
            int diamonds = role.Diamond;
            Assert.Equal("100", Text(tree + "FruitList/fruit3/Lock/UnlockBtn/Label"));
            Assert.True(Home.Click(tree + "FruitList/fruit3/Lock/UnlockBtn", () => Text(tree + "FruitList/fruit3/Name") != null && role.Diamond == diamonds - 100, 60f));
            Assert.True(Home.Click(tree + "FruitList/fruit3", () => Device.Find("MysteryTreePanel/FruitInfo1") != null));
            Assert.True(Home.Click("MysteryTreePanel/FruitInfo1/ChoiceBtn", () => Text("MysteryTreePanel/ChoiceFruit/ScrollView/Grid/1/Name") == "Soul Fruit"));
            Assert.Equal("50", Text("MysteryTreePanel/ChoiceFruit/ScrollView/Grid/1/BuyBtn/Num"));
            Assert.True(Home.Click("MysteryTreePanel/ChoiceFruit/ScrollView/Grid/1/BuyBtn", () => Text(tree + "FruitList/fruit3/Name").Contains("Soul Fruit"), 60f));
            Assert.Equal(diamonds - 150, role.Diamond);
            Assert.True(Home.Click(tree + "FruitList/fruit3", () => Device.Find("MysteryTreePanel/FruitInfo1") != null));
            Assert.True(Home.Click("MysteryTreePanel/FruitInfo1/PromoteBtn", () => Text("MysteryTreePanel/FruitInfo1/BG/Function/Quality/EXP_Slide/EXP") == "5/10", 60f));
            Assert.True(Home.Click("MysteryTreePanel/FruitInfo1/ColseButton", () => Device.Find("MysteryTreePanel/FruitInfo1") == null));
            Assert.True(Home.Click(tree + "Num/Pick/PlusBtn", () => Text(tree + "Num/Pick") == "4", 60f));
            Assert.Equal(diamonds - 170, role.Diamond);
            Home.BackToMain();

            var before = home.Friends.ToList();
            lock (home)
            {
                home.Friends.Clear();
                home.Friends.Add(20002);
            }
            var trees = MonoSingleton<MysteryTreeDataManage>.instance;
            Home.SecondPage();
            Game.Frames(60);   // the tree's own request of it (at its opening) is 1.5 s behind: the friend list's comes past its cooldown
            Assert.True(Home.Click("MainPanel/BottomFunctionModel/SecondPage/FriendBtn", () => trees.FriendDataList.Count == 1, 60f));
            Home.BackToMain();
            Assert.True(Home.Click("JL_MainScene/Map/Build_7", () => Text(tree + "BoxRight/Control/ScrollView/warp/0/FriendName") == "Bob"));
            // his row's hints: a fruit to improve (the uses left) and one to pick
            Assert.Equal("ShenMiShu_Icom_GuoShiTS", Device.Find(tree + "BoxRight/Control/ScrollView/warp/0/Prompt0").GetComponent<UISprite>().spriteName);
            Assert.Equal("ShenMiShu_Icom_GuoShiTZ", Device.Find(tree + "BoxRight/Control/ScrollView/warp/0/Prompt1").GetComponent<UISprite>().spriteName);
            Assert.True(Home.Click(tree + "BoxRight/Control/ScrollView/warp/0", () => Text(tree + "RoleName") == "Bob's Tree", 60f));
            Assert.True(Home.Click(tree + "FruitList/fruit1", () => Device.Find(tree + "FruitList/fruit1/BtnInteract/Feed") != null));
            Assert.True(Home.Click(tree + "FruitList/fruit1/BtnInteract/Feed", () => Text(tree + "Num/Feed") == "2", 60f));
            int gold = role.Gold;
            Assert.True(Home.Click(tree + "FruitList/fruit2", () => Device.Find(tree + "FruitList/fruit2/BtnInteract/Catalysis") != null));
            Assert.True(Home.Click(tree + "FruitList/fruit2/BtnInteract/Catalysis", () => Text(tree + "Num/Steal") == "2" && role.Gold == gold + 100, 60f));
            // stolen from once: a second steal is refused by the window
            Assert.True(Home.Click(tree + "FruitList/fruit2", () => Device.Find(tree + "FruitList/fruit2/BtnInteract/Catalysis") != null));
            Device.Click(tree + "FruitList/fruit2/BtnInteract/Catalysis");
            Game.Frames(30);
            Assert.Equal("2", Text(tree + "Num/Steal"));
            Home.BackToMain();
            lock (home)
            {
                home.Friends.Clear();
                home.Friends.AddRange(before);
            }
        }

        [Fact]
        public void The_notice_shows_the_announcement_and_closes_and_the_guide_leads_a_new_role_to_the_mail_and_back_and_its_next_step_waits_for_level_five()
        {
            Home.LogIn();
            // the first step shows on the bare main screen (the first map's story and the notice hold it back)
            Home.BackToMain();
            Assert.True(Home.Click("MainPanel/AnoceBtn", () => Text("NoticePanel/ScrollView/Label") == "Welcome, my lords. The city gates open at dawn."));
            Assert.True(Home.Click("NoticePanel/CloseBtn", () => Game.Window("NoticePanel") == null));
            Assert.True(Game.RunUntil(() => Device.Find("JL_GuiDePanel/EmailBtn") != null, 240f));
            // the mail opened past the guide's highlighted copy does not end the step
            Assert.True(Home.Click("MainPanel/EmailBtn", () => Game.Window("Email_Button") != null));
            Assert.True(Home.Click("Email_Button/BG/Close_Button", () => Game.Window("Email_Button") == null));
            Assert.NotNull(Device.Find("JL_GuiDePanel/EmailBtn"));

            Assert.True(Home.Click("JL_GuiDePanel/EmailBtn", () => Game.Window("Email_Button") != null && Device.Find("JL_GuiDePanel/Close_Button") != null));
            Assert.True(Home.Click("JL_GuiDePanel/Close_Button", () => Game.Window("Email_Button") == null && Game.Window("JL_GuiDePanel") == null));
            // the chapter's last step is saved on the server
            var saved = Home.Player.State<GameServer.HomeHandlers.HomeState>().GuideSteps;
            Assert.True(Game.RunUntil(() => saved.Count == 3 && saved[0] == 102));

            // the chat step of the second chain waits for level 5
            CSystemEventManager.Trigger(ESystemEventType.TriggerNewGuide);
            Game.Frames(5);
            Assert.Null(Game.Window("JL_GuiDePanel"));
            // a level update from the server re-checks the guide on the bare main screen and opens the level-up window
            Home.BackToMain();
            Home.SetLevel(5);
            Assert.True(Game.RunUntil(() => Device.Find("JL_GuiDePanel/ChatBtn") != null && Game.Window("RoleUpgrade") != null));
            Assert.Equal("5", Device.Find("RoleUpgrade/BoxLeft/LevelLabel").GetComponent<UILabel>().text);
            Assert.True(Home.Click("RoleUpgrade/Mask", () => Game.Window("RoleUpgrade") == null));
            Assert.True(Home.Click("JL_GuiDePanel/ChatBtn", () => Game.Window("Talk_Button") != null && Game.Window("JL_GuiDePanel") == null));
            Assert.True(Game.RunUntil(() => saved[1] == 201));
            Home.SetLevel(1);
            Home.BackToMain();
        }

        [Fact]
        public void The_story_walks_its_lines_and_options_to_its_end()
        {
            Home.LogIn();
            // the saved line comes with the main panel's request; the panel opens the story from it
            Assert.True(Game.RunUntil(() => MonoSingleton<UserDataManager>.instance.NowStoryId == 1001, 240f));
            if (Game.Window("StoryPanel") == null)
            {
                CSystemEventManager.Trigger(ESystemEventType.StoryTalk);
            }
            Assert.True(Game.RunUntil(() => Game.Window("StoryPanel") != null));
            Assert.Equal("My lord, the city is yours to rebuild.", Device.Find("StoryPanel/StoryRole/Label").GetComponent<UILabel>().text);

            Device.Click("StoryPanel/Mask");
            Game.Frames(2);
            Assert.Equal(Home.RoleName, Device.Find("StoryPanel/StoryRole/Name").GetComponent<UILabel>().text);
            Assert.True(Device.Find("StoryPanel/BtnList").activeSelf);

            Device.Click("StoryPanel/BtnList/Option2");
            Game.Frames(2);
            Assert.Equal("Trade will fill our coffers.", Device.Find("StoryPanel/StoryRole/Label").GetComponent<UILabel>().text);
            Assert.Equal("Gold Pouch", Text("StoryPanel/ItemList/0/NameLabel"));
            Assert.Equal("10", Text("StoryPanel/ItemList/0/NumLabel"));
            var bag = MonoSingleton<BagDataManager>.instance;
            int pouches = bag.GetPropNum(510002);
            Assert.True(Home.Click("StoryPanel/Mask", () => Game.Window("StoryPanel") == null));
            Assert.Equal(1004, MonoSingleton<UserDataManager>.instance.NowStoryId);
            Assert.True(Game.RunUntil(() => bag.GetPropNum(510002) == pouches + 10));
        }
    }
}
