/*
 * Two NPC spell buff slots numbered 1 and 2, with zero unnamed.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum BuffTypeInfo
    {
        MACRO_NPC_SPELL_BUFF_1 = 1,
        MACRO_NPC_SPELL_BUFF_2 = 2,
    }
}
