/*
 * Battle-side attack filter where 255 is the value named for skipping the check.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum AttackBattleInfo
    {
        ENM_ATTACK_ALL_BATTLE_PLAYER = 0,
        ENM_ATTACK_OTHER_BATTLE_PLAYER = 1,
        ENM_SKIP_CHECK_ATTACK_BATTLE = 255,
    }
}
