using System.Collections.Generic;
using System.Linq;
using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// The bag (BagDataManager) and the shops (ShopDataManager) as the server's replies fill them,
    /// and the cost checks that ask the bag what the role holds.
    /// </summary>
    public class BagAndShopTests
    {
        [Fact]
        public void CostsAreCheckedAgainstTheCurrencyTheyAreIn()
        {
            Lord.Start();
            var held = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            int gold = held.Gold, diamond = held.Diamond;
            held.Gold = 1500;
            held.Diamond = 40;
            Assert.True(Utils.CheckCostCondition(CurrencyType.Gold, 1500));
            Assert.False(Utils.CheckCostCondition(CurrencyType.Gold, 1501));
            // A price is the currency item's id and a count: 60 diamonds are more than the 40 held.
            Assert.False(Utils.CheckCostCondition(new CurrencyEntity(700006, 60)));
            Assert.True(Utils.CheckCostCondition(new CurrencyEntity(700005, 60)));
            held.Gold = gold;
            held.Diamond = diamond;
        }

        [Fact]
        public void A_diamond_shop_goods_remaining_count_is_its_limit_less_the_bought()
        {
            Lord.LogIn();
            var shops = MonoSingleton<ShopDataManager>.instance;
            var lord = MonoSingleton<CPlayerDataManger>.instance.AttributeData;
            System.Func<ShopItemEntity> crate = () => shops.DiamondShopData.Single(g => g.Id == 1);
            Assert.True(Game.RunUntil(() => shops.DiamondShopData.Any(g => g.Id == 1), 60f));
            // a Supply Crate for 50 diamonds, five a role
            Assert.Equal(5 - Lord.State.DiamondShopBought.GetValueOrDefault(1), crate().RemainNum);
            int left = crate().RemainNum;
            int diamonds = lord.Diamond;

            shops.ROOTSHOP_CS_REQUEST_BUYGOODS(1, 2);
            Assert.True(Game.RunUntil(() => crate().RemainNum == left - 2, 60f));
            Assert.True(Game.RunUntil(() => lord.Diamond == diamonds - 100));
        }

        /// <summary>
        /// A buy's answer for a mystery shop good no longer listed (the buy tapped as a refresh of
        /// the shop went out, its new list come first) leaves the new list as it came.
        /// </summary>
        [Fact]
        public void A_buys_answer_for_a_good_gone_from_the_list_leaves_the_list_as_it_is()
        {
            Lord.LogIn();
            var shops = MonoSingleton<ShopDataManager>.instance;
            Assert.True(Game.RunUntil(() => shops.MysteryShopData.Count == 4, 60f));
            // four of the shop's eight goods (301 to 308) listed
            int gone = Enumerable.Range(301, 8).First(id => shops.MysteryShopData.All(g => g.Id != id));
            var left = shops.MysteryShopData.Select(g => g.RemainNum).ToList();

            Server.Sends(MessageType.ROOT_SHOP, MessageID.ROOTSHOP_SC_REQUEST_BUY_ITEM,
                new RequestBuyItemFromShopReturn { shop_type = ShopType.MYSTERY_SHOP, shop_item_id = gone, shop_item_num = 1 });
            Assert.Equal(left, shops.MysteryShopData.Select(g => g.RemainNum));
        }
    }
}
