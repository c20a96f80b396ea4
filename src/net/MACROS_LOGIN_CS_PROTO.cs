/*
 * Groups the integer result codes carried in the login-flow responses: account login, role list,
 * role login and role logout. Each group is labelled by its response type and numbers its codes
 * from 0, and in every group 0 means success.
 */
namespace net
{
    /// <summary>
    /// Holds only const ints, which C# copies into calling code at compile time, so callers must be
    /// rebuilt after a value changes.
    /// </summary>
    public class MACROS_LOGIN_CS_PROTO
    {

        /*-------------CSAccountLoginRsp--------------*/
        public const int ENM_ACC_LOGIN_RET_SUCC = 0;                                    /* 成功 */

        /// <summary>
        /// Account login has the largest set of outcomes, running from 0 to 9 with no gaps.
        /// </summary>
        public const int ENM_ACC_LOGIN_RET_REPEAT = 1;                                  /* 重复登录 */

        public const int ENM_ACC_LOGIN_RET_NOT_IN_WL = 2;                               /* 不在白名单上 */

        public const int ENM_ACC_LOGIN_RET_IDIP = 3;                                    /* IDIP拉黑 */

        public const int ENM_ACC_LOGIN_RET_SERVER_NOT_OPEN = 4;                         /* 服务器未开启 */

        public const int ENM_ACC_LOGIN_RET_BAN_USR = 5;                                 /* 帐号被封停 */

        public const int ENM_ACC_LOGIN_RET_INSERT_ONLINE_FAIL = 6;                      /* 插在线信息失败 */

        public const int ENM_ACC_LOGIN_RET_WL_NOT_MATCH = 7;                            /* 多个服间白名单不匹配 */

        public const int ENM_ACC_LOGIN_RET_DB_OP_FAIL = 8;                              /* 数据库操作失败 */

        public const int ENM_ACC_LOGIN_RET_PARENT_MONITOR = 9;                          /* 游戏时长限制 */

        /*-------------CSGetRoleListRsp--------------*/
        public const int ENM_GET_ROLE_LIST_RET_SUCC = 0;                                /* 成功 */

        /// <summary>
        /// Values overlap between groups: 1 means a repeated login for account login but an account
        /// not logged in here. A code must therefore be read together with the response it arrived
        /// in.
        /// </summary>
        public const int ENM_GET_ROLE_LIST_RET_ACC_NOT_LOGIN = 1;                       /* 帐号未登录 */

        public const int ENM_GET_ROLE_LIST_RET_TCAP_FAIL = 2;                           /* TCAP获取列表失败 */

        /*-------------CSRoleLoginRsp--------------*/
        public const int ENM_ROLE_LOGIN_RET_SUCC = 0;                                   /* 成功 */

        public const int ENM_ROLE_LOGIN_RET_ACC_NOT_LOGIN = 1;                          /* 账户信息未登录 */

        public const int ENM_ROLE_LOGIN_RET_ZONE_UNMATCH = 2;                           /* ZoneID和服务器不匹配*/

        public const int ENM_ROLE_LOGIN_RET_TCAP_FAIL = 3;                              /* 获取Tcap角色信息失败*/

        public const int ENM_ROLE_LOGIN_RET_BANNED = 4;                                 /* 被封停 */

        /*-------------CSRoleLogoutRsp--------------*/
        public const int ENM_ROLE_LOGOUT_RET_SUCC = 0;                                  /* 成功 */

        /// <summary>
        /// Logout has only two outcomes: success, or the role not being online.
        /// </summary>
        public const int ENM_ROLE_LOGOUT_RET_NOT_ONLINE = 1;                            /* 未登录 */

    };
}
