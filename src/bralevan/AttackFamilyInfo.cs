/*
 * Family attack filter with the same 0, 1 and 255 layout as the faction filter.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum AttackFamilyInfo
    {
        ENM_ATTACK_ALL_FAMILY_PLAYER = 0,
        ENM_ATTACK_OTHER_FAMILY_PLAYER = 1,
        ENM_SKIP_CHECK_ATTACK_FAMILY = 255,
    }
}
