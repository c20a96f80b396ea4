/*
 * Declares the integer-backed enumerations the net namespace uses for activity kinds, states,
 * result codes and type selectors. None has methods or state, and none refers to another, so each
 * is only read by code that stores, compares or casts its values. Every member has an explicit
 * value, so the number, not the declaration order, is what any stored or exchanged integer maps
 * to, and renumbering or reusing a value changes what existing integers mean. Casting an integer
 * that matches no member gives an unnamed value without error, and default(T) is 0 even where no
 * member is 0.
 */
namespace net
{
	/// <summary>
	/// Values run 10001 through 10023, then skip 10024, 10025, 10028, 10030 to 10032, 10034, 10036,
	/// 10040 and 10043. A range test such as 10001 to 10044 would accept those unnamed gaps, while
	/// Enum.IsDefined rejects them. No member is 0, so an unset field of this type holds an unnamed
	/// value.
	/// </summary>
	public enum EnmOperationActNewType
	{
		ENM_OPERATION_ACT_NEW_TYPE_DA_GUO_ZHAN_LING_XIAN_JIN = 10001,
		ENM_OPERATION_ACT_NEW_TYPE_DA_GUO_ZHAN_LING_Q_BI = 10002,
		ENM_OPERATION_ACT_NEW_TYPE_CHENG_ZHANG_LI = 10003,
		ENM_OPERATION_ACT_NEW_TYPE_QI_TIAN_LE = 10004,
		ENM_OPERATION_ACT_NEW_TYPE_SHENG_JI_LING_XIAN_JIN = 10005,
		ENM_OPERATION_ACT_NEW_TYPE_SHENG_JI_LING_Q_BI = 10006,
		ENM_OPERATION_ACT_NEW_TYPE_QIANG_WANG_DUO_JIN = 10007,
		ENM_OPERATION_ACT_NEW_TYPE_XIAO_FEI_BANG = 10008,
		ENM_OPERATION_ACT_NEW_TYPE_XIAN_HUA_BANG = 10009,
		ENM_OPERATION_ACT_NEW_TYPE_HUI_GUI_LI = 10010,
		ENM_OPERATION_ACT_NEW_TYPE_QUN_YING_SAI = 10011,
		ENM_OPERATION_ACT_NEW_TYPE_YU_HUA_YUAN = 10012,
		ENM_OPERATION_ACT_NEW_TYPE_HE_FU_QING_DIAN = 10013,
		ENM_OPERATION_ACT_NEW_TYPE_WX_TE_QUAN_HAO_LI = 10014,
		ENM_OPERATION_ACT_NEW_TYPE_HUO_YUE_JI_FEN = 10015,
		ENM_OPERATION_ACT_NEW_TYPE_HUAN_QING_LI_BAO = 10016,
		ENM_OPERATION_ACT_NEW_TYPE_MEI_RI_CHONG_ZHI = 10017,
		ENM_OPERATION_ACT_NEW_TYPE_XIAO_FEI_KUANG_HUAN = 10018,
		ENM_OPERATION_ACT_NEW_TYPE_CHENG_ZHANG_JI_JIN = 10019,
		ENM_OPERATION_ACT_NEW_TYPE_XIN_FU_CHONG_ZHI = 10020,
		ENM_OPERATION_ACT_NEW_TYPE_ZHI_CHONG_LI_BAO = 10021,
		ENM_OPERATION_ACT_NEW_TYPE_FAMILY_BEAST_ACT = 10022,
		ENM_OPERATION_ACT_NEW_TYPE_SPRING_GIFT = 10023,
		/// <summary>
		/// The numbering jumps here from 10023 to 10026, so 10024 and 10025 name nothing in this
		/// type.
		/// </summary>
		ENM_OPERATION_ACT_NEW_TYPE_CHONG_ZHI_HUI_KUI = 10026,
		ENM_OPERATION_ACT_NEW_TYPE_XIAO_FEI_HUI_KUI = 10027,
		ENM_OPERATION_ACT_NEW_TYPE_LUCKY_LADY_ACT = 10029,
		ENM_OPERATION_ACT_NEW_TYPE_KING_TREASURE_ACT = 10033,
		ENM_OPERATION_ACT_NEW_TYPE_OPERATION_BOSS_ACT = 10035,
		ENM_OPERATION_ACT_NEW_TYPE_ASSISTANT_ACT = 10037,
		ENM_OPERATION_ACT_NEW_TYPE_NEW_YEAR_FUND = 10038,
		ENM_OPERATION_ACT_NEW_TYPE_TAHNKS_BACK = 10039,
		ENM_OPERATION_ACT_NEW_TYPE_FIGHT_POWER_UPGRADE = 10041,
		ENM_OPERATION_ACT_NEW_TYPE_SHENBING_BREED = 10042,
		ENM_OPERATION_ACT_NEW_TYPE_NEW_SVR_WAR_ACT = 10044,
	}

