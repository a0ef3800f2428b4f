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
        public void UseAnItemFromTheBag()
        {
            Lord.Start();
            var bag = MonoSingleton<BagDataManager>.instance;
            var items = new Send_CommonItem_ToCC();
            items.common_item_arr.Add(new CommonItemPropp { iterm_uid = 501, item_id = 510001, num = 5 });
            Server.Sends(36, 1, items);
            Assert.Equal(5, bag.GetItemByOnlyID(501).ItemNowNum);

            bag.SendToServerUseGoods(501, 2);
            Server.Sends(36, 10, new Send_ItemChangeNum_ToCC { item_uid = 501, item_id = 510001, num = 3 });
            Assert.Equal(3, bag.GetItemByOnlyID(501).ItemNowNum);
            Server.Sends(36, 9, new Send_DeleteItem_ToCC { item_uid = 501, item_id = 510001 });
            Assert.DoesNotContain(bag.GetBagGoods(BagGoodsType.JL_Goods), i => i.uID == 501);
        }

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
