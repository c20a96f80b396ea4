/*
 * Skill targeting modes numbered 1 to 5, from no target to friendly low-blood targeting; zero is
 * unnamed.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmSkillTargetType
    {
        eSkillTargetType_NoTarget = 1,
        eSkillTargetType_PlayerTargeting = 2,
        eSkillTargetType_PositionTargeting = 3,
        eSkillTargetType_FriendlyTargeting = 4,
        eSkillTargetType_FriendlyLowBloodTargeting = 5,
    }
}