	/// <summary>
	/// Members cover 1 to 20 with no gaps, so a range check of 1 to 20 admits exactly the named
	/// values. The default of 0 is not among them.
	/// </summary>
	public enum EnmQiTianLeActType
	{
		ENM_QI_TIAN_LE_ACT_STEAL_PIG = 1,
		ENM_QI_TIAN_LE_ACT_SILVER_CAR = 2,
		ENM_QI_TIAN_LE_ACT_FAMILY = 3,
		ENM_QI_TIAN_LE_ACT_PWORLD = 4,
		ENM_QI_TIAN_LE_ACT_EQUIP_COMPOSE = 5,
		ENM_QI_TIAN_LE_ACT_JIMAO = 6,
		ENM_QI_TIAN_LE_ACT_WAR = 7,
		ENM_QI_TIAN_LE_ACT_EQUIP_ADD_STAR = 8,
		ENM_QI_TIAN_LE_ACT_EQUIP_STONE = 9,
		ENM_QI_TIAN_LE_ACT_TOUJING = 10,
		ENM_QI_TIAN_LE_ACT_HORSE_GROW = 11,
		ENM_QI_TIAN_LE_ACT_HORSE_EQUIP_QUALITY = 12,
		ENM_QI_TIAN_LE_ACT_HORSE_EQUIP_ADD_STAR = 13,
		ENM_QI_TIAN_LE_ACT_KILL_PLAYER = 14,
		ENM_QI_TIAN_LE_ACT_ASSISTANT_NUM = 15,
		ENM_QI_TIAN_LE_ACT_EQUIP_REFINE = 16,
		ENM_QI_TIAN_LE_ACT_QUNYING_WAR = 17,
		ENM_QI_TIAN_LE_ACT_ASSISTANT_GROW = 18,
		ENM_QI_TIAN_LE_ACT_EQUIP_MINGJIANG = 19,
		ENM_QI_TIAN_LE_ACT_LEVEL_UP = 20,
	}

	public enum EnmPublicMapActType
	{
		ENM_PUBLIC_MAP_ACT_TYPE_SPA = 1,
		ENM_PUBLIC_MAP_ACT_TYPE_DRINK = 2,
	}

	/// <summary>
	/// Only 1 and 2 are named, so a zeroed field matches neither transfer mode.
	/// </summary>
	public enum EnmOfflineMsgTransferType
	{
		ENM_OFFLIEN_MSG_TRANSFER_DIRECT_DB = 1,
		ENM_OFFLINE_MSG_TRANSFER_SEND_ONLINE_FIRST = 2,
	}

	public enum EnmOffineDeleteContinueFlag
	{
		ENM_OFFLINE_DEL_STOP_PROC = 1,
		ENM_OFFLINE_DEL_CONTINUE_PROC = 2,
	}

	public enum EnmOfflineAddDataType
	{
		ENM_OFFLINE_ADD_DATA_TYPE_REPLACE_OLD = 1,
		ENM_OFFLINE_ADD_DATA_TYPE_FULL_STOP = 2,
	}

	public enum EnmOfflineFriendOperType
	{
		ENM_OFFLINE_FRIEND_OPER_TYPE_INVITE_FRIEND = 1,
	}

	public enum EnmOffMsgMarriageChangeType
	{
		ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_SINGLE_DISSOLVE_ENGAGE = 1,
		ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_SINGLE_DIVORCE = 2,
		ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_CHANGE_ROLE_NAME = 3,
		ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_DELETE_ROLE = 4,
		ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_CANCEL_WEDDING = 5,
		ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_LEARN_COUPLE_SKILL = 6,
		ENM_OFFMSG_MARRIAGE_CHANGE_TYPE_COMPLETE_MARRY = 7,
	}

	public enum EnmNanmanGroupType
	{
		ENM_NANMAN_GROUP_TYPE_WORLD = 1,
	}

	/// <summary>
	/// Values run 0 to 6 in declaration order, so numeric comparisons between states follow the
	/// order listed. A field that was never set reads as ENM_NANMAN_STAT_CLOSE because that member
	/// is 0.
	/// </summary>
	public enum EnmNanmanStat
	{
		ENM_NANMAN_STAT_CLOSE = 0,
		ENM_NANMAN_STAT_KING_BID = 1,
		ENM_NANMAN_STAT_SIGN_UP = 2,
		ENM_NANMAN_STAT_PRE_FIGHT = 3,
		ENM_NANMAN_STAT_FIGHT = 4,
		ENM_NANMAN_STAT_STOP = 5,
		ENM_NANMAN_STAT_OFF = 6,
	}

	/// <summary>
	/// ENM_NANMAN_SELECTED_TYPE_NO is 0, so the default value already means this member.
	/// </summary>
	public enum EnmNanmanSelectedType
	{
		ENM_NANMAN_SELECTED_TYPE_NO = 0,
		ENM_NANMAN_SELECTED_TYPE_SIGNUP = 1,
		ENM_NANMAN_SELECTED_TYPE_FIGHT = 2,
		ENM_NANMAN_SELECTED_TYPE_RAND = 3,
		ENM_NANMAN_SELECTED_TYPE_LEADER_KING = 4,
	}

