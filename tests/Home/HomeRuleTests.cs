/*
 * Checks the rules beneath the home jobs by handing server messages straight to PackageHandler and
 * calling the managers. It covers chat channels and the world list's limits, blacklisting, friend
 * gift flags and daily counts with their VIP limits, and mail unread and attachment state. Deliver
 * wraps a message in a ProtobufCommand with its MessageHead. The managers are shared singletons,
 * so EmptyChat swaps out the chat lists and Dispose, which xUnit calls after each test, puts them
 * back. A window a test opens is closed again in the same test.
 */
using System.Collections.Generic;
using System.Linq;
using HeroEraProto;
using Sellelio.Unity.Net.Client;
using Start;
using Xunit;

namespace Tests.Home
{
    /// <summary>
    /// The rules the home jobs rest on, with the server's messages handed to the managers as the
    /// network manager hands them on.
    /// </summary>
    public class HomeRuleTests : System.IDisposable
    {
        /// <summary>The world and league chat lines the manager held before a test emptied its lists.</summary>
        List<JL_ChatData> world, league;

        /// <summary>
        /// The chat manager with empty world and league lists. The lines they held (in a logged-in game,
        /// the history the server sent on entering, which the chat jobs click) go back after the test.
        /// </summary>
        ChatDataManager EmptyChat()
        {
            var chat = MonoSingleton<ChatDataManager>.instance;
            // Only the world and league lists are swapped, so the broadcast list keeps its earlier
            // lines.
            world = chat.ChatDataList_World;
            league = chat.ChatDataList_League;
            chat.ChatDataList_World = new List<JL_ChatData>();
            chat.ChatDataList_League = new List<JL_ChatData>();
            return chat;
        }

        public void Dispose()
        {
            // world is set only when the test called EmptyChat, so tests that didn't leave the
            // chat lists untouched.
            if (world != null)
            {
                MonoSingleton<ChatDataManager>.instance.ChatDataList_World = world;
                MonoSingleton<ChatDataManager>.instance.ChatDataList_League = league;
            }
        }

        /// <summary>The game, started if no test has started it (a logged-in game has no login window to wait for).</summary>
        static void Start()
        {
            // A game started by an earlier test is reused rather than started twice.
            if (UnityEngine.GameObject.Find("Main") == null)
            {
                Game.Start();
            }
        }

        /// <summary>
        /// Deliver sends one server message through the same dispatch the network manager uses.
        /// </summary>
        static void Deliver(ushort module, ushort command, object message)
        {
            var head = new MessageHead(module, command);
            // The raw module and command are cast to the root and main command types
            // PackageHandler dispatches on.
            PackageHandler.Do((cmd.CmdRootType)module, (cmd.CmdMainType)command, new ProtobufCommand(head, message));
        }

        static ChatMsgStoC Line(int channel, long sender, string text)
        {
            // Builds a chat message on the given channel whose sender name is "P" followed by the
            // sender id.
            return new ChatMsgStoC { nChannel = channel, uidSender = sender, szSender = "P" + sender, szContent = text };
        }

        [Fact]
        public void Chat_lines_go_to_their_channel_the_world_keeps_twenty_and_shows_four()
        {
            Start();
            var chat = EmptyChat();
            long me = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Id;

            // As the asserts show, channel 2 goes to the league list, 3 to broadcast and 1 to the
            // world list. The 25th world line comes from the player's own id.
            chat.AddChatInfo(Line(2, 30001, "league"));
            chat.AddChatInfo(Line(3, 0, "broadcast"));
            for (int i = 1; i <= 25; i++)
            {
                chat.AddChatInfo(Line(1, i == 25 ? me : 30001, "w" + i));
            }

            Assert.Equal("league", chat.ChatDataList_League.Last().NowChatContent);
            Assert.True(chat.IsAddleagueChat);
            Assert.Equal("broadcast", chat.ChatDataList_Broadcast.Last().NowChatContent);
            // Only the newest 20 world lines stay. Of w1 to w25 the first five drop, so w6 comes
            // first.
            Assert.Equal(20, chat.ChatDataList_World.Count);
            Assert.Equal("w6", chat.ChatDataList_World[0].NowChatContent);
            // A line from the player's own id is My_Chat, while another sender's line is
            // Friend_Chat.
            Assert.Equal(ChatType.My_Chat, chat.ChatDataList_World.Last().NowChatType);
            Assert.Equal(ChatType.Friend_Chat, chat.ChatDataList_World[0].NowChatType);
            // The shown text is four lines joined by newlines, ending on the newest line, w25.
            string shown = chat.GetWorldChatData();
            Assert.Equal(4, shown.Split('\n').Length);
            Assert.EndsWith(":w25", shown);
        }

