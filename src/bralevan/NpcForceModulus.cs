/*
 * NPC force tiers 0 to 2, with 3 named ALL.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum NpcForceModulus
    {
        MACRO_NPC_FORCE_COMMON = 0,
        MACRO_NPC_FORCE_MIDDLE = 1,
        MACRO_NPC_FORCE_HIGH = 2,
        MACRO_NPC_FORCE_ALL = 3,
    }
}
