using Xunit;
using Device = Start.Device;

namespace Tests.Union
{
    /// <summary>
    /// The hotel, from its building on the main map (its click as the map's tap hands it on): the
    /// general visiting it (told on entering the game) has a room, and sent away (as its room's
    /// leave button and its question's confirm send it) it is paid for, counted and its room left
    /// empty.
    /// </summary>
    public class HotelTests
    {
        static HeroDataManager Heroes
        {
            get { return MonoSingleton<HeroDataManager>.instance; }
        }

        [Fact]
        public void A_visiting_general_has_a_room_and_is_sent_away()
        {
            Player.LogIn();
            Device.Click("JL_MainScene/Map/Build_4");
            Assert.True(Game.RunUntil(() => Game.Window("HotelPanel") != null));

            HeroHotelData room = Heroes.HeroHotelDataList.Find(r => r.GeneralID == 100001);
            Assert.NotNull(room);
            int driven = Heroes.HotelLeaveNum, diamonds = MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond;
            Assert.Same(room, Heroes.HeroHotelDataList[0]);
            Assert.True(Device.Click("HotelPanel/RoomContainer/ScrollView/WrapUnion/Room/LeaveBtn"));
            Assert.True(Game.RunUntil(() => Game.Window("PopupsPanel") != null));
            Assert.True(Device.Click("PopupsPanel/RightBtn"));
            Assert.True(Game.RunUntil(() => Heroes.HotelLeaveNum == driven + 1, 30f));
            Assert.Equal(diamonds - MonoSingleton<ShopUIManage>.instance.GetBuyPrice(190, driven), MonoSingleton<CPlayerDataManger>.instance.AttributeData.Diamond);
            // its room is left empty
            Assert.True(Game.RunUntil(() => Device.Find("HotelPanel/RoomContainer/ScrollView/WrapUnion/Room/empty") != null));
            Assert.Null(Device.Find("HotelPanel/RoomContainer/ScrollView/WrapUnion/Room/Visitor"));
            UIManager.Instance().CloseAll();
        }
    }
}
