using System.Linq;
using Start;
using Xunit;

namespace Tests.Union
{
    /// <summary>
    /// The role of the union tests: logged in as the home tests log in, back on the main panel
    /// alone (the game's own CloseAll, as a scene change does it), its second button page shown.
    /// </summary>
    static class Player
    {
        public static void LogIn()
        {
            global::Tests.Home.Home.LogIn();
            // the story the main panel asks for opens its window on coming: waited for, and closed with the rest
            Game.RunUntil(() => MonoSingleton<UserDataManager>.instance.NowStoryId != 0);
            UIManager.Instance().CloseAll();
            Game.Frames(2);
            global::Tests.Home.Home.SecondPage();
        }

        /// <summary>
        /// The main panel's first button page, by the page button (shown above level 4, as the
        /// home tests raise the level for it).
        /// </summary>
        public static void FirstPage()
        {
            if (Device.Find("MainPanel/BottomFunctionModel/FirstPage") != null)
            {
                return;
            }
            int level = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Level;
            SetLevel(5);
            Device.Click("MainPanel/BottomFunctionModel/PagBtn");
            SetLevel(level);
        }

        /// <summary>The activity hall's card showing that name sprite, clicked as the player clicks it, and the window it opens.</summary>
        public static void OpenActivity(string name, string window)
        {
            const string cells = "ActivityHallPanel/RoomContainer/ScrollView/WrapUnion/Generals";
            Assert.True(Device.Click("MainPanel/TopFunctionModel/ActivityHallBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("ActivityHallPanel") != null));
            int card = new[] { 1, 2, 3, 4 }.First(i => Device.Find(cells + i + "/Name").GetComponent<UISprite>().spriteName == name);
            Assert.True(Device.Click(cells + card + "/BtnBG"));
            Assert.True(Game.RunUntil(() => Game.Window(window) != null, 30f));
        }

        /// <summary>Whether the tip of that Prompt row shows as a floating text.</summary>
        public static bool TipShown(int id)
        {
            return UITipManager.Instance().transform.Cast<UnityEngine.Transform>().Any(t => t.gameObject.activeSelf && t.GetComponent<UITipText>() != null
                && t.Find("Label").GetComponent<UILabel>().text == Config.instance.GetTipsTextById(id));
        }

        /// <summary>Runs until no tip text shows: only six show at once, and one more is not shown.</summary>
        public static void TipsGone()
        {
            Assert.True(Game.RunUntil(() => !UITipManager.Instance().transform.Cast<UnityEngine.Transform>().Any(t => t.gameObject.activeSelf && t.name == "UITipText")));
        }

        static void SetLevel(int level)
        {
            var update = new HeroEraProto.UpdateLeagueData();
            update.update_info.Add(new HeroEraProto.UpdateLeagueInfo { type_id = HeroEraProto.LeagueInfoType.league_basic_info_type_LeagueLevel, value = level });
            MonoSingleton<CPlayerDataManger>.instance.ROOTLEAGUE_SC_MAIN_CHANGE_INFO(new Sellelio.Unity.Net.Client.ProtobufCommand(new Sellelio.Unity.Net.Client.MessageHead(3, 3), update));
        }
    }
}
