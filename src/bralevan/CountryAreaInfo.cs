/*
 * Country area kinds 1 and 2, which leaves the zero default unnamed.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum CountryAreaInfo
    {
        MACRO_EVERY_ZHOU = 1,
        MACRO_ZONG_LI_QU = 2,
    }
}
