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
    }
}
