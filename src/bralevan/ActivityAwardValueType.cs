/*
 * Names activity award value kinds from 1 to 6, so the enum's default value of zero matches no
 * member.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum ActivityAwardValueType
    {
        ACTIVITY_AWARD_EXP = 1,
        ACTIVITY_AWARD_EXPOIT = 2,
        ACTIVITY_AWARD_GOLD = 3,
        ACTIVITY_AWARD_BIND_GOLD = 4,
        ACTIVITY_AWARD_SILVER = 5,
        ACTIVITY_AWARD_BIND_SILVER = 6,
    };
}