	/// <summary>
	/// Identifiers 1 to 10 are contiguous, so a check of 1 to 10 matches exactly the named
	/// counters.
	/// </summary>
	public enum EnmNanmanCountID
	{
		ENM_NANMAN_COUNT_ID_GATHER_MUSICIAN = 1,
		ENM_NANMAN_COUNT_ID_GATHER_TREASURE = 2,
		ENM_NANMAN_COUNT_ID_COMMIT_MUSICIAN = 3,
		ENM_NANMAN_COUNT_ID_COMMIT_TREASURE = 4,
		ENM_NANMAN_COUNT_ID_SRC_KILLPLAYER = 5,
		ENM_NANMAN_COUNT_ID_SCORE = 6,
		ENM_NANMAN_COUNT_ID_DST_KILLPLAYER = 7,
		ENM_NANMAN_COUNT_ID_DROP_SILVERNUM = 8,
		ENM_NANMAN_COUNT_ID_COMMIT_TREASURE_PLAYER_NUM = 9,
		ENM_NANMAN_COUNT_ID_COMMIT_MUSICIAN_PLAYER_NUM = 10,
	}

	/// <summary>
	/// Numbering starts at 1, so an unset field holds 0, which is not ENM_QUNYING_ACT_NOT_OPEN and
	/// matches no member.
	/// </summary>
	public enum EnmQunYingActStatus
	{
		ENM_QUNYING_ACT_NOT_OPEN = 1,
		ENM_QUNYING_ACT_OPEN = 2,
		ENM_QUNYING_ACT_CONFIRM = 3,
		ENM_QUNYING_ACT_SIGN_UP = 4,
		ENM_QUNYING_ACT_IN_BATTLE = 5,
	}

	/// <summary>
	/// An unset member status reads as ENM_MEMBER_STATUS_NOT_CONFIRM, the 0 member.
	/// </summary>
	public enum EnmQunYingTeamMemberStatus
	{
		ENM_MEMBER_STATUS_NOT_CONFIRM = 0,
		ENM_MEMBER_STATUS_ACCEPT = 1,
		ENM_MEMBER_STATUS_NOT_ACCEPT = 2,
	}

	public enum EnmQunYingTeamStatus
	{
		ENM_QUNYING_TEAM_STATUS_DEFAULT = 0,
		ENM_QUNYING_TEAM_STATUS_CONFIRM = 1,
		ENM_QUNYING_TEAM_STATUS_TIME_OUT = 2,
		ENM_QUNYING_TEAM_STATUS_SIGN_UP = 3,
	}

	/// <summary>
	/// Zero is ENM_QUNYING_AWARD_STATUS_NONE_AWARD, so a default field means that status.
	/// </summary>
	public enum EnmQunyingAwardStatus
	{
		ENM_QUNYING_AWARD_STATUS_NONE_AWARD = 0,
		ENM_QUNYING_AWARD_STATUS_HAVE_AWARD_NOT_GET = 1,
		ENM_QUNYING_AWARD_STATUS_HAVE_GETED_AWARD = 2,
	}

	/// <summary>
	/// Values rise from D at 1 to S at 5. Comparing the cast integers therefore orders them D, C,
	/// B, A, S; for example, B (3) is greater than C (2).
	/// </summary>
	public enum EnmQunyingJudgeType
	{
		ENM_QUNYING_JUDGE_TYPE_D = 1,
		ENM_QUNYING_JUDGE_TYPE_C = 2,
		ENM_QUNYING_JUDGE_TYPE_B = 3,
		ENM_QUNYING_JUDGE_TYPE_A = 4,
		ENM_QUNYING_JUDGE_TYPE_S = 5,
	}

	public enum EnmQiTianLeFamilyActType
	{
		ENM_QI_TIAN_LE_FAMILY_ACT_JOIN = 1,
		ENM_QI_TIAN_LE_FAMILY_ACT_QUNYING = 2,
		ENM_QI_TIAN_LE_FAMILY_ACT_TAONI = 3,
		ENM_QI_TIAN_LE_FAMILY_ACT_ADD_STAR = 4,
	}

	public enum EnmQiTianLePWorldActType
	{
		ENM_QI_TIAN_LE_PWORLD_ACT_DONGZHUO = 1,
		ENM_QI_TIAN_LE_PWORLD_ACT_HULAO = 2,
		ENM_QI_TIAN_LE_PWORLD_ACT_DANQIJIUZHU = 3,
		ENM_QI_TIAN_LE_PWORLD_ACT_XINGXIU = 4,
		ENM_QI_TIAN_LE_PWORLD_ACT_JIAREN = 5,
	}

	/// <summary>
	/// Page types are 1 to 3, and 0 is unnamed.
	/// </summary>
	public enum EnmOperationActPageType
	{
		ENM_OPERATION_ACT_PAGE_TYPE_NEW_ACT = 1,
		ENM_OPERATION_ACT_PAGE_TYPE_LIMIT_TIME_ACT = 2,
		ENM_OPERATION_ACT_PAGE_TYPE_ANNIVERSARY_ACT = 3,
	}

