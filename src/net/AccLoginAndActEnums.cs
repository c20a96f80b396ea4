using UnityEngine;

namespace net
{
    /// <summary>
    /// 领斗账号登录服务器返回结果
    /// </summary>
    public enum ENMAccLoginResult
    {
        /// <summary> 账号通过团队验证，登录成功 </summary>
        ENM_ACC_LOGIN_RET_SUCC,
        /// <summary> 账号重复登录 </summary>
        ENM_ACC_LOGIN_RET_REPEAT,
        /// <summary> 账号不是白名单用户 </summary>
        ENM_ACC_LOGIN_RET_NOT_IN_WL,
        /// <summary> 账号瞬间登录频率过高 </summary>
        ENM_ACC_LOGIN_RET_IDIP,
        /// <summary> 服务器未开启 </summary>
        ENM_ACC_LOGIN_RET_SERVER_NOT_OPEN,
        /// <summary> 账号在封停中 </summary>
        ENM_ACC_LOGIN_RET_BAN_USR,
        /// <summary> 上登录在线失败 </summary>
        ENM_ACC_LOGIN_RET_INSERT_ONLINE_FAIL,
        /// <summary> 手机号不匹配 </summary>
        ENM_ACC_LOGIN_RET_WL_NOT_MATCH,
        /// <summary> 未知错误 </summary>
        ENM_ACC_LOGIN_RET_DB_OP_FAIL,
        /// <summary> 家长监控系统不允许该游戏 </summary>
        ENM_ACC_LOGIN_RET_PARENT_MONITOR
    };

    /// <summary>
    /// 账号授权类型
    /// </summary>
    public enum ENMAccountAuthType
    {
        /// <summary>
        /// Values are the account type codes as hex; INVALID is 0.
        /// </summary>
        ENM_ACCOUNT_AUTH_TYPE_INVALID = 0,
        ENM_ACCOUNT_AUTH_TYPE_WX = 0x1002,
        ENM_ACCOUNT_AUTH_TYPE_QQ = 0x1003,
        ENM_ACCOUNT_AUTH_TYPE_GUEST = 0x2001,
        ENM_ACCOUNT_AUTH_TYPE_FACEBOOK = 0x8001,
        ENM_ACCOUNT_AUTH_TYPE_LEDOU = 0x8043,
    }

    /// <summary> 领取类型 </summary>
    public enum AutoGetAppendixType
    {
        /// <summary> 不自动领取 </summary>
        AUTO_GET_APPENDIX_TYPE_NO = 0,
        /// <summary> 只自动领取经验 </summary>
        AUTO_GET_APPENDIX_TYPE_EXP = 1,
        /// <summary> 只自动领取金钱 </summary>
        AUTO_GET_APPENDIX_TYPE_MONEY = 2,
        /// <summary> 只自动领取物品 </summary>
        AUTO_GET_APPENDIX_TYPE_ITEM = 3,
        /// <summary> 领取全部 </summary>
        AUTO_GET_APPENDIX_TYPE_ALL = 4
    }

    #region 感恩回馈活动
    /// <summary> 感恩回馈活动类型 </summary>
    public enum CSEnmThanksBackActType
    {
        /// <summary> 回归 </summary>
        CS_THANKS_BACK_ACT_TYPE_RETURN = 1,
        /// <summary> 等级 </summary>
        CS_THANKS_BACK_ACT_TYPE_LEVEL = 2,
        /// <summary> 登录 </summary>
        CS_THANKS_BACK_ACT_TYPE_LOGIN = 3,
        /// <summary> 充值 </summary>
        CS_THANKS_BACK_ACT_TYPE_CHARGE = 4
    }
    /// <summary> 感恩回馈活动状态 </summary>
    public enum CSENMThanksBackActState
    {
        /// <summary> 可领取 </summary>
        CS_ENM_THANKS_BACK_ACT_CAN_GET = 0,
        /// <summary> 已领取 </summary>
        CS_ENM_THANKS_BACK_ACT_GET = 1,
        /// <summary> 不可领取 </summary>
        CS_ENM_THANKS_BACK_ACT_CANNOT_GET = 2
    }
    #endregion

    /// <summary>
    /// Values 37 and 38 are activity IDs, not positions, so keep them exact.
    /// </summary>
    public enum ENMActTreasureMusicianGetType
    {
        ENM_ACT_ID_MUSICIAN = 37,
        ENM_ACT_ID_TREASURE = 38
    }
}
