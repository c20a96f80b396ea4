/*
 * NPC event triggers numbered 1 to 9. Values 6 and 7 compare the player count against a count, and
 * 8 and 9 are timed in seconds.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum NpcEventTypeInfo
    {
        NPC_EVENT_CURR_HP = 1,
        NPC_EVENT_KILL_PLAYER = 2,
        NPC_EVENT_KILL_MONSTER = 3,
        NPC_EVENT_CALLUP_MONSTER_DIE = 4,
        NPC_EVENT_DEBUFF = 5,
        NPC_EVENT_PLAYER_GREATER_THEN_COUNT = 6,
        NPC_EVENT_PLAYER_LESS_THEN_COUNT = 7,
        NPC_EVENT_LOOP_X_SECOND = 8,
        NPC_EVENT_REACH_X_SECOND = 9,
    }
}
