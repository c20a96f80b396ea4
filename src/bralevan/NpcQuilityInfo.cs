/*
 * NPC colour quality values 0 to 9. The five colours come first, then YUNYING, family, faction and
 * two separate-box kinds, so the zero default is white.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum NpcQuilityInfo
    {
        MACRO_NPC_COLOR_WHITE = 0,
        MACRO_NPC_COLOR_BLUE = 1,
        MACRO_NPC_COLOR_YELLOW = 2,
        MACRO_NPC_COLOR_GREEN = 3,
        MACRO_NPC_COLOR_PURPLE = 4,
        MACRO_NPC_COLOR_YUNYING = 5,
        MACRO_NPC_COLOR_FAMILY = 6,
        MACRO_NPC_COLOR_FACTION = 7,
        MACRO_NPC_COLOR_SEPERATE_BOX = 8,
        MACRO_NPC_COLOR_SEPERATE_BOX_FOR_FAMILY = 9,
    }
}
