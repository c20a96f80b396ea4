/*
 * Attack filter on RYWG status, with colours at 1 to 4, 0 for all players and 255 to skip the
 * check.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum AttackRYWGStatusInfo
    {
        ENM_ATTACK_ALL_RYWG_PLAYER = 0,
        ENM_ATTACK_GREEN_RYWG_PLAYER = 1,
        ENM_ATTACK_WHITE_RYWG_PLAYER = 2,
        ENM_ATTACK_YELLOW_RYWG_PLAYER = 3,
        ENM_ATTACK_RED_RYWG_PLAYER = 4,
        ENM_SKIP_CHECK_ATTACK_RYWG = 255,
    }
}
