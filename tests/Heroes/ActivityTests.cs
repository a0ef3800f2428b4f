using System;
using System.Linq;
using HeroEraProto;
using Xunit;

namespace Tests.Heroes
{
    /// <summary>
    /// Rewards by the day: the monthly sign-in (JL_SignInDataManage) and the seven-day login
    /// (ActivityDataManage), their days' states as the server's replies set them.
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

        [Fact]
        public void SignInDaysBeforeTodayAreMadeUpTodayIsSignedLaterAreLocked()
        {
            FifthOfMarch();
            var signIn = MonoSingleton<JL_SignInDataManage>.instance;
            var info = new EveryDaySignInfoReturn { total_sign_day = 1 };
            info.if_sign.AddRange(new[] { 1, 0, 0, 0, 0 });
            Server.Sends(30, 1, info);
            Assert.Equal(DignInChange.SignIn, signIn.SignInDataList[0].DignChange);
            Assert.Equal(DignInChange.Recover_SignIn, signIn.SignInDataList[1].DignChange);
            Assert.Equal(DignInChange.CanSignIn, signIn.SignInDataList[4].DignChange);

            Server.Sends(30, 2, new EveryDayTodaySignReturn { retcode = 0, sign_state = 1 });
            Assert.Equal(DignInChange.SignIn, signIn.SignInDataList[4].DignChange);
            Assert.Equal(2, signIn.EveryDaySign.SignDay);
        }
    }
}
