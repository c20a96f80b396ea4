/*
 * NPC target choice rules numbered 1 to 13. Values 3 to 10 form min and max pairs over level, HP
 * and physical and magic defence, with odd values for min and even values for max.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum NpcChooseTypeInfo
    {
        CHOOSE_ATTACK_SHORT_DISTANCE = 1,
        CHOOSE_NPC_ATTACK_LONG_DISTANCE = 2,
        CHOOSE_MIN_LEVEL = 3,
        CHOOSE_MAX_LEVEL = 4,
        CHOOSE_MIN_HP = 5,
        CHOOSE_MAX_HP = 6,
        CHOOSE_MIN_PHYSIC_DEFENSE = 7,
        CHOOSE_MAX_PHYSIC_DEFENSE = 8,
        CHOOSE_MIN_MAGIC_DEFENSE = 9,
        CHOOSE_MAX_MAGIC_DEFENSE = 10,
        CHOOSE_CALL_UP_OTHER_MONSTER = 11,
        CHOOSE_ONE_SELF = 12,
        CHOOSE_CHANGE_CURR_TARGET = 13,
    }
}
