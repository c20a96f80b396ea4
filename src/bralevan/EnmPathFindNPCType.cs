/*
 * Path-finding NPC kinds numbered 1 to 4, with zero unnamed.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmPathFindNPCType
    {
        EPFNT_BUSINESS = 1,
        EPFNT_FUNCTION = 2,
        EPFNT_TASK = 3,
        EPFNT_DOING = 4,
    }
}
