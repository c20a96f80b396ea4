/*
 * Groups integer constants shared by the data classes: capacity limits for stored lists, and
 * numbered codes that each belong to a family marked by a common name prefix. Only constants are
 * declared, with no state or methods. Codes in different families reuse the same numbers, so a
 * value is meaningful only together with the family it was taken from.
 */
namespace net
{
    //   MACROS_DATABASE
    public class MACROS_DATABASE
    {
        /// <summary>
        /// Capacity of RoleItems: its constructor and load allocate exactly this many ItemDetail
        /// slots, load reads this many entries every time, and pack and unpack reject a count above
        /// it with TDR_ERR_REFER_SURPASS_COUNT. Because these are const, the value is compiled into
        /// each caller, so a change takes effect only where the using code is rebuilt.
        /// </summary>
        public const int MAX_ITEMS_NUM_IN_DB = 350;
        /// <summary>
        /// Zero is the NONE clean-type code, so a record whose clean type was never set reads as
        /// NONE.
        /// </summary>
        public const int OPERATE_TIMES_CLEANTYPE_DAY = 1;
        public const int OPERATE_TIMES_CLEANTYPE_NONE = 0;
        public const int MAX_OPERATE_ITEM_NUM = 100;
        public const int MAX_COOLDOWN_ITEM_NUM = 100;
        public const int MAX_PK_RECORD_CNT = 50;
        public const int MAX_ARMMERIT_CD_ITEM_CNT = 20;
        public const int MAX_WAR_KILL_DATA_WAR_ID_NUM = 10;
        public const int MAX_PWORLD_RECENT_ENTER_RECORD_NUM = 10;
        /// <summary>
        /// 512 is the largest capacity in this class, shared with MAX_COUNTRY_NANMAN_SIGN_UP_NUM.
        /// </summary>
        public const int MAX_PWORLD_FINISH_NODE_COUNT = 512;
        public const int MAX_WAR_LAUNCH_NOTIFY_NUM = 5;
        public const int MAX_PLAYER_COUNTRY_OFFICIAL_ID_CNT = 5;
        public const int MAX_KILL_MONSTER_TYPE_PER_TASK = 3;
        public const int MAX_KILL_PEOPLE_TYPE_PER_TASK = 2;
        public const int MAX_COLLECT_ITEM_TYPE_PER_TASK = 2;
        public const int MAX_SPY_TYPE_PER_TASK = 2;
        public const int MAX_STAY_TYPE_PER_TASK = 2;
        public const int MAX_ESCORT_TYPE_PER_TASK = 2;
        public const int MAX_SUMMON_TYPE_PER_TASK = 2;
        public const int MAX_TASK_STEP_NUM = 5;
        public const int MAX_TASK_DONE_DETAIL_NUM = 10;
        public const int MAX_ROLE_TASK_NUM = 50;
        public const int MAX_ROLE_DOING_TASK_NUM = 20;
        public const int MAX_ROLE_BRANCH_TASK_NUM = 20;
        public const int MAX_WAR_BATTLE_RECORD_NUM = 10;
        public const int MAX_WAR_STATICS_NUM = 20;
        public const int MAX_PLAYER_FAMILY_BEAST_AWARD_FLAG_CNT = 10;
        public const int MAX_PLAYER_KING_TREASURE_ACC_AWARD_CNT = 20;
        public const int MAX_NEW_SVR_ACT_SCORE_REC_WAR_ADD_CNT = 20;
        public const int MAX_NEW_SVR_ACT_SCORE_REC_TRANS_COUNTRY_DEDUCT_CNT = 40;
        public const int MAX_TEMP_DATA_CNT = 100;
        public const int MAX_CLIENT_SETTING_FUNC_NUM = 128;
        public const int MAX_HURT_NPC_LIST_NUM = 100;
        public const int MAX_DB_LIXIAN_EXP_ITEM_NUM = 20;
        public const int MAX_DB_SPECIAL_LIXIAN_EXP_ITEM_NUM = 5;
        public const int MAX_PERSON_FAMILY_ACT_NUM = 15;
        public const int MAX_DB_WISH_ITEM_POOL_NUM = 5;
        public const int MAX_BENEFIT_TAB_INDEX = 40;
        public const int MAX_LOCK_SLOT_NUM = 160;
        public const int MAX_BUY_EXP_NODE_COUNT = 3;
        public const int MAX_GUEST_XIYAN_RECORD_NUM = 3;
        public const int MAX_WEDDING_SOUVENIR_NUM = 10;
        public const int MAX_FAMILY_CUP_RECORD_NUM = 32;
        public const int MAX_DB_MULTI_AWARD_ACT_COUNT = 20;
        public const int MAX_DB_XUEWEN_ATTR_COUNT = 10;
        public const int MAX_TPAY_BUY_GOODS_NUM = 10;
        public const int MAX_ACTIVE_STRENGTHEN_SUITE_DATA_NUM = 3;
        public const int MAX_GUANDU_WEEK_TOP_COUNT = 5;
        public const int MAX_NO_RED_KILL_RECORD_NUM = 5;
        public const int MAX_JIMAO_TIME_NUM = 5;
        public const int MAX_COUNTRY_AVG_ATTACK_POINT_NUM = 20;
        public const int MAX_COUNTRY_ACTIVE_WAR_PLAYER_NUM = 20;
        public const int MAX_DUOSHU_HISTORY_NUM = 2;
        public const int MAX_COUNTRY_RIDE_CNT = 100;
        public const int MAX_COUNTRY_BAN_SPEAK_CNT = 30;
        public const int MAX_COUNTRY_POWER_CALC_REC_CNT = 2;
        public const int MAX_DB_WEDDING_RECORD_NUM = 7;
        public const int MAX_REMOVE_YUXI_PROTECT_FAMILY_CNT = 10;
        public const int MAX_COUNTRY_NANMAN_SIGN_UP_NUM = 512;
        public const int MAX_NANMAN_ATTACK_POINT_NUM = 20;
        public const int FAMILY_CNT_COMPETE_FOR_FW = 4;
        public const int MAX_FAMILY_CNT_BID_FOR_CITY_WAR = 10;
        public const int MAX_RANK_VALUE_CNT = 10;
        public const int MAX_RANK_VALUE_STRING_LEN_DB = 72;
        public const int MAX_VOICE_ROOM_CMD_RIGHT_MEM_ROLEID_LIST_SIZE = 10;
        public const int MAX_LEGION_RECENT_AUCTION_CNT = 32;
        public const int MAX_SGZ_CITY_AUCTION_NUM = 32;
        public const int MAX_SGZ_CITY_BATTLE_LOG_COUNT = 16;
        /// <summary>
        /// ROYAL_CITY_TYPE and ENM_QI_TIAN_LE_ACT both equal 1, as do the first codes of several
        /// families below, so equal numbers here do not mean related meanings.
        /// </summary>
        public const int ROYAL_CITY_TYPE = 1;
        /// <summary>
        /// This family runs from 1 to 15 with no zero entry, so 0 matches none of its codes.
        /// </summary>
        public const int ENM_QI_TIAN_LE_ACT = 1;
        public const int ENM_CITY_WAR = 2;
        public const int ENM_UPDATE_COMPENSATION_ACT = 3;
        public const int ENM_LIMIT_FLOWER_ACT_DATA = 4;
        public const int ENM_TJBD_ACT_LIMIT_DATA = 5;
        public const int ENM_LUCKY_LADY_ACT_DATA = 6;
        public const int ENM_OPERATION_BOSS_ACT_LIMIT_DATA = 7;
        public const int ENM_SPRING_GIFT_ACT_DATA = 8;
        public const int ENM_SHENBING_BREED_ACT_DATA = 9;
        public const int ENM_FAMILY_BEAST_ACT_DATA = 10;
        public const int ENM_KING_TREASURE_ACT_COMM_DATA = 11;
        public const int ENM_KING_TREASURE_ACT_ACC_AWARD_DATA = 12;
        public const int ENM_NEW_SVR_WAR_ACT_SCORE_REC_WAR_ADD = 13;
        public const int ENM_NEW_SVR_WAR_ACT_SCORE_REC_TRANS_COUNTRY_DEDUCT = 14;
        public const int ENM_NEW_SVR_WAR_ACT_COMM_DATA = 15;
        /// <summary>
        /// The auto-attack codes run from 1 to 4 with no zero, so an unset value of 0 matches none
        /// of them.
        /// </summary>
        public const int ENM_AUTO_ATTACK_STAND = 1;
        public const int ENM_AUTO_ATTACK_NEAR = 2;
        public const int ENM_AUTO_ATTACK_MEDIUM = 3;
        public const int ENM_AUTO_ATTACK_FAR = 4;
        /// <summary>
        /// Prompt status starts at 0 for NONE, so a zero-initialized field already reads as NONE.
        /// </summary>
        public const int ENM_SNS_GROUP_PROMPT_STATUS_NONE = 0;
        public const int ENM_SNS_GROUP_PROMPT_STATUS_REACH = 1;
        public const int ENM_SNS_GROUP_PROMPT_STATUS_DONE = 2;
        /// <summary>
        /// ENM_BUY_EXP_TYPE_MAX equals 3, the number of types 0 to 2 before it;
        /// MAX_BUY_EXP_NODE_COUNT above is also 3.
        /// </summary>
        public const int ENM_BUY_EXP_TYPE_FREE = 0;
        public const int ENM_BUY_EXP_TYPE_SILVER = 1;
        public const int ENM_BUY_EXP_TYPE_GOLD = 2;
        public const int ENM_BUY_EXP_TYPE_MAX = 3;
        /// <summary>
        /// Money types order SILVER and GOLD differently from the buy types above (GOLD 1 and
        /// SILVER 3 here, SILVER 1 and GOLD 2 there), so one code cannot be used in place of the
        /// other.
        /// </summary>
        public const int ENM_BUY_EXP_MONEY_TYPE_FREE = 0;
        public const int ENM_BUY_EXP_MONEY_TYPE_GOLD = 1;
        public const int ENM_BUY_EXP_MONEY_TYPE_BIND_GOLD = 2;
        public const int ENM_BUY_EXP_MONEY_TYPE_SILVER = 3;
        /// <summary>
        /// Multi-award statuses are 0, 1 and 2 in the order DOING, DONE, FINISH.
        /// </summary>
        public const int ENM_MULTI_AWARD_STATUS_DOING = 0;
        public const int ENM_MULTI_AWARD_STATUS_DONE = 1;
        public const int ENM_MULTI_AWARD_STATUS_FINISH = 2;
        public const int ENM_GLOBAL_ATTR_ID_CASH_AWARD_ACT = 1;
        public const int ENM_GLOBAL_ATTR_ID_GLOBAL_RANK_REFRESH_TIME = 2;
        public const int ENM_SGZBUILDING_PWORLD_STATE_NONE = 0;
        public const int ENM_SGZBUILDING_PWORLD_STATE_CREATE = 1;
        public const int ENM_SGZBUILDING_PWORLD_STATE_SUCC = 2;
        /// <summary>
        /// These init flags start at 1, so a zero value is neither NOT_INIT nor HAVE_INIT.
        /// </summary>
        public const int ENM_SGZ_CITY_DATA_NOT_INIT = 1;
        public const int ENM_SGZ_CITY_DATA_HAVE_INIT = 2;
        /// <summary>
        /// Battle statuses run from 0 to 4 in the order listed, from INIT to BATTLE_END.
        /// </summary>
        public const int ENM_SGZ_CITY_BATTLE_STATUS_INIT = 0;
        public const int ENM_SGZ_CITY_BATTLE_STATUS_AUCTION_FIN = 1;
        public const int ENM_SGZ_CITY_BATTLE_STATUS_PREWAR_NOTIFY = 2;
        public const int ENM_SGZ_CITY_BATTLE_STATUS_IN_BATTLE = 3;
        public const int ENM_SGZ_CITY_BATTLE_STATUS_BATTLE_END = 4;
        public const int ENM_SGZ_CITY_BATTLE_WINER_FLAG_NONE = 0;
        public const int ENM_SGZ_CITY_BATTLE_WINER_FLAG_ATTACK = 1;
        public const int ENM_SGZ_CITY_BATTLE_WINER_FLAG_DEFENCE = 2;
        /// <summary>
        /// NONE is 0 and the named end reasons take 1 to 5, so any of these nonzero values records
        /// a specific reason.
        /// </summary>
        public const int ENM_SGZ_CITY_BATTLE_END_REASON_NONE = 0;
        public const int ENM_SGZ_CITY_BATTLE_END_REASON_PWORLD_CREATE_TIMEOUT = 1;
        public const int ENM_SGZ_CITY_BATTLE_END_REASON_BATTLE_REPORT_TIMEOUT = 2;
        public const int ENM_SGZ_CITY_BATTLE_END_REASON_NORMAL = 3;
        public const int ENM_SGZ_CITY_BATTLE_END_REASON_FATAL = 4;
        public const int ENM_SGZ_CITY_BATTLE_END_REASON_CREATE_PWORLD_FAILED = 5;
    }
}
