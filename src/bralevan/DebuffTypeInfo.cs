/*
 * Debuff categories numbered 0 to 6, with 0 for ATTR_DEDUCE and 6 as the catch-all other kind.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum DebuffTypeInfo
    {
        MACRO_DEBUFF_ATTR_DEDUCE = 0,
        MACRO_DEBUFF_DOT = 1,
        MACRO_DEBUFF_FASTING = 2,
        MACRO_DEBUFF_MOVE_CONTROL = 3,
        MACRO_DEBUFF_ATTACK_CONTROL = 4,
        MACRO_DEBUFF_CALLUP = 5,
        MACRO_DEBUFF_OTHER = 6,
    }
}
