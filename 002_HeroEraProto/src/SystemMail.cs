using System;

/// <summary>
/// A server mail as the mail list holds it: the message, the delete mark set in the window, and
/// the time left before the mail runs out.
/// </summary>
public class SystemMail
{
    /// <summary>Days a mail is kept: mail with attachments longer, so they can still be fetched.</summary>
    public const int KeepDays = 7;
    public const int KeepDaysWithAttach = 30;

    public HeroEraProto.MailSystem mail;

    public bool delMark;

    public TimeInfo timeInfo = new TimeInfo();

    public class TimeInfo
    {
        private double endTime;

        /// <summary>Seconds left before the mail runs out (0 or less once it has).</summary>
        public int CurrentDownTime
        {
            get { return (int)(endTime - MonoSingleton<CGameTimer>.instance.ServerUtcTime); }
        }

        public void InitMailBaseInfo(bool hasAttach, int createTime)
        {
            endTime = createTime + (hasAttach ? KeepDaysWithAttach : KeepDays) * C_GameTimer.OneDaySeconds;
        }
    }
}
