/*
 * Spell effect kinds, melee or magic, each on HP or MP.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum SpellEffectType
    {
        ESIT_MELEEHP = 1,
        ESIT_MELEEMP = 2,
        ESIT_MAGICHP = 3,
        ESIT_MAGICMP = 4,
    }
}
