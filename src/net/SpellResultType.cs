/*
 * Spell result kinds numbered 0 to 12. ESRT_MAX equals 13, one more than the last result.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum SpellResultType
    {
        ESRT_NONE = 0,
        ESRT_HIT = 1,
        ESRT_BLOW = 2,
        ESRT_CRIT = 3,
        ESRT_DODGE = 4,
        ESRT_IMMUNE = 5,
        ESRT_IMBIBE = 6,
        ESRT_IGNORE = 7,
        ESRT_REFLECT = 8,
        ESRT_MISS = 9,
        ESRT_PARRY = 10,
        ESRT_FOCUS_HEART = 11,
        ESRT_ELEMENT_WUXING_CRIT = 12,
        ESRT_MAX = 13,
    }
}
