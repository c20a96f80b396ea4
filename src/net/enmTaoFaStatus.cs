/*
 * TaoFa status steps 1 to 4, from can-accept to committed.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum enmTaoFaStatus
    {
        TAOFA_STATUS_CAN_ACCEPT = 1,
        TAOFA_STATUS_ACCEPTED = 2,
        TAOFA_STATUS_WAIT_COMMIT = 3,
        TAOFA_STATUS_COMMITED = 4,
    }
}