        [Fact]
        public void A_blacklisted_role_leaves_the_chat_and_its_new_lines_are_dropped()
        {
            Start();
            var chat = EmptyChat();
            var friends = MonoSingleton<JL_FriendDatamanage>.instance;
            chat.AddChatInfo(Line(1, 30002, "before"));
            chat.AddChatInfo(Line(1, 30003, "other"));

            // The blacklist reply adds 30002 to the blacklist and takes its line already in the
            // world list out. Its next line, "after", is dropped when it arrives.
            Deliver((ushort)CMDType.Friend_Main_Type, (ushort)FriendCmd.FRIEND_CMD_ADD_BLACK, new AddBlackReturn { black_info = new BlackInfoProp { league_id = 30002, league_name = "P30002" } });
            chat.AddChatInfo(Line(1, 30002, "after"));

            Assert.True(friends.BlackFriendsListDictionary.ContainsKey(30002));
            Assert.Equal(new[] { "other" }, chat.ChatDataList_World.Select(c => c.NowChatContent).ToArray());

            // A delete of type FRIEND_TYPE_BLACK takes the id off the blacklist again.
            Deliver((ushort)CMDType.Friend_Main_Type, (ushort)FriendCmd.FRIEND_CMD_DELETE, new DeleteReturn { del_type = FriendType.FRIEND_TYPE_BLACK, league_id = 30002 });
            Assert.False(friends.BlackFriendsListDictionary.ContainsKey(30002));
        }

        [Fact]
        public void The_friend_list_sets_each_friends_gifts_and_the_days_counts()
        {
            Start();
            var friends = MonoSingleton<JL_FriendDatamanage>.instance;
            var list = new FriendListReturn();
            foreach (int id in new[] { 40001, 40002, 40003 })
            {
                list.friend_info.Add(new FriendInfoProp { league_id = id, league_name = "F" + id, logout_time = -1 });
            }
            // 40001's gift waits. 40002's waits and was already taken. 40003 already got a gift
            // today. 49999 is in had_fetch_list but is no friend.
            list.can_fetch_list.AddRange(new[] { 40001, 40002 });
            list.had_fetch_list.AddRange(new[] { 40002, 49999 });
            list.present_list.Add(40003);

            Deliver((ushort)CMDType.Friend_Main_Type, (ushort)FriendCmd.FRIEND_CMD_FRIEND_LIST, list);

            Assert.Equal(3, friends.MyAllFriendsList.Count);
            // RoleGetFetch is 1 when a gift waits, 2 when it was taken (40002 sits in both lists)
            // and 0 when neither. RoleGiveFetch is 0 for a friend in present_list and 1 otherwise.
            Assert.Equal(1, friends.MyAllFriendsDictionary[40001].RoleGetFetch);
            Assert.Equal(2, friends.MyAllFriendsDictionary[40002].RoleGetFetch);
            Assert.Equal(0, friends.MyAllFriendsDictionary[40003].RoleGetFetch);
            Assert.Equal(0, friends.MyAllFriendsDictionary[40003].RoleGiveFetch);
            Assert.Equal(1, friends.MyAllFriendsDictionary[40001].RoleGiveFetch);
            // the day's counts come from the lists' lengths, friends or not
            Assert.Equal(2, friends.ResidueToken_Num);
            // 49999 still counts toward ResidueToken_Num although no friend has that id.
            Assert.Equal(1, friends.SendTokenLimit_Num);
        }

        /// <summary>The friend list of one friend whose gift waits, with the day's counts of gifts taken and sent.</summary>
        static FriendListReturn OneFriend(int taken, int sent)
        {
            var list = new FriendListReturn();
            list.friend_info.Add(new FriendInfoProp { league_id = 40001, league_name = "F40001", logout_time = -1 });
            list.can_fetch_list.Add(40001);
            // These ids only lengthen the taken and sent lists, since no friend has them.
            for (int i = 0; i < taken; i++)
            {
                list.had_fetch_list.Add(48000 + i);
            }
            for (int i = 0; i < sent; i++)
            {
                list.present_list.Add(49000 + i);
            }
            return list;
        }

