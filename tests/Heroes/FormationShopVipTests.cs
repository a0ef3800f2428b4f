/*
 * Plays the formation, shop and VIP windows the way a player does, with clicks on a logged-in
 * game. Each test checks what the windows show, and also the state held by the data manager
 * singletons and by Lord.State. Lord.Click clicks a path and waits for a condition, often up to 60
 * seconds, and its result is asserted. Game.RunUntil waits for a condition without clicking. The
 * window, level and lane a test leaves behind carry over to the next test, so level changes are
 * undone in a finally block.
 */
using Start;
using UnityEngine;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>The formation, the server-listed shops' refresh and the VIP gifts as a player does them.</summary>
    public partial class WindowTests
    {
        [Fact]
        public void A_soldier_goes_on_the_line_from_the_soldier_tab_and_each_general_keeps_her_slot_after_saving()
        {
            Lord.LogIn();
            const string window = "JL_Formation/MainContainer/";
            const string slots = window + "BoxRight/RoleSelect/";
            // The soldier slot's sprite name carries the soldier's id, so it tells which soldier
            // is on the line.
            System.Func<string> soldier = () => Device.Find(slots + "Soldier/Icon").GetComponent<UISprite>().spriteName;
            // Waits until the hero manager holds exactly one stand position before the window is
            // opened.
            Assert.True(Game.RunUntil(() => MonoSingleton<HeroDataManager>.instance.HeroFormationStandPosList.Count == 1, 60f));
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/GeneralBtn", () => Game.Window("JL_Formation") != null));

            // the infantry's Militia takes the Pikemen's place on the line
            Assert.True(Lord.Click(window + "BoxLeft/TabLeft/TabSoldier", () => Shown(window + "BoxLeft", "Soldier")));
            // Row gives the path of the scroll row whose Info/Name label reads Militia, and
            // clicking it must turn the slot's sprite into Soldier_270031.
            string militia = Row(window + "BoxLeft/Soldier/SoldierScroll/WrapContent", "Info/Name", "Militia");
            Assert.True(Lord.Click(militia, () => soldier() == "Soldier_270031"));
            // the archers' general goes to her array's first free slot, not the last
            Device.Click(window + "BoxLeft/TabLeft/TabHero");
            // Lane 2 is picked before the general, so she goes into that lane's slots.
            Device.Click(window + "BoxRight/Formation/ArmsType_2");
            string lise = Row(window + "BoxLeft/Hero/HeroScroll/WrapContent", "Info/Name", "Archer Lise");
            Assert.True(Lord.Click(lise, () => Shown(slots + "HeroPos1", "2")));
            // Saving waits until the manager's soldier formation list holds 270031. The lines
            // after it check Lord.State: generals 1 and 2 both fight, 270031 is on the line and
            // 270011 is off, and ShiBingDataManage marks 270011 UPSTATUALE_NO.
            Assert.True(Lord.Click(window + "BtnSave", () => MonoSingleton<HeroDataManager>.instance.SoldierFormationIDList.Contains(270031), 60f));
            Assert.Equal(1, Lord.State.Heroes[2].on_fight_satue);
            Assert.Equal(1, Lord.State.Heroes[1].on_fight_satue);
            Assert.Equal(1, Lord.State.Soldiers[270031].on_battle);
            Assert.Equal(0, Lord.State.Soldiers[270011].on_battle);
            Assert.Equal(FightTab.UPSTATUALE_NO, MonoSingleton<ShiBingDataManage>.instance.ShiBingData[270011].ShiBing_ShangZheng);

            // Closing and reopening the window shows the saved choice: lane 1's first slot holds
            // general 1, and the soldier slot still shows the Militia.
            Assert.True(Lord.Click(window + "BtnClose", () => Game.Window("JL_Formation") == null));
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/GeneralBtn", () => Game.Window("JL_Formation") != null));
            Assert.True(Lord.Click(window + "BoxRight/Formation/ArmsType_1", () => Shown(slots + "HeroPos1", "1")));
            Assert.Equal("Soldier_270031", soldier());
            Assert.True(Lord.Click(window + "BoxRight/Formation/ArmsType_2", () => Shown(slots + "HeroPos1", "2")));
        }

        [Fact]
        public void A_lanes_generals_row_shows_its_bonus_for_the_lanes_soldier_and_another_row_its_own()
        {
            Lord.LogIn();
            const string lane = "JL_Formation/MainContainer/BoxRight/Formation/ArmsType_";
            // bonus(arms, n) joins three parts of lane arms' n-th bonus tip into one string: the
            // attribute icon, the arrow sprite and the tip text. One comparison then checks all
            // three.
            System.Func<int, int, string> bonus = (arms, n) =>
            {
                string add = lane + arms + "/PosAddTips/Add_" + n + "/";
                return Device.Find(add + "PosAddIcon").GetComponent<UISprite>().spriteName + " " + Device.Find(add + "UpOrDown").GetComponent<UISprite>().spriteName + " " + Text(add + "Tips");
            };
            Assert.True(Lord.Click("MainPanel/BottomFunctionModel/FirstPage/GeneralBtn", () => Game.Window("JL_Formation") != null));

            // the infantry's generals in the Middle row (heroPosPRM 21, its soldier's branch 1): defence and hp up 25%
            Assert.Equal("HeroInformation_ShuXingIcon_FangYu train_JianTou 25%", bonus(1, 1));
            Assert.Equal("HeroInformation_ShuXingIcon_ShengMing train_JianTou 25%", bonus(1, 2));
            // Clicking lane 2 must show its tips and hide lane 1's.
            Assert.True(Lord.Click(lane + "2", () => Shown(lane + "2", "PosAddTips") && !Shown(lane + "1", "PosAddTips")));
            Assert.Equal("HeroInformation_ShuXingIcon_FangYu train_JianTou 25%", bonus(2, 1));

            // from level 20 the archers' generals go to the Front row (heroPosPRM 11): attack up 25%, damage reduction down 10%
            global::Tests.Home.Home.SetLevel(20);
            // The finally block puts the level back to Lord.Level and closes WinID.RoleUpgrade
            // even when an assertion fails, so level 20 never reaches later tests.
            try
            {
                Assert.True(Lord.Click("JL_Formation/MainContainer/BoxRight/HeroPos/HeroPosBtn_1", () => bonus(2, 1) == "HeroInformation_ShuXingIcon_GongJi train_JianTou 25%"));
                // A drop uses the train_JianTou2 arrow, unlike the train_JianTou of the rises.
                Assert.Equal("HeroInformation_ShuXingIcon_ShangHaiJianMian train_JianTou2 10%", bonus(2, 2));
                // the Rear row (heroPosPRM 31) gives none
                Assert.True(Lord.Click("JL_Formation/MainContainer/BoxRight/HeroPos/HeroPosBtn_3", () => !Shown(lane + "2/PosAddTips", "Add_1") && !Shown(lane + "2/PosAddTips", "Add_2")));
                // HeroPosBtn_2, the Middle row, brings back hp up 25% as the second tip.
                Assert.True(Lord.Click("JL_Formation/MainContainer/BoxRight/HeroPos/HeroPosBtn_2", () => bonus(2, 2) == "HeroInformation_ShuXingIcon_ShengMing train_JianTou 25%"));
            }
            finally
            {
                global::Tests.Home.Home.SetLevel(Lord.Level);
                UIManager.Instance().CloseWindow(WinID.RoleUpgrade);
            }
            Device.Click(lane + "1");   // the window opens again on the lane it was left on
        }

        [Fact]
        public void A_mystery_shop_refresh_takes_its_price_for_new_goods_and_a_good_bought_there_still_sells_in_the_material_shop()
        {
            Lord.LogIn();
            // This is the first listed good's buy button. The same path serves the mystery and
            // material tabs, whichever is shown.
            const string good = "JL_Shop/Layer/ScrollView/WrapContent/ShopItem(Clone)0/TopItem/ConfirmBtn";
            var shops = MonoSingleton<ShopDataManager>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            // Waits for the four mystery goods the server lists.
            Assert.True(Game.RunUntil(() => shops.MysteryShopData.Count == 4, 60f));
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/ShopBtn", () => Game.Window("JL_Shop") != null));
            // The toggle is turned off without notifying, so the click below turns it on again and
            // runs its handler even if it was already on.
            Device.Find("JL_Shop/Layer/MysteryBtn").GetComponent<UIToggle>().Set(false, false);
            Assert.True(Lord.Click("JL_Shop/Layer/MysteryBtn", () => Shown("JL_Shop/Layer", "MysteryState")));

            // the next four goods each time: the first refresh free, the second 10 diamonds (price 227),
            // VIP 0's last (SSDLimit 2)
            int diamonds = lord.Diamond;
            // The free refresh must bring good 305 to the front, and afterwards the button reads
            // the next refresh's price, x10.
            Assert.True(Lord.Click("JL_Shop/Layer/MysteryState/RefreshBtn", () => shops.MysteryShopData[0].Id == 305, 60f));
            Assert.Equal("[F1EB47]x10[-]", Text("JL_Shop/Layer/MysteryState/RefreshBtn/Label"));
            Game.Frames(60);
            Assert.True(Lord.Click("JL_Shop/Layer/MysteryState/RefreshBtn", () => shops.MysteryShopData[0].Id == 301, 60f));
            // Only the second refresh costs, so diamonds drop by exactly 10 from the count before
            // the first.
            Assert.True(Game.RunUntil(() => lord.Diamond == diamonds - 10));

            // the Supply Crate of 301 (2000 gold) bought in both shops
            int gold = lord.Gold;
            // Buying the first mystery good brings its remaining count to 0.
            Assert.True(Lord.Click(good, () => shops.MysteryShopData[0].RemainNum == 0, 60f));
            Device.Find("JL_Shop/Layer/MaterialBtn").GetComponent<UIToggle>().Set(false, false);
            Assert.True(Lord.Click("JL_Shop/Layer/MaterialBtn", () => Shown("JL_Shop/Layer", "MaterialState")));
            Assert.True(Lord.Click(good, () => shops.MaterialShopData[0].RemainNum == 0, 60f));
            // Two buys at 2000 gold each make 4000 gold in all.
            Assert.True(Game.RunUntil(() => lord.Gold == gold - 4000));
        }

        [Fact]
        public void The_VIP_privileges_show_each_levels_gift_and_a_VIP_0_role_buys_only_VIP_0s()
        {
            Lord.LogIn();
            const string grid = "JL_VIPTeQuan/BG/ScrollView/Grid/";
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            Assert.True(Lord.Click("MainPanel/TopFunctionModel/VipBtn", () => Game.Window("JL_VIPPanal") != null));
            Assert.True(Lord.Click("JL_VIPPanal/BG/TeQuanButton", () => Game.Window("JL_VIPTeQuan") != null));
            // Grid row 1 is V1's page, with its privileges text and the labels under it.
            Assert.StartsWith("V1: 2 training grounds", Text(grid + "1/ScrollView/Content"));
            Assert.Equal("2000", Text(grid + "1/Bottom1/Num"));
            Assert.Equal("Now 60", Text(grid + "1/teJiaNum"));
            Device.Click("JL_VIPTeQuan/BG/RightButton");

            // V1's gift: refused; V0's: 20 diamonds for 1000 gold
            int diamonds = lord.Diamond, gold = lord.Gold;
            // The role is VIP 0. After 60 frames, the V1 buy has added nothing to
            // Lord.State.VipGifts.
            Device.Click(grid + "1/BuyButton");
            Game.Frames(60);
            Assert.Empty(Lord.State.VipGifts);
            // The wait ends when the V0 button reads Bought. VipGifts and the currencies are
            // checked only after that.
            Assert.True(Lord.Click(grid + "0/BuyButton", () => Text(grid + "0/BuyButton/Label") == "Bought", 60f));
            Assert.Equal(new[] { 0 }, Lord.State.VipGifts);
            Assert.True(Game.RunUntil(() => lord.Diamond == diamonds - 20 && lord.Gold == gold + 1000));
        }
    }
}
