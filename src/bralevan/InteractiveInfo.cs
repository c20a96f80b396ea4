/*
 * Interaction override: 0 skips it, 1 forces interaction and 2 makes it conditional.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum InteractiveInfo
    {
        ENM_SKIP_INTERACTIVE_FLAG = 0,
        ENM_FORCE_CAN_INTERACTIVE_FLAG = 1,
        ENM_CONDITION_INTERACTIVE_FLAG = 2,
    }
}