        [Fact]
        public void Taking_and_sending_friend_gifts_are_refused_at_the_vip_levels_daily_limits()
        {
            Start();
            var vip = MonoSingleton<CPlayerDataManger>.instance.AttributeData.VipPower;
            // Both limits must be above zero, or the limit-minus-one case below would go negative.
            Assert.True(vip.GetTokenLimit > 0 && vip.SendTokenLimit > 0);
            UIManager.Instance().OpenWindow(WinID.LineFriendsPanel);
            const string card = Home.FriendCard;
            // CountGet shows the gifts left to take today, GetTokenLimit minus those taken, so
            // limit − 1 taken reads "1".
            var left = Device.Find("LineFriendsPanel/MainLayer/CountGet").GetComponent<UILabel>();
            ushort module = (ushort)CMDType.Friend_Main_Type, command = (ushort)FriendCmd.FRIEND_CMD_FRIEND_LIST;

            Deliver(module, command, OneFriend(vip.GetTokenLimit - 1, 0));
            Assert.Equal("1", left.text);

            // At both limits the buttons still show, but each click gives a refusal tip instead of
            // a gift.
            Deliver(module, command, OneFriend(vip.GetTokenLimit, vip.SendTokenLimit));
            Assert.Equal("0", left.text);
            Assert.True(Device.Find(card + "/BtnIconGet/BtnIcon").activeSelf);
            Assert.True(Device.Find(card + "/BtnIconGive/BtnIcon").activeSelf);
            // Home.Tips counts how often a tip text has shown, so comparing with the counts taken
            // before the clicks doesn't depend on earlier tests.
            int taken = Home.Tips("No collections left today"), sent = Home.Tips("No gifts left today");
            Device.Click(card + "/BtnIconGet/BtnIcon");
            Device.Click(card + "/BtnIconGive/BtnIcon");
            Assert.Equal(taken + 1, Home.Tips("No collections left today"));
            Assert.Equal(sent + 1, Home.Tips("No gifts left today"));
            // Closing the window leaves the window stack as the test found it.
            UIManager.Instance().CloseWindow(WinID.LineFriendsPanel);
        }

        [Fact]
        public void Mail_unread_and_unclaimed_counts_follow_reading_taking_and_deleting()
        {
            Start();
            var mail = MonoSingleton<JL_EmailDataManage>.instance;
            var pushed = new MailOneStoC();
            pushed.mail_system.Add(new MailSystem { mail_id = 91, title = "a", content = "x" });
            pushed.mail_system.Add(new MailSystem { mail_id = 92, title = "b", content = "y", is_read = 1 });
            pushed.mail_system.Add(new MailSystem { mail_id = 93, title = "c", content = "z" });
            pushed.mail_system[2].mail_attach.Add(new MailAttach { goods_id = 1001, goods_num = 5 });
            ushort module = (ushort)CmdMain.MAIL_SYSTEM;
            // Only mails with ids above 90 are counted, so mail already held before the test
            // doesn't count.
            System.Func<int> unread = () => mail.MailDataLsit.Count(m => m.Mail_ID > 90 && m.Mail_IsRead == 0);

            // Mail 92 arrives read, so two of the three pushed mails are unread.
            Deliver(module, (ushort)cmd.CmdMainType.ROOTLOGIN_SC_MAIN_LISTNUM, pushed);
            Assert.Equal(3, mail.MailDataLsit.Count(m => m.Mail_ID > 90));
            Assert.Equal(2, unread());

            // The read flag is set on the stored mail directly, and unread() follows it.
            mail.MailDataDictionary[91].Mail_IsRead = 1;
            Assert.Equal(1, unread());

            // Under MAIL_SYSTEM, this command with mail 93 empties that mail's attachment list.
            Deliver(module, (ushort)cmd.CmdMainType.ROOTFRIEND_CS_REQ_FRIEND, new MailGetAttachCtoS { mail_id = 93 });
            Assert.Empty(mail.MailDataDictionary[93].Mail_AttachList);

            var del = new MailDeleteStoC();
            del.mail_id.AddRange(new[] { 91, 92, 93 });
            // Deleting all three ids removes them from both the list and the dictionary, so no
            // unread mail is left.
            Deliver(module, (ushort)cmd.CmdMainType.ROOTLOGIN_CS_MAIN_USERCREATE, del);
            Assert.False(mail.MailDataDictionary.ContainsKey(93));
            Assert.Equal(0, unread());
            Assert.Equal(0, mail.MailDataLsit.Count(m => m.Mail_ID > 90));
        }
    }
}
