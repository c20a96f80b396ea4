/*
 * Country condition for a story trigger, where the zero default means no limit.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmStoryTriggerCountry
    {
        NoLimit = 0,
        SelfCountry = 1,
        OtherCountry = 2,
    }
}
