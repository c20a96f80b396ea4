/*
 * SGZ attack filter where 1 is defenders, 2 is attackers, 3 is NO_SGZ players and 255 skips.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum AttackSgzInfo
    {
        ENM_ATTACK_ALL_SGZ_PLAYER = 0,
        ENM_ATTACK_SGZ_DEFEND_PLAYER = 1,
        ENM_ATTACK_SGZ_ATTECK_PLAYER = 2,
        ENM_ATTACK_NO_SGZ_PLAYER = 3,
        ENM_SKIP_CHECK_ATTACK_SGZ = 255,
    }
}
