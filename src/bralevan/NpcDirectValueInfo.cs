/*
 * Patrol direction: 0 goes ahead and 1 goes back.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum NpcDirectValueInfo
    {
        GO_AHEAD = 0,
        GO_BACK = 1,
    }
}
