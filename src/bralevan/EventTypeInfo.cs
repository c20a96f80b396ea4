/*
 * PWorld event kinds numbered 1 to 10. They cover creation, monster and player deaths, delays, NPC
 * dialogue, kill counts, patrol disappearance, boss AI and SROCE. Zero is unnamed.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EventTypeInfo
    {
        MACRO_EVENT_PWORLD_CREATE = 1,
        MACRO_EVENT_MONSTER_DIE = 2,
        MACRO_EVENT_TIME_DELAY = 3,
        MACRO_EVENT_NPC_CONVERSATION = 4,
        MACRO_EVENT_TOTAL_KILL_COUNT = 5,
        MACRO_EVENT_PERSONAL_MAX_KILL_COUNT = 6,
        MACRO_EVENT_MONSTER_DIRECT_PATROL_DISAPPEAR = 7,
        MACRO_EVENT_BOSS_AI = 8,
        MACRO_EVENT_PLAYER_DIE = 9,
        MACRO_EVENT_SROCE = 10,
    }
}
