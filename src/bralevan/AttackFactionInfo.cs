/*
 * Faction attack filter: 0 for all players, 1 for others, 255 to skip.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum AttackFactionInfo
    {
        ENM_ATTACK_ALL_FACTION_PLAYER = 0,
        ENM_ATTACK_OTHER_FACTION_PLAYER = 1,
        ENM_SKIP_CHECK_ATTACK_FACTION = 255,
    }
}
