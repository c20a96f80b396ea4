/*
 * Hero move error codes 1 to 4: distance, state, invalid point and not in map.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum ErrHeroMove
    {
        ERR_HERO_MOVE_DIST_TOO_FAR = 1,
        ERR_HERO_MOVE_STATE_NOT_ALLOW = 2,
        ERR_HERO_MOVE_INVALID_POINT = 3,
        ERR_HERO_MOVE_NOT_IN_MAP = 4,
    };
}
