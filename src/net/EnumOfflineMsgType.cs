/*
 * Offline message kinds numbered 1 to 14 without gaps. They cover chat, voice, friend commands,
 * flowers, notices, gold, marriage, payments, bets and awards. Zero is unnamed.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public enum EnumOfflineMsgType
    {
        ENM_OFFLINE_MSG_TYPE_P2P_CHAT_MSG = 1,
        ENM_OFFLINE_MSG_TYPE_FRIEND_OPER_CMD = 2,
        ENM_OFFLINE_MSG_TYPE_P2P_CHAT_VOICE_MSG = 3,
        ENM_OFFLINE_MSG_TYPE_SEND_FLOWER_MSG = 4,
        ENM_OFFLINE_MSG_TYPE_QUN_YING_BATTLE_MSG = 5,
        ENM_OFFLINE_MSG_TYPE_NOTICE_MSG = 6,
        ENM_OFFLINE_MSG_TYPE_UPDATE_GOLD = 7,
        ENM_OFFLINE_MSG_TYPE_MARRIAGE_CHANGE = 8,
        ENM_OFFLINE_MSG_TYPE_DELIVERY_TPAY_GOODS = 9,
        ENM_OFFLINE_MSG_TYPE_NOTIFY_PAY_AMOUNT_MSG = 10,
        ENM_OFFLIEN_MSG_TYPE_SET_BET_AWARD_TIME = 11,
        ENM_OFFLINE_MSG_TYPE_YUANZHENG_AWARD = 12,
        /// <summary>
        /// Values 13 and 14 both concern the SGZ king: an id change and an award.
        /// </summary>
        ENM_OFFLINE_MSG_TYPE_SGZ_KING_ID_CHG = 13,
        ENM_OFFLINE_MSG_TYPE_SGZ_KING_AWARD = 14,
    };
}