	public enum EnmSigninAwardStatus
	{
		ENM_SIGNIN_AWARD_STATUS_NONE = 0,
		ENM_SIGNIN_AWARD_STATUS_RECEIVED = 1,
	}

	/// <summary>
	/// Uses the same four numbers, 1 to 4, as EnmThanksBackActType with matching suffixes. The two
	/// are still distinct types, so moving a value between them needs an explicit cast.
	/// </summary>
	public enum EnmXGameActivityType
	{
		XGAME_ACT_TYPE_XGAME_RETURN = 1,
		XGAME_ACT_TYPE_LEVEL = 2,
		XGAME_ACT_TYPE_LOGIN = 3,
		XGAME_ACT_TYPE_CHARGE = 4,
	}

	public enum EnmXGameIDType
	{
		XGAME_ID_TYPE_ALL = 0,
		XGAME_ID_TYPE_QQ_MEMBER = 1,
	}

	/// <summary>
	/// Success is 0 and every failure is 1 to 7, so any nonzero result means the purchase did not
	/// succeed.
	/// </summary>
	public enum EnmShopBuyResult
	{
		ENM_SHOP_BUY_RESULT_SUCC = 0,
		ENM_SHOP_BUY_RESULT_MONEY_NOT_ENOUGH = 1,
		ENM_SHOP_BUY_RESULT_BAG_SLOT_NOT_ENOUGH = 2,
		ENM_SHOP_BUY_RESULT_REACH_LIMIT = 3,
		ENM_SHOP_BUY_RESULT_NOT_IN_BUY_TIME = 4,
		ENM_SHOP_BUY_RESULT_INVALID_REQ = 5,
		ENM_SHOP_BUY_RESULT_FAIL = 6,
		ENM_SHOP_BUY_RESULT_DEDUCT_ITEMS_FAIL = 7,
	}

	public enum EnmSnsRecallStatus
	{
		ENM_SNS_RECALL_STATUS_NONE = 0,
		ENM_SNS_RECALL_STATUS_SEND = 1,
		ENM_SNS_RECALL_STATUS_AWARD = 2,
	}

	public enum EnmSnsGameCenterFlag
	{
		ENM_SNS_GAME_CENTER_NONE = 0,
		ENM_SNS_GAME_CENTER_NOW_START = 1,
		ENM_SNS_GAME_CENTER_USED_START = 2,
	}

	public enum EnmTeamGetInfoReason
	{
		ENM_TEAM_GET_INFO_REASON_LOGIN = 1,
		ENM_TEAM_GET_INFO_REASON_CHANGE_ZONE = 2,
	}

	public enum EnmTeamJoinTeamType
	{
		/// <summary>
		/// The manual join type is 0 and is what a default field holds.
		/// </summary>
		ENM_TEAM_JOIN_TEAM_TYPE_HAND = 0,
		ENM_TEAM_JOIN_TEAM_TYPE_AUTO = 1,
	}

	public enum EnmTeamExpShareType
	{
		ENM_TEAM_EXP_SHARE_TYPE_NORMAL = 0,
		ENM_TEAM_EXP_SHARE_TYPE_SPECIAL = 1,
	}

	public enum EnmTeamMemberFlag
	{
		ENM_TEAM_MEMBER_FLAG_NORMAL = 0,
		ENM_TEAM_MEMBER_FLAG_LEADER = 1,
	}

	/// <summary>
	/// ENM_TEAM_ONLINE_FLAG_ONLINE is 0, so a zeroed or unset flag reads as online, not offline.
	/// </summary>
	public enum EnmTeamOnlineFlag
	{
		ENM_TEAM_ONLINE_FLAG_ONLINE = 0,
		ENM_TEAM_ONLINE_FLAG_OFFLINE = 1,
	}

	/// <summary>
	/// A default value means ENM_NEAR_PLAYER_TEAM_STATUS_NO_TEAM.
	/// </summary>
	public enum EnmNearPlayerTeamStatus
	{
		ENM_NEAR_PLAYER_TEAM_STATUS_NO_TEAM = 0,
		ENM_NEAR_PLAYER_TEAM_STATUS_TEAM_MEMBER = 1,
		ENM_NEAR_PLAYER_TEAM_STATUS_TEAM_LEADER = 2,
	}

	public enum EnmPlayerFollowedNpcType
	{
		/// <summary>
		/// The GM type is 0, so an unset field of this type selects it.
		/// </summary>
		ENM_PLAYER_FOLLOWED_NPC_TYPE_GM = 0,
		ENM_PLAYER_FOLLOWED_NPC_TYPE_ELEPHANT = 1,
		ENM_PLAYER_FOLLOWED_NPC_TYPE_MARRAY = 2,
	}

	public enum EnmUseItemExtraID
	{
		ENM_USEITEM_EXTRA_CHAT = 1,
	}

