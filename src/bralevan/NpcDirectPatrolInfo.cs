/*
 * Direct patrol modes, where 0, the default, means no direct patrol.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum NpcDirectPatrolInfo
    {
        NO_DIRECT_PATROL = 0,
        DIRECT_PATROL = 1,
        GO_BACK_DIRECT_PATROL = 2,
        SGZ_DIRECT_PATROL = 3,
        LYSQ_DIRECT_PATROL = 4,
    }
}
