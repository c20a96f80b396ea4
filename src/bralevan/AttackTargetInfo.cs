/*
 * Two-state flag for whether an attack has a target: 0 means no and 1 means yes.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum AttackTargetInfo
    {
        ENM_HAVE_NOT_TARGET_FLAG = 0,
        ENM_HAVE_TARGET_FLAG = 1,
    }
}
