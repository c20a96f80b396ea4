/*
 * World attack filter where 0 to 2 select all, other or local world players and 255 skips.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum AttackWorldInfo
    {
        ENM_ATTACK_ALL_WORLD_PLAYER = 0,
        ENM_ATTACK_OTHER_WORLD_PLAYER = 1,
        ENM_ATTACK_LOCAL_WORLD_PLAYER = 2,
        ENM_SKIP_CHECK_ATTACK_WORLD = 255,
    }
}
