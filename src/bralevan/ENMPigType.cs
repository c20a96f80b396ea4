/*
 * Four pig kinds numbered 1 to 4, with zero unnamed.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum ENMPigType
    {
        ENM_PIG_TYPE_WHITE = 1,
        ENM_PIG_TYPE_BLACK = 2,
        ENM_PIG_TYPE_COLOR = 3,
        ENM_PIG_TYPE_GOLDEN = 4,
    };
}
