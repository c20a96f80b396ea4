/*
 * Big-map entry kinds 0 to 4, running from monster to text-only markers.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmBigMapNPCType
    {
        EBIGMAP_MONSTER = 0,
        EBIGMAP_NPC = 1,
        EBIGMAP_POINT = 2,
        ONLY_ICON = 3,
        ONLY_TEXT = 4,
    }
}
