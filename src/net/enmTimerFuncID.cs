/*
 * Timer function ids: 1 is war award and 2 is timeout revive.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum enmTimerFuncID
    {
        TIMER_WAR_AWARD_ID = 1,
        TIMER_TIMEROUT_REVIVE_ID = 2,
    }
}
