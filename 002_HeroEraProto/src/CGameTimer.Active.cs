using System;

/// <summary>CGameTimer's state of a timed activity, by the Time table (C_GameTimer.TimeControl).</summary>
public partial class CGameTimer
{
    /// <summary>
    /// The state of the activity (its Time row is its NormalActiveType): starting while open, not
    /// started before its begin, not shown after its end; serverTime is the seconds until the state
    /// changes (0 once ended).
    /// </summary>
    public EActiveState GetActiveState(NormalActiveType type, out double serverTime)
    {
        object[] time = MonoSingleton<C_GameTimer>.instance.TimeControl((int)type);
        double now = MonoSingleton<C_GameTimer>.instance.GetServerRegisterNowTime();
        double begin = Convert.ToDouble(time[1]);
        double end = Convert.ToDouble(time[2]);
        if ((bool)time[0])
        {
            serverTime = Math.Max(0, end - now);
            return EActiveState.ActiveStarting;
        }
        if (now < begin)
        {
            serverTime = begin - now;
            return EActiveState.ActiveNoStart;
        }
        serverTime = 0;
        return EActiveState.ActiveNoShow;
    }
}
