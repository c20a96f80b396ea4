/*
 * Routing flags for an SS head. They cover normal sends, broadcasts, and transfers by zone, role
 * or to named servers, up to 3v3 team broadcasts.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum SSHeadFlag
    {
        SS_HEAD_FLAG_NORMAL = 0,
        SS_HEAD_FLAG_BROADCAST = 1,
        SS_HEAD_FLAG_TRANS_BY_ZONEID = 2,
        SS_HEAD_FLAG_TRANS_BY_ROLEID = 3,
        SS_HEAD_FLAG_TRANS_BY_ROLEID_DIRECT = 4,
        /// <summary>
        /// Value 5 is skipped, so the flags run from 0 to 4 and then 6 to 19.
        /// </summary>
        SS_HEAD_FLAG_TRANS_TO_RELA = 6,
        SS_HEAD_FLAG_BROADCAST_TO_COUNTRY = 7,
        SS_HEAD_FLAG_TRANS_TO_MAIL = 8,
        SS_HEAD_FLAG_TRANS_TO_PLAT = 9,
        SS_HEAD_FLAG_TRANS_TO_CHATSVR = 10,
        SS_HEAD_FLAG_TRANS_TO_APOLLOPROXY = 11,
        SS_HEAD_FLAG_BROADCAST_TO_WORLDS = 12,
        SS_HEAD_FLAG_TRANS_TO_THIRDPROXY = 13,
        SS_HEAD_FLAG_TRANS_KUAFU_MODE = 14,
        SS_HEAD_FLAG_TRANS_TO_GLOBALSVR = 15,
        SS_HEAD_FLAG_BROADCAST_TO_KUAFU = 16,
        SS_HEAD_FLAG_BROADCAST_TO_ALL_INCLUDE_KUAFU = 17,
        SS_HEAD_FLAG_BROADCAST_TO_BATTLE_3V3_TEAM_MEMBER_ZONE = 18,
        SS_HEAD_FLAG_BROADCAST_TO_BATTLE_3V3_TEAM_MEMBER_DIRECT = 19,
    };
}
