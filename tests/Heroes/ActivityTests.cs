using System;
using System.Linq;
using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// Rewards by the day: the seven-day login (ActivityDataManage), its days' states as the
    /// server's replies set them.
    /// </summary>
    public class ActivityTests : IDisposable
    {
        readonly double clock;

        public ActivityTests()
        {
            Lord.Start();
            clock = MonoSingleton<CGameTimer>.instance.ServerUtcTime;
        }

        /// <summary>The server's clock put back for the tests after these.</summary>
        public void Dispose()
        {
            MonoSingleton<CGameTimer>.instance.SyncServerTime(clock);
        }

        /// <summary>The server's clock at noon of 5 March 2026 (UTC).</summary>
        static void FifthOfMarch()
        {
            MonoSingleton<CGameTimer>.instance.SyncServerTime((new DateTime(2026, 3, 5, 12, 0, 0, DateTimeKind.Utc) - CGameTimer.ORIGINTIME).TotalSeconds);
        }

        [Fact]
        public void ClaimTheSevenDayLoginReward()
        {
            FifthOfMarch();
            var activities = MonoSingleton<ActivityDataManage>.instance;
            Server.Sends(30, 5, new SevenDayPresntInfoReturn { if_fetch = false, total_fetch_day = 2 });
            var days = activities.ActivityDataDic[ActiveType.Active_3];
            // Today's (day 3) first, then the locked days, then the claimed ones.
            Assert.Equal(new[] { 3, 4, 5, 6, 7, 1, 2 }, days.Select(d => d.ID).ToArray());
            Assert.Equal(new[] { 1, 2, 2, 2, 2, 0, 0 }, days.Select(d => d.SevenActive).ToArray());
            Assert.True(days.Single(d => d.ID == 1).IsGet);

            Server.Sends(30, 6, new SevenDayFetchReturn { retcode = 0, total_fetch_day = 3 });
            Assert.Equal(0, days.Single(d => d.ID == 3).SevenActive);
            Assert.DoesNotContain(days, d => d.SevenActive == 1);
        }
    }
}