	/// <summary>
	/// Zero is the named invalid type. The rest split into 1 to 7 and 101 to 102, so a check of 1
	/// to 7 leaves out ENM_NOTIFY_MONEY_TYPE_FAMILY_FUND and ENM_NOTIFY_MONEY_TYPE_COUNTRY_SILVER.
	/// </summary>
	public enum EnmNotifyMoneyType
	{
		ENM_NOTIFY_MONEY_TYPE_INVALID = 0,
		ENM_NOTIFY_MONEY_TYPE_GOLD = 1,
		ENM_NOTIFY_MONEY_TYPE_BIND_GOLD = 2,
		ENM_NOTIFY_MONEY_TYPE_SILVER = 3,
		ENM_NOTIFY_MONEY_TYPE_BIND_SILVER = 4,
		ENM_NOTIFY_MONEY_TYPE_ARM_MERIT = 5,
		ENM_NOTIFY_MONEY_TYPE_FAMILY_SALARY = 6,
		ENM_NOTIFY_MONEY_TYPE_QB_TICKET = 7,
		ENM_NOTIFY_MONEY_TYPE_FAMILY_FUND = 101,
		ENM_NOTIFY_MONEY_TYPE_COUNTRY_SILVER = 102,
	}

	/// <summary>
	/// ORG_MAX_ID is one past the last real identifier. A bound such as id from ORG_COUNTRY_ID
	/// while id &lt; ORG_MAX_ID visits 1 and 2 and stops before 3.
	/// </summary>
	public enum EnmOrgID
	{
		ORG_INVALID_ID = 0,
		ORG_COUNTRY_ID = 1,
		ORG_FAMILY_ID = 2,
		ORG_MAX_ID = 3,
	}

	/// <summary>
	/// Failure is the 0 member, so an unset result reads as failed.
	/// </summary>
	public enum EnmPWorldChallengeResult
	{
		ENM_CHALLENGE_PWORLD_RESULT_FAILED = 0,
		ENM_CHALLENGE_PWORLD_RESULT_SUCCESS = 1,
	}

	/// <summary>
	/// Difficulties run 0 to 2, and the default is ENM_PWORLD_DIFFICULTY_EASY.
	/// </summary>
	public enum EnmPWorldDifficulty
	{
		ENM_PWORLD_DIFFICULTY_EASY = 0,
		ENM_PWORLD_DIFFICULTY_NORMAL = 1,
		ENM_PWORLD_DIFFICULTY_HARD = 2,
	}

	public enum EnmPWorldLeftSecsType
	{
		ENM_PWORLD_LEFT_SECS_TYPE_PREPARE = 1,
		ENM_PWORLD_LEFT_SECS_TYPE_FORMAL = 2,
		ENM_PWORLD_LEFT_SECS_TYPE_TIME_OUT = 3,
	}

	/// <summary>
	/// States start at 1, so a zeroed field matches no state.
	/// </summary>
	public enum EnmPersonWaterState
	{
		ENM_PERSON_WATER_INIT = 1,
		ENM_PERSON_WATER_FINISH = 2,
		ENM_PERSON_WATER_CLOSE = 3,
	}

	public enum EnmProductBriefInfoType
	{
		ENM_PRODUCT_BRIEF_INFO_TYPE_ID = 1,
		ENM_PRODUCT_BRIEF_INFO_TYPE_STRING = 2,
	}

	/// <summary>
	/// Kinds 1 to 6 are contiguous, and 0 is unnamed.
	/// </summary>
	public enum EnmTextInfoType
	{
		ENM_TEXT_INFO_TYPE_STRING = 1,
		ENM_TEXT_INFO_TYPE_COUNTRYID = 2,
		ENM_TEXT_INFO_TYPE_DAY = 3,
		ENM_TEXT_INFO_TYPE_SILVER = 4,
		ENM_TEXT_INFO_TYPE_MAPID = 5,
		ENM_TEXT_INFO_TYPE_COLOR = 6,
	}

	/// <summary>
	/// Shares the values 1 and 2 and the NORMAL and TWO_CONFIRMATION suffixes with
	/// EnmReqUpgradeYuXiType, yet the two are separate types and need a cast to convert.
	/// </summary>
	public enum EnmReqRemoveYuXiProtectType
	{
		ENM_REQ_REMOVE_YUXI_PROTECT_TYPE_NORMAL = 1,
		ENM_REQ_REMOVE_YUXI_PROTECT_TYPE_TWO_CONFIRMATION = 2,
	}

	public enum EnmReqUpgradeYuXiType
	{
		ENM_REQ_UPGRADE_YUXI_TYPE_NORMAL = 1,
		ENM_REQ_UPGRADE_YUXI_TYPE_TWO_CONFIRMATION = 2,
	}

	public enum EnmSeasonBettingType
	{
		ENM_SEASON_BETTING_KUAFU_FAMILY_CUP = 1,
	}

	public enum EnmSetKingType
	{
		ENM_SET_KING_TYPE_GRANT = 1,
		ENM_SET_KING_TYPE_REVOKE = 2,
		ENM_SET_KING_TYPE_WIN_CITY_WAR = 3,
	}

	public enum EnmSgzBattleType
	{
		ENM_SGZ_BATTLE_TYPE_LEGION_ROB = 1,
		ENM_SGZ_BATTLE_TYPE_CITY = 2,
	}

