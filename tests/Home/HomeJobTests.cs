using System.Linq;
using Start;
using Xunit;

namespace Tests.Home
{
    /// <summary>
    /// The home jobs from the program's start, through the windows' clicks and typing and the game
    /// server stand-in's replies.
    /// </summary>
    public class HomeJobTests
    {
        [Fact]
        public void Log_in_and_create_a_role()
        {
            Home.LogIn();

            Assert.True(Home.AskedForRole);
            Assert.NotNull(Game.Window("MainPanel"));
            Assert.Null(Game.Window("CreatRolePanel"));
            Assert.Equal(Home.RoleName, MonoSingleton<CPlayerDataManger>.instance.AttributeData.Name);
        }

        [Fact]
        public void The_main_scene_holds_its_buildings_and_the_main_panel_opens_its_windows()
        {
            Home.LogIn();

            Assert.NotNull(JL_MainScene.instance);
            Assert.True(Game.RunUntil(() => MonoSingleton<JL_BuildDataManage>.instance.NowOpenBuildDictionary.Count == 3));
            Assert.Equal("Town Hall", MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary[1].Build_Name);
            Assert.Equal(1, MonoSingleton<JL_BuildDataManage>.instance.BuildDataDictionary[1].Build_IsOpen);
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
            Assert.True(Game.RunUntil(() => mail.MailDataDictionary.ContainsKey(1) && mail.MailDataDictionary[1].Mail_Title == "Welcome", 120f));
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

            Assert.True(Game.RunUntil(() => chat.ChatDataList_World.Any(c => c.NowChatContent == "Hello, my lords"), 120f), string.Join("|", chat.ChatDataList_World.Select(c => c.NowChatName + ":" + c.NowChatContent)) + " input=" + Device.Find("Talk_Button/BG/Content").GetComponent<UILabel>().text);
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
    }
}
