/*
 * Zero-based description index for XSGIFT activities, running 0 to 5 across active, recharge and
 * consume kinds.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum EnmXsgiftActDescIdx
    {
        ENM_XSGIFT_ACT_ACTIVE = 0,
        ENM_XSGIFT_ACT_RECHARGE = 1,
        ENM_XSGIFT_ACT_CONSUME = 2,
        ENM_XSGIFT_ACT_NEW_RECHARGE = 3,
        ENM_XSGIFT_ACT_NORMAL_RECHARGE = 4,
        ENM_XSGIFT_ACT_NORMAL_CONSUME = 5,
    };
}