	public enum EnmSgzBuildType
	{
		ENM_SGZ_CITY_BUILD_TYPE_CASTLE = 1,
		ENM_SGZ_CITY_BUILD_TYPE_TREASURE = 2,
		ENM_SGZ_CITY_BUILD_TYPE_ARMY = 3,
		ENM_SGZ_CITY_BUILD_TYPE_GOLD = 4,
		ENM_SGZ_CITY_BUILD_TYPE_WINE = 5,
	}

	/// <summary>
	/// ENM_SGZ_CITY_BATTLE_END_REASON_NONE is 0, so the default value means no end reason.
	/// </summary>
	public enum EnmSgzCityBattleEndReason
	{
		ENM_SGZ_CITY_BATTLE_END_REASON_NONE = 0,
		ENM_SGZ_CITY_BATTLE_END_REASON_PWORLD_CREATE_TIMEOUT = 1,
		ENM_SGZ_CITY_BATTLE_END_REASON_BATTLE_REPORT_TIMEOUT = 2,
		ENM_SGZ_CITY_BATTLE_END_REASON_NORMAL = 3,
		ENM_SGZ_CITY_BATTLE_END_REASON_FATAL = 4,
		ENM_SGZ_CITY_BATTLE_END_REASON_CREATE_PWORLD_FAILED = 5,
	}

	/// <summary>
	/// Statuses run 0 to 4 in declared order, with INIT as the default.
	/// </summary>
	public enum EnmSgzCityBattleStatus
	{
		ENM_SGZ_CITY_BATTLE_STATUS_INIT = 0,
		ENM_SGZ_CITY_BATTLE_STATUS_AUCTION_FIN = 1,
		ENM_SGZ_CITY_BATTLE_STATUS_PREWAR_NOTIFY = 2,
		ENM_SGZ_CITY_BATTLE_STATUS_IN_BATTLE = 3,
		ENM_SGZ_CITY_BATTLE_STATUS_BATTLE_END = 4,
	}

	public enum EnmSgzCityBattleWinerFlag
	{
		ENM_SGZ_CITY_BATTLE_WINER_FLAG_NONE = 0,
		ENM_SGZ_CITY_BATTLE_WINER_FLAG_ATTACK = 1,
		ENM_SGZ_CITY_BATTLE_WINER_FLAG_DEFENCE = 2,
	}

	/// <summary>
	/// Shares 0 for INIT, 3 for IN_BATTLE and 4 for the end state with EnmSgzCityBattleStatus, but
	/// 1 and 2 carry different names. Equal numbers across the two types mean nothing unless code
	/// maps them.
	/// </summary>
	public enum EnmSgzCityClientStatus
	{
		ENM_SGZ_CITY_CLIENT_STATUS_INIT = 0,
		ENM_SGZ_CITY_CLIENT_STATUS_PRE_WAR_PREPARE = 1,
		ENM_SGZ_CITY_CLIENT_STATUS_PRE_WAR_NTF = 2,
		ENM_SGZ_CITY_CLIENT_STATUS_IN_BATTLE = 3,
		ENM_SGZ_CITY_CLIENT_STATUS_END = 4,
	}

	/// <summary>
	/// Only 1 and 2 are named, so an unset flag of 0 is neither not-initialised nor initialised.
	/// </summary>
	public enum EnmSgzCityDatInitFlag
	{
		ENM_SGZ_CITY_DATA_NOT_INIT = 1,
		ENM_SGZ_CITY_DATA_HAVE_INIT = 2,
	}

	public enum EnmSgzRecruitMingJiangType
	{
		ENM_SGZ_RECRUIT_MINGJIANG_TYPE_NORMAL = 1,
		ENM_SGZ_RECRUIT_MINGJIANG_TYPE_ADVANCE = 2,
	}

	public enum EnmSgzRobStatus
	{
		ENM_SGZ_ROB_STATUS_GEN = 1,
		ENM_SGZ_ROB_STATUS_IN_BATTLE = 2,
		ENM_SGZ_ROB_STATUS_END = 3,
	}

	/// <summary>
	/// Position 0 is ENM_SHENBING_BATTLE_POS_NO, and the three real positions are 1 to 3.
	/// </summary>
	public enum EnmShenBingBattlePos
	{
		ENM_SHENBING_BATTLE_POS_NO = 0,
		ENM_SHENBING_BATTLE_POS_TOP = 1,
		ENM_SHENBING_BATTLE_POS_LEFT = 2,
		ENM_SHENBING_BATTLE_POS_RIGHT = 3,
	}

	public enum EnmSimpleActAttrID
	{
		SIMPLE_ACT_ATTR_REAL_NAME_CHECK = 1,
	}

	/// <summary>
	/// Each value is a separate power of two, bits 0, 2, 4 and 6. The type has no Flags attribute,
	/// so an OR such as 4 | 16 = 20 is not a member, and its ToString gives "20", not the member
	/// names.
	/// </summary>
	public enum EnmSnsVipType
	{
		ENM_SNS_VIP_TYPE_NORMAL = 1,
		ENM_SNS_VIP_TYPE_BLUE = 4,
		ENM_SNS_VIP_TYPE_SUPER = 16,
		ENM_SNS_VIP_TYPE_XINYUE = 64,
	}

