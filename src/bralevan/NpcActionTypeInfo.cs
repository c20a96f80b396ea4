/*
 * NPC action kinds numbered 1 to 7, from choosing the current target to raising a PWorld event.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum NpcActionTypeInfo
    {
        ACTION_CHOOSE_CURR_TARGET = 1,
        ACTION_SPELL_CAST = 2,
        ACTION_CALL_UP = 3,
        ACTION_CRAZY = 4,
        ACTION_BROADCAST_DIALOG = 5,
        ACTION_CHANGE_MODEL = 6,
        ACTION_PWORLD_EVENT = 7,
    }
}
