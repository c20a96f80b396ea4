/*
 * Two display modes, 1 and 2, with no member named for zero.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum DisplayTypeInfo
    {
        MACRO_DISP_GU_DING = 1,
        MACRO_DISP_DONG_TAI = 2,
    }
}