	/// <summary>
	/// Success is 0 and every failure is negative, from -4 to -1, so a test for a value below 0
	/// catches all failures. An unset result reads as ENM_SUMMON_RESULT_SUCC.
	/// </summary>
	public enum EnmSummonResult
	{
		ENM_SUMMON_RESULT_CANNOT_CHANGE_MAP = -4,
		ENM_SUMMON_RESULT_CANNOT_MEET_SUMMON_CONDITION = -3,
		ENM_SUMMON_RESULT_REFUSE = -2,
		ENM_SUMMON_RESULT_NOT_ONLINE = -1,
		ENM_SUMMON_RESULT_SUCC = 0,
	}

	/// <summary>
	/// Identifiers 1 to 15 are contiguous, so a check of 1 to 15 matches exactly the named systems.
	/// </summary>
	public enum EnmSysID
	{
		ENM_QI_TIAN_LE_ACT = 1,
		ENM_CITY_WAR = 2,
		ENM_UPDATE_COMPENSATION_ACT = 3,
		ENM_LIMIT_FLOWER_ACT_DATA = 4,
		ENM_TJBD_ACT_LIMIT_DATA = 5,
		ENM_LUCKY_LADY_ACT_DATA = 6,
		ENM_OPERATION_BOSS_ACT_LIMIT_DATA = 7,
		ENM_SPRING_GIFT_ACT_DATA = 8,
		ENM_SHENBING_BREED_ACT_DATA = 9,
		ENM_FAMILY_BEAST_ACT_DATA = 10,
		ENM_KING_TREASURE_ACT_COMM_DATA = 11,
		ENM_KING_TREASURE_ACT_ACC_AWARD_DATA = 12,
		ENM_NEW_SVR_WAR_ACT_SCORE_REC_WAR_ADD = 13,
		ENM_NEW_SVR_WAR_ACT_SCORE_REC_TRANS_COUNTRY_DEDUCT = 14,
		ENM_NEW_SVR_WAR_ACT_COMM_DATA = 15,
	}

	/// <summary>
	/// Mail types are 1 to 3, and a default of 0 matches none.
	/// </summary>
	public enum EnmSystemMailType
	{
		MAIL_TYPE_SYSTEM = 1,
		MAIL_TYPE_PLAYER = 2,
		MAIL_TYPE_IDIP = 3,
	}

	public enum EnmTaoNiActOpenStat
	{
		ENM_TAONI_ACT_STAT_OPEN = 1,
		ENM_TAONI_ACT_STAT_CLOSE = 2,
	}

	public enum EnmTaoNiActRefreshType
	{
		ENM_TAONI_ACT_REFRESH_TYPE_NORMAL = 1,
		ENM_TAONI_ACT_REFRESH_TYPE_STRONG = 2,
	}

	public enum EnmThanksBackActType
	{
		THANKS_BACK_ACT_TYPE_RETURN = 1,
		THANKS_BACK_ACT_TYPE_LEVEL = 2,
		THANKS_BACK_ACT_TYPE_LOGIN = 3,
		THANKS_BACK_ACT_TYPE_CHARGE = 4,
	}

	public enum EnmThiefBossStat
	{
		ENM_THIEF_BOSS_NOT_KILLED = 0,
		ENM_THIEF_BOSS_KILLED = 1,
	}

	public enum EnmTogetherSpaFlag
	{
		ENM_TOGETHER_SPA_FLAG_NONE = 0,
		ENM_TOGETHER_SPA_FLAG_INVITER = 1,
		ENM_TOGETHER_SPA_FLAG_BE_INVITED = 2,
	}

	public enum EnmTogetherSpaRelaType
	{
		ENM_TOGETHER_SPA_RELA_TYPE_MATE = 1,
		ENM_TOGETHER_SPA_RELA_TYPE_JIEYI = 2,
		ENM_TOGETHER_SPA_RELA_TYPE_FRIEND = 3,
		ENM_TOGETHER_SPA_RELA_TYPE_STRANGER = 4,
	}

	public enum EnmTogetherSpaStatus
	{
		ENM_TOGETHER_SPA_STATUS_NONE = 0,
		ENM_TOGETHER_SPA_STATUS_PREPARE = 1,
		ENM_TOGETHER_SPA_STATUS_START = 2,
		ENM_TOGETHER_SPA_STATUS_END = 3,
	}

	/// <summary>
	/// Zero is OK and the errors run 1 to 11 except 4, which is unnamed, so a nonzero value does
	/// not always map to a member.
	/// </summary>
	public enum EnmTransferErr
	{
		ENM_TRANSFER_ERR_OK = 0,
		ENM_TRANSFER_ERR_WRONG_MAP = 1,
		ENM_TRANSFER_ERR_MAP_UNREACHED = 2,
		ENM_TRANSFER_ERR_CD = 3,
		ENM_TRANSFER_ERR_NOT_ENOUGH_MONEY = 5,
		ENM_TRANSFER_ERR_NOT_BAG_FULL = 6,
		ENM_TRANSFER_ERR_SYS = 7,
		ENM_TRANSFER_ERR_POINT_UNSTAND = 8,
		ENM_TRANSFER_ERR_PWORLD = 9,
		ENM_TRANSFER_ERR_FOREIGN = 10,
		ENM_TRANSFER_ERR_COUNTYR_WAR = 11,
	}

