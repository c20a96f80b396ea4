/*
 * Back-blood kinds numbered 0 to 3, so the default zero value is the NOON member.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum BackBloodType
    {
        MACRO_NOON_BACK_BLOOD_TYPE = 0,
        MACRO_KEEPING_BACK_BLOOD_TYPE = 1,
        MACRO_PLAYER_TRIGGER_BACK_BLOOD_TYPE = 2,
        MACRO_GO_BACK_BACK_BLOOD_TYPE = 3,
    };
}
