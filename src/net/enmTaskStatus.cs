/*
 * Task statuses where 1 to 4 mirror the TaoFa steps, then 5 is cannot accept and 6 is failed.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum enmTaskStatus
    {
        TASK_STATUS_CAN_ACCEPT = 1,
        TASK_STATUS_ACCEPTED = 2,
        TASK_STATUS_WAIT_COMMIT = 3,
        TASK_STATUS_COMMIT = 4,
        TASK_STATUS_CANNOT_ACCEPT = 5,
        TASK_STATUS_FAILED = 6,
    }
}