	public enum EnmTreasureMapEventType
	{
		ENM_TREASURE_MAP_EVENT_TYPE_NONE = 0,
		ENM_TREASURE_MAP_EVENT_TYPE_LOTTERY = 1,
		ENM_TREASURE_MAP_EVENT_TYPE_PWORLD = 2,
	}

	/// <summary>
	/// States run 0 to 3, and NONE is the default.
	/// </summary>
	public enum EnmTreasureMapStatus
	{
		ENM_TREASURE_MAP_STATUS_NONE = 0,
		ENM_TREASURE_MAP_STATUS_GET_HUNT_POS = 1,
		ENM_TREASURE_MAP_STATUS_GET_MAP_EVENT = 2,
		ENM_TREASURE_MAP_STATUS_SHOW_LOTTERY_AWARD = 3,
	}

	/// <summary>
	/// Aside from NONE at 0, the named values are 41 to 44, so 1 to 40 and anything above 44 are
	/// unnamed.
	/// </summary>
	public enum EnmTreasureMapType
	{
		ENM_TREASURE_MAP_TYPE_NONE = 0,
		ENM_TREASURE_MAP_TYPE_SILVER = 41,
		ENM_TREASURE_MAP_TYPE_GOLD = 42,
		ENM_TREASURE_MAP_TYPE_DIAMOND = 43,
		ENM_TREASURE_MAP_TYPE_EPIC = 44,
	}

	/// <summary>
	/// Success is 0, and 1 is the only other named result.
	/// </summary>
	public enum EnmUserGuideResult
	{
		ENM_USER_GUIDE_RET_SUCC = 0,
		ENM_USER_GUIDE_RET_RECORD_EXIST = 1,
	}

	/// <summary>
	/// CAN_ATTACK is 0, so an unset status reads as attackable. Values run to 4.
	/// </summary>
	public enum EnmWCKingStatuaryStatus
	{
		ENM_WC_KING_STAUTUARY_STATUS_CAN_ATTACK = 0,
		ENM_WC_KING_STAUTUARY_STATUS_HURTED = 1,
		ENM_WC_KING_STAUTUARY_STATUS_CANNOT_ATTACK = 2,
		ENM_WC_KING_STAUTUARY_STATUS_NANMAN = 3,
		ENM_WC_KING_STAUTUARY_STATUS_NANMAN_HURTED = 4,
	}

	public enum EnmWeddingActID
	{
		ENM_WEDDING_ACT_XUNYOU = 1,
		ENM_WEDDING_ACT_XIYAN = 2,
	}

	/// <summary>
	/// States run 0 to 2, with NONE as the default.
	/// </summary>
	public enum EnmWeddingActState
	{
		ENM_WEDDING_ACT_STATE_NONE = 0,
		ENM_WEDDING_ACT_STATE_OPENED = 1,
		ENM_WEDDING_ACT_STATE_FINISHED = 2,
	}

	/// <summary>
	/// ENM_WEDDING_TYPE_PUTONG is 0, so a default field selects it.
	/// </summary>
	public enum EnmWeddingType
	{
		ENM_WEDDING_TYPE_PUTONG = 0,
		ENM_WEDDING_TYPE_XIQING = 1,
		ENM_WEDDING_TYPE_SHEHUA = 2,
	}

	public enum EnmWishTargetType
	{
		ENM_WISH_TARGET_TYPE_BOTH = 1,
		ENM_WISH_TARGET_TYPE_GROOM = 2,
		ENM_WISH_TARGET_TYPE_BRIDE = 3,
	}

	/// <summary>
	/// Guest actions are 1 to 3. ENM_XIYAN_GUEST_ACT_YINJIU is 2, while the host enum below has
	/// ENM_XIYAN_HOST_ACT_YINJIU at 3, so the matching suffix does not mean a matching number.
	/// </summary>
	public enum EnmXiyanGuestActID
	{
		ENM_XIYAN_GUEST_ACT_SUILI = 1,
		ENM_XIYAN_GUEST_ACT_YINJIU = 2,
		ENM_XIYAN_GUEST_ACT_ZHUFU = 3,
	}

	/// <summary>
	/// Host actions are 1 to 4, and the default of 0 names none of them.
	/// </summary>
	public enum EnmXiyanHostActID
	{
		ENM_XIYAN_HOST_ACT_INVITE = 1,
		ENM_XIYAN_HOST_ACT_BAITANG = 2,
		ENM_XIYAN_HOST_ACT_YINJIU = 3,
		ENM_XIYAN_HOST_ACT_DONGFANG = 4,
	}
}
