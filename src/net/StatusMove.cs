/*
 * Move states 1 to 3 (stop, walk, run), with zero unnamed.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum StatusMove
    {
        STATUS_MOVE_STOP = 1,
        STATUS_MOVE_WALK = 2,
        STATUS_MOVE_RUN = 3,
    }
}
