/*
 * Checks the game timer's server clock. Schedulers set by a number of seconds or by a date fire
 * once the synced server time passes them, and a synced Unix second count shows as a local date.
 * The timer is one singleton shared by every test, so each test syncs it back to the real UTC time
 * when it ends.
 */
using System;
using Xunit;

namespace Tests.Core
{
    public class CGameTimerTests
    {
        [Fact]
        public void SchedulersEndWhenTheServerClockReachesThem()
        {
            var timer = MonoSingleton<CGameTimer>.instance;
            // This is seconds since CGameTimer.ORIGINTIME, the scale SyncServerTime takes, so utc
            // + 30 below means thirty seconds later.
            double utc = (DateTime.UtcNow - CGameTimer.ORIGINTIME).TotalSeconds;
            timer.SyncServerTime(utc);
            var ended = "";
            int inTen = timer.AddTimeScheduler(10.0, () => ended += "10 ");
            int inHour = timer.AddTimeScheduler(3600.0, () => ended += "3600 ");
            int removed = timer.AddTimeScheduler(5.0, () => ended += "removed ");
            // A date 20 seconds after the server date lies inside the 30-second jump below, so it
            // ends together with the 10-second scheduler.
            int atDate = timer.AddTimeScheduler(timer.ServerCurDate.AddSeconds(20), () => ended += "date ");
            // It is removed before any update, so "removed " never appears in ended.
            timer.RemoveTimeScheduler(removed);

            timer.UpdateData();
            Assert.Equal("", ended);
            // GetTimeScheduler gives the seconds left, not the end time. That is just under 10
            // here, because a moment passes between adding and updating.
            Assert.InRange(timer.GetTimeScheduler(inTen), 9.0, 10.5);

            // After the jump, the 10 s and 20 s schedulers end on the next update. The hour
            // scheduler has 3600 − 30 = 3570 s left.
            timer.SyncServerTime(utc + 30);
            timer.UpdateData();
            Assert.Equal("10 date ", ended);
            // An ended scheduler reads 0 rather than a negative count.
            Assert.Equal(0, timer.GetTimeScheduler(inTen));
            Assert.Equal(0, timer.GetTimeScheduler(atDate));
            Assert.InRange(timer.GetTimeScheduler(inHour), 3569.0, 3571.0);

            // A second update runs nothing, so each callback fires once only.
            timer.UpdateData();
            Assert.Equal("10 date ", ended);
            // This puts back the hour scheduler and the clock, so later tests on the singleton
            // start clean.
            timer.RemoveTimeScheduler(inHour);
            timer.SyncServerTime((DateTime.UtcNow - CGameTimer.ORIGINTIME).TotalSeconds);
        }

        [Fact]
        public void ServerTimeIsTheServersUnixTimeOnTheLocalClockScale()
        {
            var timer = MonoSingleton<CGameTimer>.instance;
            // 86400 is one day past the origin, which the assertion below puts on 1970-01-02 UTC
            // shown in local time.
            timer.SyncServerTime(86400);

            Assert.Equal(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc).ToLocalTime().Date, timer.ServerCurDate.Date);
            // gameCurDayZeroTime is the second count of local midnight on the server's current
            // day.
            Assert.Equal(timer.DateTimeToSeconds(timer.ServerCurDate.Date), timer.gameCurDayZeroTime);
            // ServerCurTime keeps running after the sync, so up to five seconds of difference is
            // allowed.
            Assert.InRange(timer.ServerCurTime - timer.DateTimeToSeconds(timer.ConvertUtcToLocalTime(86400)), 0.0, 5.0);
            timer.SyncServerTime((DateTime.UtcNow - CGameTimer.ORIGINTIME).TotalSeconds);
        }
    }
}
