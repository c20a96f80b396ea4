/*
 * Zero, the default, is the skip flag, while 1 and 2 force attackable or not attackable.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum BeAttackedInfo
    {
        ENM_SKIP_BE_ATTACKED_FLAG = 0,
        ENM_FORCE_CAN_BE_ATTACKED_FLAG = 1,
        ENM_FORCE_CAN_NOT_BE_ATTACKED_FLAG = 2,
    }
}
