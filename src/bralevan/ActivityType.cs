/*
 * Five activity categories numbered 1 to 5; zero has no name.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum ActivityType
    {
        ACTIVITY_TYPE_DAILY = 1,
        ACTIVITY_TYPE_COUNTRY = 2,
        ACTIVITY_TYPE_FAMILY = 3,
        ACTIVITY_TYPE_DUNGEON = 4,
        ACTIVITY_TYPE_PVP = 5,
    }
}
