/*
 * Team attack filter using the same 0, 1 and 255 values as the battle filter.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum AttackTeamInfo
    {
        ENM_ATTACK_ALL_TEAM_PLAYER = 0,
        ENM_ATTACK_OTHER_TEAM_PLAYER = 1,
        ENM_SKIP_CHECK_ATTACK_TEAM = 255,
    }
}
