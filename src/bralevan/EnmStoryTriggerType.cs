/*
 * Story trigger events 1 to 6 cover task and map steps, and 0 is named invalid.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmStoryTriggerType
    {
        TriggerInvalid = 0,
        TriggerAcceptTask = 1,
        TriggerFinTask = 2,
        TriggerCommitTask = 3,
        TriggerFirstEnterMap = 4,
        TriggerEnterMap = 5,
        TriggerOffMap = 6,
    }
}
