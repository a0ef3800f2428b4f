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

            Assert.True(Home.Click("Email_Button/BG/MailContent/GetGoods_Button", () => mail.MailDataDictionary[1].Mail_AttachList.Count == 0, 60f));
            Assert.True(Home.Click("Email_Button/BG/Close_Button", () => Game.Window("Email_Button") == null));
        }

        [Fact]
        public void A_world_chat_line_comes_back_and_an_empty_one_is_refused()
        {
            Home.LogIn();
            var chat = MonoSingleton<ChatDataManager>.instance;
            Assert.True(Home.Click("MainPanel/ChatBtn", () => Game.Window("Talk_Button") != null));

            Device.Type("Talk_Button/BG/Content", "Hello, my lords");
            Device.Click("Talk_Button/BG/SendButton");

            Assert.True(Game.RunUntil(() => chat.ChatDataList_World.Any(c => c.NowChatContent == "Hello, my lords"), 240f), string.Join("|", chat.ChatDataList_World.Select(c => c.NowChatName + ":" + c.NowChatContent)) + " input=" + Device.Find("Talk_Button/BG/Content").GetComponent<UILabel>().text);
            var line = chat.ChatDataList_World.Last(c => c.NowChatContent == "Hello, my lords");
            Assert.Equal(ChatType.My_Chat, line.NowChatType);
            Assert.Equal(Home.RoleName, line.NowChatName);

            // the world channel takes one line in five seconds; an empty line is refused before that
            Game.Frames(200);
            Device.Type("Talk_Button/BG/Content", string.Empty);
            Device.Click("Talk_Button/BG/SendButton");
            Game.Frames(200);
            Assert.DoesNotContain(chat.ChatDataList_World, c => c.NowChatType == ChatType.My_Chat && c.NowChatContent.Length == 0);
        }

        [Fact]
        public void Find_ask_accept_give_and_blacklist_friends()
        {
            Home.LogIn();
            var friends = MonoSingleton<JL_FriendDatamanage>.instance;
            Home.SecondPage();
            Assert.True(Home.Click("MainPanel/BottomFunctionModel/SecondPage/FriendBtn", () => Game.Window("LineFriendsPanel") != null));
            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnAdd", () => friends.CanAddFriendsList.Count > 0, 240f));

            const string find = "LineFriendsPanel/FriendsAddPanel/Layer/FindFriend";
            Device.Type(find + "/Input/FindLabel", "Cid");
            Assert.True(Home.Click(find + "/BtnFind", () => friends.CanAddFriendsList.Count == 1 && friends.CanAddFriendsList[0].RoleName == "Cid", 60f));
            Device.Type(find + "/Input/FindLabel", string.Empty);
            Device.Click(find + "/BtnFind");
            Game.Frames(100);
            Assert.Equal("Cid", friends.CanAddFriendsList.Single().RoleName);

            friends.AskAddFriends(20003, string.Empty);
            Assert.True(Game.RunUntil(() => friends.MyAskFriendsApplyList.Any(f => f.RoleID == 20003), 60f));

            Assert.True(Home.Click("LineFriendsPanel/MainLayer/BtnList/BtnApply", () => friends.FriendsApplyList.Any(f => f.RoleName == "Bob"), 60f));
            friends.AskAgreeAddFriends(20002, (int)ReplyType.REPLY_TYPE_AGREE);
            Assert.True(Game.RunUntil(() => friends.MyAllFriendsDictionary.ContainsKey(20002) && friends.FriendsApplyList.Count == 0, 60f));

            friends.AskGiveFriendFetch(20002);
            Assert.True(Game.RunUntil(() => friends.MyAllFriendsDictionary.ContainsKey(20002) && friends.MyAllFriendsDictionary[20002].RoleGiveFetch == 0, 60f));

            friends.AskBlackFriends(20002);
            Assert.True(Game.RunUntil(() => friends.BlackFriendsListDictionary.ContainsKey(20002) && !friends.MyAllFriendsDictionary.ContainsKey(20002), 60f));
        }

        [Fact]
        public void The_guide_leads_a_new_role_to_the_mail_and_back_and_its_next_step_waits_for_level_five()
        {
            Home.LogIn();
            // the first step shows on the bare main screen (the first map's story holds it back)
            Home.BackToMain();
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
            Assert.True(Home.Click("StoryPanel/Mask", () => Game.Window("StoryPanel") == null));
            Assert.Equal(1004, MonoSingleton<UserDataManager>.instance.NowStoryId);
        }
    }
}
