/*
 * Holds the integer constants shared by the net message classes: capacities for arrays and
 * strings, and the codes stored in enumeration-like fields. Every member is a public const int, so
 * its value is copied into each user at compile time, and changing one here means rebuilding the
 * code that reads it.
 */
#pragma warning disable 0219

namespace net
{
public class MACROS_COMM_STRUCT
{
	/// <summary>
	/// Each MAX_EQUIP_ limit has a MAX_CS_EQUIP_ twin of equal value (10, 4, 2, 2, 4, 2), and only
	/// the CS set has a MINGJIANG count; changing one side alone makes the pair disagree.
	/// </summary>
	public const int MAX_EQUIP_BASE_ATTR_COUNT = 10;
	public const int MAX_EQUIP_RAND_ATTR_COUNT = 4;
	public const int MAX_EQUIP_ADDSTAR_ATTR_COUNT = 2;
	public const int MAX_EQUIP_STONE_ATTR_COUNT = 2;
	public const int MAX_EQUIP_STONE_HOLE_COUNT = 4;
	public const int MAX_EQUIP_REFINE_ATTR_COUNT = 2;
	public const int MAX_CS_EQUIP_BASE_ATTR_COUNT = 10;
	public const int MAX_CS_EQUIP_RAND_ATTR_COUNT = 4;
	public const int MAX_CS_EQUIP_MINGJIANG_ATTR_COUNT = 2;
	public const int MAX_CS_EQUIP_ADDSTAR_ATTR_COUNT = 2;
	public const int MAX_CS_EQUIP_STONE_ATTR_COUNT = 2;
	public const int MAX_CS_EQUIP_STONE_HOLE_COUNT = 4;
	public const int MAX_CS_EQUIP_REFINE_ATTR_COUNT = 2;
	public const int MAX_COUNTRY_ALLY_NUM = 2;
	public const int MAX_FAMILY_MEMBER_HELP_STAR_NUM = 50;
	public const int MAX_FAMILY_MEMBER_BE_HELPED_STAR_NUM = 10;
	public const int MAX_WAR_KILL_RANK_NUM = 30;
	public const int MAX_MAIL_TITLE_LEN_COMM = 64;
	public const int MAX_MAIL_CONTENT_LEN_COMM = 1024;
	public const int MAX_RANK_VALUE_STRING_LEN = 72;
	public const int MAX_LEVEL_SEAL_NUM = 30;		//封印数量
	public const int MAX_TIANMINGZHE_NUM_IN_DB = 500;
	public const int MAX_BETTING_CAMP_NUM = 2;
	public const int MAX_CAMP_NAME_LEN = 48;
	public const int MAX_BETTING_NUM = 200;
	public const int MAX_BETTING_MONEY_TYPE = 2;
	public const int MAX_PLAYER_BETTING_NUM = 10;
	public const int MAX_FLOWER_RANK_COUNTRY_NUM = 6;
	/// <summary>
	/// Family cup limits: up to 75 families per group, 4 groups, 4 group rounds, and 3 knockout
	/// rounds of up to 4 entries each.
	/// </summary>
	public const int MAX_FAMILY_CUP_GROUP_FAMILY_COUNT = 75;
	public const int MAX_FAMILY_CUP_KNOCKOUT_COUNT_PER_ROUND = 4;
	public const int MAX_FAMILY_CUP_GROUP_COUNT = 4;
	public const int MAX_FAMILY_CUP_KNOCKOUT_ROUND_COUNT = 3;
	public const int MAX_FAMILY_CUP_GROUP_ROUND_COUNT = 4;
	public const int MAX_FAMILY_CUP_HISTORY_RANK_COUNT = 4;
	public const int MAX_FAMILY_CUP_HISTORY_COUNT = 50;
	public const int MAX_FIRST_OCCUPY_CITY_CNT_DB = 15;
	public const int MAX_LOEVER_TASK_NUM = 3;
	public const int MAX_MARRIAGE_TASK_NUM = 3;
	public const int MAX_FAMILY_WEEK_RANK_GID_LIST_SIZE = 100;
	/// <summary>
	/// Evaluates to 256 * 12 = 3072.
	/// </summary>
	public const int MAX_FIGHT_POWER_AWARD_NUM = 256 * 12;
	public const int MAX_FIGHT_POWER_AWORD_LEVEL = 8;
	public const int MAX_KING_TREASURE_ITEM_CNT_IN_DB = 30;
	public const int MAX_KING_TREASURE_FETCH_REC_CNT_IN_DB = 3;
	public const int MAX_NEW_SVR_WAR_BATTLE_CHAOS_PLAYER_CNT = 50;
	public const int MAX_TAICHG_FAMILY_OFFICIAL_POS_REC_NUM = 10;
	public const int MAX_BR_RADIO_NAME_LEN = 48;
	public const int MAX_BR_RADIO_LIST_CNT = 30;
	public const int MAX_GAOSENG_NUM = 4;
	public const int MAX_CLIENT_SPECIAL_NPC_KILLER_NUM = 6;
	/// <summary>
	/// Each DB shenbing limit has a MAX_CS_SHENBING_ twin of equal value (12, 5, 5, 5, 12, 64); the
	/// breed extra attribute count, wake level and breed level exist only on the DB side.
	/// </summary>
	public const int MAX_DB_SHENBING_NUM = 12;
	public const int MAX_DB_SHENBING_ACHIEVE_ATTR_NUM = 5;
	public const int MAX_DB_SHENBING_WASH_ATTR_NUM = 5;
	public const int MAX_DB_SHENBING_BREED_ATTR_NUM = 5;
	public const int MAX_DB_SHENBING_BREED_EXTRA_ATTR_NUM = 5;
	public const int MAX_DB_SHENBING_WAKE_ATTR_NUM = 12;
	public const int MAX_DB_SHENBING_WAKE_LEVEL = 3;
	public const int MAX_DB_SHENBING_BATTLE_ATTR_NUM = 64;
	public const int MAX_DB_SHENBING_BREED_LEVEL = 99;
	public const int MAX_CS_SHENBING_NUM = 12;
	public const int MAX_CS_SHENBING_ACHIEVE_ATTR_NUM = 5;
	public const int MAX_CS_SHENBING_WASH_ATTR_NUM = 5;
	public const int MAX_CS_SHENBING_BREED_ATTR_NUM = 5;
	public const int MAX_CS_SHENBING_WAKE_ATTR_NUM = 12;
	public const int MAX_CS_SHENBING_BATTLE_ATTR_NUM = 64;
	public const int MAX_THANKS_BACK_ACT_NUM = 50;
	public const int MAX_THANKS_BACK_ACT_LOGIN_DAYS = 30;
	/// <summary>
	/// Repeats MAX_THANKS_BACK_ACT_NUM with the same value of 50.
	/// </summary>
	public const int CS_MAX_THANKS_BACK_ACT_NUM = 50;
	public const int MAX_SHENBING_BREED_ACT_NUM = 10;
	/// <summary>
	/// Equal to the _IN_DB item and fetch record counts above, 30 and 3.
	/// </summary>
	public const int MAX_KING_TREASURE_ITEM_CNT = 30;
	public const int MAX_KING_TREASURE_FETCH_REC_CNT = 3;
	public const int MAX_KING_TREASURE_ACC_AWARD_REC_CNT = 20;
	public const int MAX_NEW_SVR_WAR_SCORE_CHG_REC_CNT = 100;
	public const int MAX_BATTLE_CHAOS_USER_DATA_LEN = 200;
	public const int MAX_CS_SGZ_BUILDING_NUM = 5;
	/// <summary>
	/// Goods data types start at 0, while item types start at 1.
	/// </summary>
	public const int GOODS_DATA_TYPE_RESERVE	= 0;		// 没有信息
	public const int GOODS_DATA_TYPE_RIDE_MEDAL	= 1;		// 坐骑勋章
	public const int GOODS_DATA_TYPE_ENGAGE_RING = 2;		// 订婚信物
	public const int ITEM_TYPE_GOODS = 1;
	public const int ITEM_TYPE_EQUIP = 2;
	/// <summary>
	/// The four empire battle states are numbered 0 to 3 without gaps.
	/// </summary>
	public const int ENM_EMP_BATTLE_NONE = 0;
	public const int ENM_EMP_BATTLE_BID = 1;
	public const int ENM_EMP_BATTLE_BID_OVER = 2;
	public const int ENM_EMP_BATTLE_ON = 3;
	/// <summary>
	/// Marriage change types for offline messages run from 1 to 7; none uses 0.
	/// </summary>
	public const int ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_SINGLE_DISSOLVE_ENGAGE = 1;
	public const int ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_SINGLE_DIVORCE = 2;
	public const int ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_CHANGE_ROLE_NAME = 3;
	public const int ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_DELETE_ROLE = 4;
	public const int ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_CANCEL_WEDDING = 5;
	public const int ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_LEARN_COUPLE_SKILL = 6;
	public const int ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_COMPLETE_MARRY = 7;
	/// <summary>
	/// Battle positions use 0 for POS_NO and 1 to 3 for the named positions.
	/// </summary>
	public const int ENM_SHENBING_BATTLE_POS_NO = 0;
	public const int ENM_SHENBING_BATTLE_POS_TOP = 1;
	public const int ENM_SHENBING_BATTLE_POS_LEFT = 2;
	public const int ENM_SHENBING_BATTLE_POS_RIGHT = 3;
	/// <summary>
	/// Reward states are numbered 0 can get, 1 got, 2 cannot get; the CS_ and shenbing breed
	/// activity states below use the same three values.
	/// </summary>
	public const int ENM_THANKS_BACK_ACT_CAN_GET = 0;
	public const int ENM_THANKS_BACK_ACT_GET = 1;
	public const int ENM_THANKS_BACK_ACT_CANNOT_GET = 2;
	public const int THANKS_BACK_ACT_TYPE_RETURN = 1;		// 回归礼
	public const int THANKS_BACK_ACT_TYPE_LEVEL = 2;		// 升级礼
	public const int THANKS_BACK_ACT_TYPE_LOGIN = 3;		// 登录礼
	public const int THANKS_BACK_ACT_TYPE_CHARGE = 4;		// 充值礼
	/// <summary>
	/// Join states start at 0, while the activity types above start at 1.
	/// </summary>
	public const int ENM_THANKS_BACK_ACT_JOIN_NON = 0;	    // 未参与
	public const int ENM_THANKS_BACK_ACT_JOIN_CURR = 1;     // 当前区服参与
	public const int ENM_THANKS_BACK_ACT_JOIN_OTHER = 2;    // 其他区服参与
	public const int CS_ENM_THANKS_BACK_ACT_CAN_GET = 0;
	public const int CS_ENM_THANKS_BACK_ACT_GET = 1;
	public const int CS_ENM_THANKS_BACK_ACT_CANNOT_GET = 2;
	/// <summary>
	/// The CS_ activity types copy the four values above, 1 to 4.
	/// </summary>
	public const int CS_THANKS_BACK_ACT_TYPE_RETURN = 1;		// 回归礼
	public const int CS_THANKS_BACK_ACT_TYPE_LEVEL = 2;		// 升级礼
	public const int CS_THANKS_BACK_ACT_TYPE_LOGIN = 3;		// 登录礼
	public const int CS_THANKS_BACK_ACT_TYPE_CHARGE = 4;		// 充值礼
	public const int ENM_SHENBING_BREED_ACT_CAN_GET = 0;
	public const int ENM_SHENBING_BREED_ACT_HAS_GET = 1;
	public const int ENM_SHENBING_BREED_ACT_CANNOT_GET = 2;
	/// <summary>
	/// Score change types are 1 and 2; no code is defined for 0.
	/// </summary>
	public const int ENM_NEW_SVR_WAR_SCORE_CHG_TYPE_WAR_ADD = 1;		// 战斗加分
	public const int ENM_NEW_SVR_WAR_SCORE_CHG_TYPE_TRANS_COUNTRY_DEDUCT = 2;		// 转国扣分
}
}
