/*
 * PWorld give-back kinds 1 to 4: TD_RES, experience, level experience and achievements.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum PWorldGiveBackTypeInfo
    {
        MACRO_GIVE_BACK_TYPE_TD_RES = 1,
        MACRO_GIVE_BACK_TYPE_EXP = 2,
        MACRO_GIVE_BACK_TYPE_LEVEL_EXP = 3,
        MACRO_GIVE_BACK_TYPE_ACHIEVE = 4,
    }
}
