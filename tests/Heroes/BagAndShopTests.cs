using System;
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
        static void Currencies(int gold, int diamond)
        {
            var data = new UpdateLeagueData();
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_Gold, value = gold });
            data.update_info.Add(new UpdateLeagueInfo { type_id = LeagueInfoType.league_basic_info_type_Diamond, value = diamond });
            Heroes.Sends(3, 3, data);
        }

        static bool Affords(object cost)
        {
            var check = cost is CurrencyEntity
                ? typeof(Utils).GetMethod("CheckCostCondition", new[] { typeof(CurrencyEntity), typeof(bool) })
                : typeof(Utils).GetMethod("CheckCostCondition", new[] { typeof(CurrencyType), typeof(long), typeof(bool) });
            object[] args = cost is CurrencyEntity ? new[] { cost, false } : new object[] { ((Tuple<CurrencyType, long>)cost).Item1, ((Tuple<CurrencyType, long>)cost).Item2, false };
            return (bool)check.Invoke(null, args);
        }

        [Fact]
        public void UseAnItemFromTheBag()
        {
            if (!Heroes.Ready) return;
            dynamic bag = Heroes.Manager("BagDataManager");
            var items = new Send_CommonItem_ToCC();
            items.common_item_arr.Add(new CommonItemPropp { iterm_uid = 501, item_id = 510001, num = 5 });
            Heroes.Sends(36, 1, items);
            Assert.Equal(5, (int)bag.GetPropNum(510001));

            bag.SendToServerUseGoods(501L, 2);
            Heroes.Sends(36, 10, new Send_ItemChangeNum_ToCC { item_uid = 501, item_id = 510001, num = 3 });
            Assert.Equal(3, (int)bag.GetItemByOnlyID(501L).ItemNowNum);
            Heroes.Sends(36, 9, new Send_DeleteItem_ToCC { item_uid = 501, item_id = 510001 });
            Assert.Equal(0, (int)bag.GetPropNum(510001));
            Assert.DoesNotContain((IEnumerable<object>)bag.GetBagGoods(BagGoodsType.JL_Goods), i => (long)((dynamic)i).uID == 501);
        }

        [Fact]
        public void CostsAreCheckedAgainstTheCurrencyTheyAreIn()
        {
            if (!Heroes.Ready) return;
            Heroes.Manager("BagDataManager");
            Currencies(1500, 40);
            Assert.True(Affords(Tuple.Create(CurrencyType.Gold, 1500L)));
            Assert.False(Affords(Tuple.Create(CurrencyType.Gold, 1501L)));
            // A price is the currency item's id and a count: 60 diamonds are more than the 40 held.
            Assert.False(Affords(new CurrencyEntity(700006, 60)));
            Assert.True(Affords(new CurrencyEntity(700005, 60)));
        }

        [Fact]
        public void BuyInTheMysteryShopOnceAGood()
        {
            if (!Heroes.Ready) return;
            dynamic shops = Heroes.Manager("ShopDataManager");
            var list = new MysteryShopItemList { fresh_num = 0, fresh_time = 0 };
            list.item_unit.Add(new ShopUnit { shopid = 301, already_buynum = 0 });
            list.item_unit.Add(new ShopUnit { shopid = 302, already_buynum = 1 });
            Heroes.Sends(26, 9, list);
            List<ShopItemEntity> goods = shops.MysteryShopData;
            Assert.Equal(new[] { 1, 0 }, goods.Select(g => g.RemainNum).ToArray());
            Assert.Equal(2000, goods[0].Price);
            Assert.Equal(CurrencyType.Gold, goods[0].CurrencyEntity.CurrencyType);

            shops.ROOTSHOP_CS_REQUEST_BUY_ITEM(ShopType.MYSTERY_SHOP, 301, 1);
            Heroes.Sends(26, 14, new RequestBuyItemFromShopReturn { recode = 0, shop_type = ShopType.MYSTERY_SHOP, shop_item_id = 301, shop_item_num = 1 });
            Assert.Equal(0, ((List<ShopItemEntity>)shops.MysteryShopData)[0].RemainNum);
        }
    }
}
