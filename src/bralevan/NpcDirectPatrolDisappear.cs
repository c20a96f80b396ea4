/*
 * NPC behaviour at the end of a direct patrol, where the default 0 disappears.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum NpcDirectPatrolDisappear
    {
        MACRO_NPC_DIRECT_PATROL_FINAL_DISAPPEAR = 0,
        MACRO_NPC_DIRECT_PATROL_FINAL_NOT_DISAPPEAR = 1,
        MACRO_NPC_DIRECT_PATROL_FINAL_CHANGE_MAP = 2,
    }
}
