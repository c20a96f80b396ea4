/*
 * NPC message kinds: 0 is plain text, 1 is call-up and 2 is crazy mode.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum NpcMsgTypeInfo
    {
        MACRO_TXT_MSG = 0,
        MACRO_CALLUP_OTHER_NPC = 1,
        MACRO_ENTER_CRAZY_MODE = 2,
    }
}
