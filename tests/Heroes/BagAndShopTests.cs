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
    }
}
