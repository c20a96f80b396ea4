/// <summary>
/// 数据结构表
/// </summary>
namespace pelnelix
{
	#region 枚举
	
	/// <summary>
	/// There are only two members, both nonzero. A zero, or any value above 2 read from data, casts
	/// without error but matches neither member.
	/// </summary>
	public enum AwardType {
		CURRENCY = 1, //货币类型
		ITEM = 2, // 道具
	}

    public enum BenefitCommonEnum
    {
        /// <summary>
        /// Only 0 and 99 are defined, so no value between them has a name.
        /// </summary>
        XSGIFT_RECHARGE_ACCUM_GRADE = 0,
        BENEFIT_AWARD_DAILY_SIGNIN_SPECIAL_DAY = 99,
    }

    public enum BenefitTabShowType
    {
        /// <summary>
        /// NEVER is 0, so a default-initialised BenefitTabShowType reads as
        /// BENEFIT_TAB_SHOW_TYPE_NEVER rather than as unset.
        /// </summary>
        BENEFIT_TAB_SHOW_TYPE_NEVER = 0,
        BENEFIT_TAB_SHOW_TYPE_ALWAYS = 1,
        BENEFIT_TAB_SHOW_TYPE_BY_COND = 2,
    }

    public enum BenefitTabType
    {
        /// <summary>
        /// Members fall into two ranges: 1 to 16 for the BENEFIT_TYPE_ names, and 65 to 77 for the
        /// XSGIFT_TYPE_ names plus BENEFIT_TYPE_SPECIAL. The value 11 is absent from the first
        /// range, so (BenefitTabType)11 has no name.
        /// </summary>
        BENEFIT_TYPE_DAILY_SIGNIN = 1,
        BENEFIT_TYPE_ONLINE_TIME = 2,
        BENEFIT_TYPE_REACH_LEVEL = 3,
        BENEFIT_TYPE_FAMILY_GAME = 4,
        BENEFIT_TYPE_JOIN_WAR = 5,
        BENEFIT_TYPE_LEVEL_SEAL = 6,
        BENEFIT_TYPE_WEB_SURVEY = 7,
        BENEFIT_TYPE_XGAME_RETURN = 8,
        BENEFIT_TYPE_TJBD_ACT = 9,
        BENEFIT_TYPE_CDK_EXCHANGE = 10,
        BENEFIT_TYPE_NEWEST = 12,
        BENEFIT_TYPE_TIMER = 13,
        BENEFIT_TYPE_GAME_TARGET = 14,
        BENEFIT_TYPE_OPETATION_BOSS_ACT = 15,
        BENEFIT_TYPE_ANNIVERSARY_ACT = 16,
        XSGIFT_TYPE_ACTIVE = 65,
        XSGIFT_TYPE_FESTIVAL = 66,
        XSGIFT_TYPE_RECHARGE = 67,
        XSGIFT_TYPE_CONSUME = 68,
        XSGIFT_TYPE_GROWTH_FUND = 69,
        XSGIFT_TYPE_NEW_RECHARGE = 70,
        XSGIFT_TYPE_TPAY_BUY_GOODS = 71,
        XSGIFT_TYPE_NORMAL_RECHARGE = 72,
        XSGIFT_TYPE_NORMAL_CONSUME = 73,
        XSGIFT_TYPE_REAL_NAME_CHECK = 74,
        XSGIFT_TYPE_NEW_YEAR_FUND = 75,
        XSGIFT_TYPE_THANKS_BACK = 76,
        /// <summary>
        /// BENEFIT_TYPE_NONE is 0 even though it is declared after 76, because its value is
        /// explicit; declaration order sets no value here.
        /// </summary>
        BENEFIT_TYPE_NONE = 0,
        /// <summary>
        /// The next three names are aliases: ENM_BENEFIT_SIGN is 1, BENEFIT_TYPE_FUND is 69 and
        /// BENEFIT_TYPE_SENSOR is 7. A switch cannot hold case labels for both an alias and its
        /// source, since they are the same constant. ToString on such a value may print either
        /// name.
        /// </summary>
        ENM_BENEFIT_SIGN = BENEFIT_TYPE_DAILY_SIGNIN,
        BENEFIT_TYPE_FUND = XSGIFT_TYPE_GROWTH_FUND,
        BENEFIT_TYPE_SENSOR = BENEFIT_TYPE_WEB_SURVEY,
        BENEFIT_TYPE_SPECIAL = 77,
    }

    public enum C_RecallAwardType
    {
        /// <summary>
        /// The digits at the end of the names do not match the values: ONLINE_1 is 2, ONLINE_2 is
        /// 3, ONLINE_3 is 4 and ONLINE_7 is 5. A number taken from a name suffix therefore cannot
        /// simply be cast to this enum.
        /// </summary>
        ENM_AWARD_RECALL_LOSS_FRIND = 1,
        ENM_AWARD_LOSS_FRIND_ONLINE_1 = 2,
        ENM_AWARD_LOSS_FRIND_ONLINE_2 = 3,
        ENM_AWARD_LOSS_FRIND_ONLINE_3 = 4,
        ENM_AWARD_LOSS_FRIND_ONLINE_7 = 5,
    }

    public enum ActivityType
    {
        /// <summary>
        /// ActiveAwardActivityType below declares the same 21 names with the same values, 0 to 20.
        /// The two are distinct types, so moving a value between them needs an explicit cast, which
        /// keeps the number. A member added to one is not present in the other.
        /// </summary>
        ACTIVITY_NONE = 0,
        ACTIVITY_TOUZHU = 1,
        ACTIVITY_YUNBIAO = 2,
        ACTIVITY_FAMILY = 3,
        ACTIVITY_FUBEN = 4,
        ACTIVITY_COMPOSITION = 5,	//合成
        ACTIVITY_JIMAOXIN = 6,		//急贸信
        ACTIVITY_GUOZHAN = 7,		//国战
        ACTIVITY_CUILIAN = 8,		//淬炼
        ACTIVITY_DIAMOND = 9,		//钻石抽奖
        ACTIVITY_TOUJING = 10,		//投井
        ACTIVITY_RIDER = 11,		//坐骑
        ACTIVITY_RIDER_EQUIP_QUALITY = 12,	//坐骑装备品階
        ACTIVITY_RIDER_EQUIP_STARLEVEL = 13,	//坐骑装备星数
        ACTIVITY_KILL_NUM = 14,			//杀戮数
        ACTIVITY_FUJIANG_SHOUJI = 15,	//副将收集
        ACTIVITY_JINGLIAN = 16,			//精炼
        ACTIVITY_QUNYING = 17,			//群英会
        ACTIVITY_FUJIANG_YANGCHNEG = 18,//副将养成
        ACTIVITY_MINGJIANG = 19,	//名将					
        ACTIVITY_ROLELEVEL = 20,	//玩家等级				
    }

    //! 王位上的国家官员的类型
    public enum ENMCountryOfficialType
    {
        /// <summary>
        /// INVALID is 0, so an unset official type reads as ENM_COUNTRY_OFFICIAL_TYPE_INVALID.
        /// </summary>
        ENM_COUNTRY_OFFICIAL_TYPE_INVALID  = 0,
        ENM_COUNTRY_OFFICIAL_TYPE_ROYAL    = 1,	// 君：刺史
        ENM_COUNTRY_OFFICIAL_TYPE_HIGH     = 2,	// 卿：类似宰相丞相职位
        ENM_COUNTRY_OFFICIAL_TYPE_NORMAL   = 3,	// 臣：类似尚书丞相器状态
        ENM_COUNTRY_OFFICIAL_TYPE_HUANGZU  = 4,	// 皇族
        ENM_COUNTRY_OFFICIAL_TYPE_TAICHANG = 5,	// 太常
    }


    public enum ActiveAwardActivityType
    {
        /// <summary>
        /// This enum mirrors ActivityType member for member. For example, ACTIVITY_GUOZHAN is 7 in
        /// both, so (ActiveAwardActivityType)ActivityType.ACTIVITY_GUOZHAN yields ACTIVITY_GUOZHAN.
        /// </summary>
        ACTIVITY_NONE = 0,
        ACTIVITY_TOUZHU = 1,
        ACTIVITY_YUNBIAO = 2,
        ACTIVITY_FAMILY = 3,
        ACTIVITY_FUBEN = 4,
        ACTIVITY_COMPOSITION = 5,	//合成
        ACTIVITY_JIMAOXIN = 6,		//急贸信
        ACTIVITY_GUOZHAN = 7,		//国战
        ACTIVITY_CUILIAN = 8,		//淬炼
        ACTIVITY_DIAMOND = 9,		//钻石抽奖
        ACTIVITY_TOUJING = 10,		//投井
        ACTIVITY_RIDER = 11,		//坐骑
        ACTIVITY_RIDER_EQUIP_QUALITY = 12,	//坐骑装备品阶
        ACTIVITY_RIDER_EQUIP_STARLEVEL = 13,	//坐骑装备星数
        ACTIVITY_KILL_NUM = 14,			//杀戮数
        ACTIVITY_FUJIANG_SHOUJI = 15,	//副将收集	
        ACTIVITY_JINGLIAN = 16,			//精炼
        ACTIVITY_QUNYING = 17,			//群英会
        ACTIVITY_FUJIANG_YANGCHNEG = 18,//副将养成
        ACTIVITY_MINGJIANG = 19,	//名将
        ACTIVITY_ROLELEVEL = 20,	//玩家等级
    }

    public enum EnmActorStateFlag
    {
        /// <summary>
        /// States are numbered 0 to 22 with no gaps.
        /// </summary>
        ENM_STATE_ID_UNKNOWN     = 0,
        ENM_STATE_ID_IDLE        = 1,
        ENM_STATE_ID_MOVE        = 2,
        ENM_STATE_ID_DEAD        = 3,
        ENM_STATE_ID_FIXBODY     = 4,
        ENM_STATE_ID_VERTIGO     = 5,
        ENM_STATE_ID_SKILL       = 6,
        ENM_STATE_ID_GATHER      = 7,
        ENM_STATE_ID_CHANGEBODY  = 8,
        ENM_STATE_ID_STEAL_PIG   = 9,
        ENM_STATE_ID_FROZEN      = 10,
        ENM_STATE_ID_BLEED       = 11,
        ENM_STATE_ID_FIRING      = 12,
        ENM_STATE_ID_POISONING   = 13,
        ENM_STATE_ID_FROSTBITE   = 14,
        ENM_STATE_ID_SPA         = 15,
        ENM_STATE_ID_DRINK       = 16,
        ENM_STATE_ID_WU_DI       = 17,
        ENM_STATE_ID_FLY         = 18,	//!< 飞行状态
        ENM_STATE_ID_PLAYSTORY   = 19,	//!< 剧情状态
	    ENM_STATE_ID_INVISIBLE   = 20,	//! 不可见状态
	    ENM_STATE_ID_DANCE			= 21,	//! 跳舞状态
	    ENM_STATE_ID_XIYANDRINK		= 22,	//! 喝洗眼水
	    /// <summary>
	    /// ENM_STATE_ID_NONE and Invalid both alias ENM_STATE_ID_UNKNOWN, which gives value 0 three
	    /// names. A default-initialised state therefore equals all three, and ToString on it may
	    /// return any one of them.
	    /// </summary>
	    ENM_STATE_ID_NONE = ENM_STATE_ID_UNKNOWN,
	    Invalid = ENM_STATE_ID_UNKNOWN,
    };

    public enum RefreshMsgInfoType
	{
        /// <summary>
        /// This enum has the same names and codes as bralevan.RefreshMsgInfoType. The two are
        /// separate types, so passing a value across namespaces needs an explicit cast, which keeps
        /// the number.
        /// </summary>
        REFRESH_TYPE_MAP     = 1,
        REFRESH_TYPE_ZONE    = 2,
        REFRESH_TYPE_COUNTRY = 3,
        REFRESH_TYPE_WORLD   = 4,
    };

    public enum EnmPWorldBatStatusType
    {
        /// <summary>
        /// BATCH_END is 0, so a default-initialised batch status reads as ended, not started.
        /// </summary>
        MACRO_PWORLD_BATCH_END     = 0,
        MACRO_PWORLD_BATCH_START   = 1
    };

    public enum PWorldStatusInfo
    {
        /// <summary>
        /// This enum has the same codes as EnmPWorldEndStatus and bralevan.PWorldStatusInfo.
        /// Success is 2 and failure is 1, and neither is 0, so default(PWorldStatusInfo) is neither
        /// outcome.
        /// </summary>
        MACRO_FAILED_PWORLD_END = 1,
        MACRO_SUCC_PWORLD_END   = 2,
    };

    public enum EnmPWorldCostItemType
	{
        /// <summary>
        /// The zero member is ENTER, so an unset cost type reads as an entry cost.
        /// </summary>
        PWORLD_ITEM_COST_ENTER      = 0, //! 消耗物品为进入副本
        PWORLD_ITEM_COST_OPEN       = 1  //! 消耗物品为开启副本
	};

    public enum EnmPWorldGroupNO
    {
        /// <summary>
        /// There are three group numbers, 1 to 3, and no zero member.
        /// </summary>
        ENM_PWORLD_GROUP_NUMBER_FIRE_BO_WANG_PO        = 1,
        ENM_PWORLD_GROUP_NUMBER_HUANG_JIN_ZHI_LUAN     = 2,
        ENM_PWORLD_GROUP_NUMBER_SI_SHUI_GUAN_BATTLE    = 3
    }

    public enum EnmPWorldExitType
    {
	    /// <summary>
	    /// The four values cover each pairing of STATIC or ENTRANCE with CUR_COUNTRY or
	    /// SELF_COUNTRY. Odd values are the CUR_COUNTRY forms and even values are the SELF_COUNTRY
	    /// forms.
	    /// </summary>
	    ENM_PWORLD_EXIT_TYPE_STATIC_CUR_COUNTRY     = 1,
	    ENM_PWORLD_EXIT_TYPE_STATIC_SELF_COUNTRY    = 2,
	    ENM_PWORLD_EXIT_TYPE_ENTRANCE_CUR_COUNTRY   = 3,
	    ENM_PWORLD_EXIT_TYPE_ENTRANCE_SELF_COUNTRY  = 4
    };

    public enum EnmPWorldReclaimType
    {
        /// <summary>
        /// TIMEOUT is 0, which is also the value an unset reclaim type holds.
        /// </summary>
        ENM_PWORLD_RECLAIM_TIMEOUT     = 0,
        ENM_PWORLD_RECLAIM_NOBODY      = 1,
        ENM_PWORLD_RECLAIM_USERSYSTEM  = 2
    };

    public enum EnmPWorldTimeCycleType
    {
        /// <summary>
        /// NONE is 0. The other two names are written exactly ENM_PWORLD_TIME_CYCLE_ERERYDAY and
        /// ENM_PWORLD_TIME_CYCLE_ERERYWEEK, and lookups by name, such as Enum.Parse, must match
        /// that text.
        /// </summary>
        ENM_PWORLD_TIME_CYCLE_NONE      = 0,
        ENM_PWORLD_TIME_CYCLE_ERERYDAY  = 1,
        ENM_PWORLD_TIME_CYCLE_ERERYWEEK = 2
    };

    public enum EnmPWorldType
    {
        /// <summary>
        /// NONE is 0, and the types run from 1 to 13 without gaps.
        /// </summary>
        ENM_PWORLD_TYPE_NONE            = 0,
        ENM_PWORLD_TYPE_PROTECT_BEAUTY  = 1,
        /// <summary>
        /// This member and ENM_PWROLD_TYPE_STORY use the PWROLD spelling, unlike the rest, and
        /// name-based lookups such as Enum.Parse must use it as written.
        /// </summary>
        ENM_PWROLD_TYPE_TEAM            = 2,
        ENM_PWORLD_TYPE_BUDOKAN         = 3,
        ENM_PWORLD_TYPE_FAMILY          = 4,
        ENM_PWORLD_TYPE_FAMOUS          = 5,
        ENM_PWROLD_TYPE_STORY           = 6,
        ENM_PWORLD_TYPE_STAR_DREAM_LAND = 7,
        ENM_PWORLD_TYPE_CLIMB_TOWER     = 8,
		ENM_PWORLD_TYPE_DONG_ZHUO	= 9,	//!< 出山副本数据的TYPE.
		ENM_PWORLD_TYPE_GO_BACK_HU_LAO	= 10,	//!< 虎牢关返回副本数据的TYPE.
        ENM_PWORLD_TYPE_WAR_PRE_EXPERIENCE		= 11,
        ENM_PWORLD_TYPE_BORDER_PRE_EXPERIENCE	= 12,
        ENM_PWORLD_TYPE_HORSE_EQUIP = 13,
    };

    public enum EnmPWorldDynamicMonsterLevelType
    {
        /// <summary>
        /// NONE is 0, and the single other mode is 1.
        /// </summary>
        MACRO_PWORLD_DYN_MON_LEVEL_NONE                = 0,
        MACRO_PWORLD_DYN_MON_LEVEL_CREATE_PWORLD_PLAYER_LEVEL      = 1 //副本创建时以玩家等级为动态怪物等级
    };

    public enum EnmPWorldEndStatus
    {
        /// <summary>
        /// These are the same two codes as PWorldStatusInfo above and bralevan.PWorldStatusInfo.
        /// </summary>
        MACRO_FAILED_PWORLD_END     = 1,
        MACRO_SUCC_PWORLD_END       = 2
    };

    public enum EnmPWorldNpcEventType
    {
        /// <summary>
        /// Events run from 1 to 8 with no zero member. The fourth is written
        /// MACRO_PWROLD_EVENT_NPC_CONVERSATION, which matters for name-based lookups.
        /// </summary>
        MACRO_PWORLD_EVENT_PWORLD_CREATE     = 1,
        MACRO_PWORLD_EVENT_MONSTER_DIE       = 2,
        MACRO_PWORLD_EVENT_TIME_DELAY        = 3,
        MACRO_PWROLD_EVENT_NPC_CONVERSATION  = 4,
        MACRO_PWORLD_EVENT_MONSTER_DIRECT_PATROL_DISAPPEAR = 5,
        MACRO_PWORLD_EVENT_ARRIVE_POS        = 6,
        MACRO_PWORLD_EVENT_NPC_HURT_HP       = 7,
        MACRO_PWORLD_EVENT_GATHER_NPC        = 8,
    };

    public enum EnmPWorldProcEvent
    {
        /// <summary>
        /// There are two events, 1 and 2, and no zero member.
        /// </summary>
        MACRO_PWORLD_PROC_EVENT_START   = 1,
        MACRO_PWORLD_PROC_EVENT_BOSS    = 2
    };

    public enum EnmPWorldAwardExpType
    {
        /// <summary>
        /// NONE is 0, so default(EnmPWorldAwardExpType) reads as MACRO_PWORLD_AWARD_EXP_NONE.
        /// </summary>
        MACRO_PWORLD_AWARD_EXP_NONE       = 0,//! 奖励经验的类型:无
        MACRO_PWORLD_AWARD_EXP_ABSOLUTE   = 1,//! 奖励经验的类型:绝对
        MACRO_PWORLD_AWARD_EXP_LEVEL      = 2,//! 奖励经验的类型:玩家等级
    };

    public enum EnmPWorldSettleType
    {
        /// <summary>
        /// NONE is 0, so a default value reads as the no-settlement type.
        /// </summary>
        ENM_PWORLD_SETTLE_TYPE_NONE       = 0,//! 结算类型,0: 不结算副本
        ENM_PWORLD_SETTLE_TYPE_COMMON     = 1,//! 结算类型,1: 常规结算
    }

    public enum ENMAssistantCardNoticeFlag
    {
        /// <summary>
        /// There are only two values, and NONE is 0.
        /// </summary>
        ENM_ASSISTANT_CARD_NOTICE_NONE					= 0,
	    ENM_ASSISTANT_CARD_NOTICE_WORLD					= 1
    };

    //! 招募类型
    public enum ENMChooseAssistantCardType
    {
        /// <summary>
        /// FREE is 0 even though it is declared last. Enum.GetValues returns members sorted by
        /// value, so it lists FREE first, and a default-initialised card type reads as FREE.
        /// </summary>
        ENM_CHOOSE_ASSISTANT_BY_BINDGOLD_ONE_TIME		= 1, //绑定元宝招募1次
	    ENM_CHOOSE_ASSISTANT_BY_GOLD_ONE_TIME			= 2, //元宝招募1次
	    ENM_CHOOSE_ASSISTANT_BY_GOLD_FIVE_TIME			= 3, //元宝招募5次
	    ENM_CHOOSE_ASSISTANT_BY_BIND_SILVER_ONE_TIME	= 4, //绑银招募1次
	    ENM_CHOOSEASSISTANT_TYPE_FREE = 0,
    };

	public enum EnmMilitaryLevelAwardType
    {
		/// <summary>
		/// INVALID is 0, so an unset award type reads as ENM_MILITARY_AWARD_INVALID.
		/// </summary>
		ENM_MILITARY_AWARD_INVALID = 0,
		ENM_MILITARY_AWARD_GOLD		  = 1, //-- 元宝
		ENM_MILITARY_AWARD_BIND_GOLD  = 2, //-- 绑定元宝
		ENM_MILITARY_AWARD_SILVER	  = 3, //-- 银两
		ENM_MILITARY_AWARD_BIND_SILVER= 4, //-- 绑银
		ENM_MILITARY_AWARD_ITEM		      = 5, //-- 道具
    }

    public enum EnmBuffPropType
    {
        /// <summary>
        /// COMMON is 0. These values are separate from EnmDebuffPropType, where 1 means
        /// ATTR_DECREASE rather than ATTR_INCREASE, so a raw prop number needs the matching enum to
        /// be read.
        /// </summary>
        ENM_BUFF_PROP_TYPE_COMMON     = 0,
        ENM_BUFF_PROP_TYPE_ATTR_INCREASE = 1,
        ENM_BUFF_PROP_TYPE_IMMUNE    = 2,
        ENM_BUFF_PROP_TYPE_REBOUND   = 3,
    };

    public enum EnmBuffCatgoryType
    {
        /// <summary>
        /// Only 1 and 2 are defined. default(EnmBuffCatgoryType) is 0 and names neither category.
        /// </summary>
        ENM_BUFF_CATGORY_TYPE_BUFF   = 1,
        ENM_BUFF_CATGORY_TYPE_DEBUFF = 2,
    };

    public enum EnmDebuffPropType
    {
        ENM_DEBUFF_PROP_TYPE_COMMON     = 0,
        ENM_DEBUFF_PROP_TYPE_ATTR_DECREASE = 1,
        ENM_DEBUFF_PROP_TYPE_MOVE_CTRL  = 2
    };

    public enum EnmBuffDotType
	{
	    /// <summary>
	    /// UNDEFINE is 0, and the four DOT kinds take 1 to 4.
	    /// </summary>
	    ENUM_BUFF_DOT_TYPE_UNDEFINE = 0,

        ENUM_BUFF_DOT_TYPE_MAX_HP   = 1,// 每帧最大生命DOT

        ENUM_BUFF_DOT_TYPE_CUR_HP   = 2,// 每帧当前生命DOT

        ENUM_BUFF_DOT_TYPE_MAX_MP   = 3,// 每帧最大魔法DOT

        ENUM_BUFF_DOT_TYPE_CUR_MP   = 4,// 每帧当前魔法DOT
	};

    public enum EnmBuffLifeType
	{
        /// <summary>
        /// There is no zero member, so default(EnmBuffLifeType) is not a valid life type.
        /// </summary>
        ENUM_BUFF_TIME_LOGICAL =1,//! 逻辑时间

        //堆叠后，从0时刻重计时
        ENUM_BUFF_TIME_LOGICAL_STACKABLE=2, //! 逻辑可堆叠时间
	};

    // buff影响的属性种类
    public enum EnmBuffInfluenceAttrType
    {
	    /// <summary>
	    /// UNDEFINE is 0, and RATIO and FIX are 1 and 2.
	    /// </summary>
	    ENUM_BUFF_INFLUENCE_ATTR_UNDEFINE = 0,//! 没有对应的属性类型

        ENUM_BUFF_INFLUENCE_ATTR_RATIO    = 1,//! 此类型的属性比例发生影响

        ENUM_BUFF_INFLUENCE_ATTR_FIX      = 2,//! 此类型的属性绝对值发生影响
	};

    // LOGIN时是否需要保存buff
    public enum EnmBuffSaveFlag
    {
        /// <summary>
        /// NOSAVE is 0, so an unset flag reads as not saving.
        /// </summary>
        ENUM_BUFF_NOSAVE  = 0,//! 不需要保存

        ENUM_BUFF_YESSAVE = 1,//! 需要保存
    };

    // buff离线的处理方式
    public enum EnmBuffOfflineType
    {
        /// <summary>
        /// CONTINUE is 0, so an unset offline type reads as ENUM_BUFF_OFFLINE_CONTINUE. The second
        /// member's prefix is ENMU_, which name-based lookups must match.
        /// </summary>
        ENUM_BUFF_OFFLINE_CONTINUE     = 0,//! 离线后继续计时

        ENMU_BUFF_OFFLINE_STOP         = 1,//! 离线后停止计时
        
    };

    public enum EnmBuffImmuneSubType
    {
        /// <summary>
        /// Neither this enum nor EnmBuffReboundSubType has a zero member; both number their
        /// subtypes from 1.
        /// </summary>
        ENM_BUFF_IMMUNE_WUDI = 1,//! 免疫无敌

        ENM_BUFF_IMMUNE_MOVE_CTRL = 2,//! 免疫定身减速
    };

    public enum EnmBuffReboundSubType
    {
        ENM_BUFF_REBOUND_HURT_REFLECT = 1,//! 反弹伤害
    };

    public enum EnmDebuffMoveCtrlType
    {
        /// <summary>
        /// These codes are not interchangeable with EnmActorStateFlag. FIXBODY is 1 here but 4
        /// there, VERTIGO is 3 here but 5 there, and FROZEN is 4 here but 10 there. Mapping between
        /// the two enums needs an explicit table or switch, not a cast.
        /// </summary>
        ENM_DEBUFF_MOVE_CTRL_TYPE_FIXBODY    = 1,
        ENM_DEBUFF_MOVE_CTRL_TYPE_SLOWSPEED  = 2,
        ENM_DEBUFF_MOVE_CTRL_TYPE_VERTIGO    = 3,
        ENM_DEBUFF_MOVE_CTRL_TYPE_FROZEN     = 4
    };

    // buff在状态表中与之前相同命名的BUFF的叠加关系
    public enum EnmBuffState
    {
	    /// <summary>
	    /// UNDEFINE is 0, so an unset state reads as having no stacking relation. MUTEX, REPLACE
	    /// and SHARE take 1 to 3.
	    /// </summary>
	    ENUM_BUFF_STATE_UNDEFINE=0,//! 没有和哪些同命的关系，也没有关系

        ENUM_BUFF_STATE_MUTEX = 1,//! 互斥，删除新的保留老的

        ENUM_BUFF_STATE_REPLACE = 2,//! 替换，删除老的保留新的

        ENUM_BUFF_STATE_SHARE = 3,//! 可以叠加 
	};

    // buff表现类型
    public enum EnmBuffBehaviorType
	{
        /// <summary>
        /// NOACTION is 0, and the behaviours run from 1 to 4.
        /// </summary>
        ENM_BUFF_BEHAVIOR_ID_NOACTION = 0,

        ENM_BUFF_BEHAVIOR_ID_PLAY_EFFECT = 1,

        ENM_BUFF_BEHAVIOR_ID_SCALE = 2,

        ENM_BUFF_BEHAVIOR_ID_CHANGE_MODEL = 3,

        ENM_BUFF_BEHAVIOR_ID_CHANGE_TEX = 4,
	};

    public enum ConsignmentCateID
    {
		/// <summary>
		/// Value 8 is not declared, so (ConsignmentCateID)8 is unnamed. The numbering resumes at 9
		/// and 10.
		/// </summary>
		CONSIGNMENT_CATE_ID_EQUIP		= 1, //! 装备：武器、战甲、坐骑
		CONSIGNMENT_CATE_ID_ARMOR		= 2, //! 战甲
		CONSIGNMENT_CATE_ID_JEWELRY		= 3, //! 饰品
		CONSIGNMENT_CATE_ID_MOUTS_EQUIP	= 4, //! 坐骑装备
		CONSIGNMENT_CATE_ID_GEMSTONE	= 5, //! 宝石
		CONSIGNMENT_CATE_ID_MOUTS		= 6, //! 坐骑
		CONSIGNMENT_CATE_ID_GROCERIES	= 7, //! 杂货
		CONSIGNMENT_CATE_ID_GOLD		= 9, //! 金币
		CONSIGNMENT_CATE_ID_SILVER		= 10, //! 银币
	}

    public enum ConsignmentSubCateID
    {
        /// <summary>
        /// Subcategory codes cluster in ranges: 1 and 2, then 11, then 21 to 24, then 31 to 35.
        /// Values in the gaps have no name.
        /// </summary>
        CONSIGNMENT_SUBCATE_ID_WEAPON   = 1,    //! 武器
        CONSIGNMENT_SUBCATE_ID_ARMOR    = 2,    //! 战甲
        CONSIGNMENT_SUBCATE_ID_MOUTS    = 11,   //! 坐骑
        CONSIGNMENT_SUBCATE_ID_KNIFE_RUNE = 21, //! 刀符
        CONSIGNMENT_SUBCATE_ID_FAN_RUNE   = 22, //! 蒲扇符
        CONSIGNMENT_SUBCATE_ID_ARROW_RUNE = 23, //! 神弓符
        CONSIGNMENT_SUBCATE_ID_SWORD_RUNE = 24, //! 盖世剑符
        CONSIGNMENT_SUBCATE_ID_SOLDIER_SOUL = 31, //! 将灵魂
        CONSIGNMENT_SUBCATE_ID_CAPTAIN_SOUL = 32, //! 士灵魂
        CONSIGNMENT_SUBCATE_ID_LVBU_SOUL = 33, //! 吕布灵魂
        CONSIGNMENT_SUBCATE_ID_HUATUO_SOUL = 34, //! 华陀灵魂
        CONSIGNMENT_SUBCATE_ID_ZHANGJIAO_SOUL = 35, //! 张角灵魂
    }

    public enum EnmItemCompositionType
    {
        /// <summary>
        /// EnmItemCompositionType and EnmItemFastuseType both declare a member named None with
        /// value 0. Code that uses both must qualify None with the enum name.
        /// </summary>
        None = 0,
        OneToOne = 1,
        NToOne = 2
    }

    public enum EnmItemFastuseType
    {
        None = 0,
        Once = 1,
        AllTheTime = 2
    }
	
	public enum ComposeFlagType
    {
		/// <summary>
		/// No is 0, so an unset flag reads as No.
		/// </summary>
		No    = 0, //不触发弹窗，直接合成
		Yes   = 1, //触发弹窗
    }
	
	public enum EnmFunShieldType
    {
        /// <summary>
        /// None is 0. Like the two enums above, this type has its own None, so references to it
        /// must be qualified.
        /// </summary>
        None          = 0, //没有类型
        CommonShield  = 1, //普通
        SpeicalShield = 2, //特殊
    }

    public enum ENM_FUNCUNLOCK_ID
    {
        /// <summary>
        /// IDs run from 0 to 14 with no gaps, and NONE is 0.
        /// </summary>
        FUNCUNLOCK_ID_NONE      = 0, //没有id
        FUNCUNLOCK_ID_FULI      = 1, //福利
        FUNCUNLOCK_ID_MALL      = 2, //商城
        FUNCUNLOCK_ID_SPELL     = 3, //心法
        FUNCUNLOCK_ID_RIDE      = 4, //坐骑
        FUNCUNLOCK_ID_LD        = 5, //临帝
        FUNCUNLOCK_ID_ACTIVITY  = 6, //活动
        FUNCUNLOCK_ID_SETTING   = 7, //设置
        FUNCUNLOCK_ID_RANK      = 8, //排行
        FUNCUNLOCK_ID_FRIEND    = 9, //好友
        FUNCUNLOCK_ID_FAMILY    = 10, //家族
        FUNCUNLOCK_ID_SOCIETY   = 11, //社团
		FUNCUNLOCK_ID_SELL      = 12, //摆摊
		FUNCUNLOCK_ID_BAG		= 13, //背包
		FUNCUNLOCK_ID_SheQu 	= 14, //社区
    }

    public enum ENM_FUNCUNLOCK_CDNTYPE
    {
        /// <summary>
        /// NONE is 0, so an unset condition type reads as unconditional.
        /// </summary>
        FUNCUNLOCK_NONE  = 0, //无条件，激活就解锁   
        FUNCUNLOCK_LEVEL = 1, //等级开启
        FUNCUNLOCK_TASK  = 2, //任务开启
    }

    public enum ENMACTIVITY_INVOLE_TYPE
    {
        /// <summary>
        /// Only 1 to 4 are defined. default(ENMACTIVITY_INVOLE_TYPE) is 0, which is not a member.
        /// </summary>
        ENM_ACTIVITY_INVOLE_JUMP = 1,
        ENM_ACTIVITY_INVOLE_OPENUI = 2,
        ENM_ACTIVITY_INVOLE_TRANSFER = 3,
        ENM_ACTIVITY_INVOLE_FAMILY = 4
    }
    public enum ENMACTIVITY_PRODUCT_TYPE
    {
        /// <summary>
        /// Product types run from 1 to 10, with no zero member.
        /// </summary>
        ENM_ACTIVITY_PRODUCT_EXP    = 1,
        ENM_ACTIVITY_PRODUCT_CURRENCY = 2,
        ENM_ACTIVITY_PRODUCT_ITEM   = 3,
        ENM_ACTIVITY_PRODUCT_EQUIP  = 4,
        ENM_ACTIVITY_PRODUCT_CUILIANSHI = 5,
        ENM_ACTIVITY_PRODUCT_ITEM_EX = 6,
        ENM_ACTIVITY_PRODUCT_BOOK       = 7,
        ENM_ACTIVITY_PRODUCT_BINDSILVER = 8,
        ENM_ACTIVITY_PRODUCT_STONE  = 9,
        ENM_ACTIVITY_PRODUCT_EQUIP_EX  = 10,
    }
    public enum ENMACTIVITY_TAB
    {
        /// <summary>
        /// DAILY is 0, so an unset tab reads as the daily tab.
        /// </summary>
        ENM_ACTIVITY_TAB_DAILY  = 0,
        ENM_ACTIVITY_TAB_COUNTY = 1,
        ENM_ACTIVITY_TAB_DUGEON = 2,
        ENM_ACTIVITY_TAB_FAMILY = 3,
        ENM_ACTIVITY_TAB_EXP    = 4,
    }
    public enum ENMACTIVITY_TIMES_TYPE
    {
        /// <summary>
        /// NO_LIMIT is 0, so an unset times type reads as unlimited. DAILY and WEEKLY are 1 and 2.
        /// </summary>
        ENM_ACTIVITY_TIMES_TYPE_NO_LIMIT = 0,
        ENM_ACTIVITY_TIMES_TYPE_DAILY = 1,
        ENM_ACTIVITY_TIMES_TYPE_WEEKLY = 2
    }

    public enum EnmAssistantElementAffinity
    {
        ENM_ASSISTANT_ELE_AFFINITY_WIND				= 1, //! 风
		ENM_ASSISTANT_ELE_AFFINITY_WATER			= 2, //! 水
		ENM_ASSISTANT_ELE_AFFINITY_FIRE				= 3, //! 火
		ENM_ASSISTANT_ELE_AFFINITY_EARTH			= 4, //! 土
		/// <summary>
		/// The four Elm_ names are aliases with values 1 to 4, so each element has two names. A
		/// switch can use only one of each pair as a case label, and ToString may print either
		/// name.
		/// </summary>
		Elm_wind = ENM_ASSISTANT_ELE_AFFINITY_WIND,
		Elm_water = ENM_ASSISTANT_ELE_AFFINITY_WATER,
		Elm_fire = ENM_ASSISTANT_ELE_AFFINITY_FIRE,
		Elm_earth = ENM_ASSISTANT_ELE_AFFINITY_EARTH,
    }

    public enum EnmAssistantQuality
    {
        /// <summary>
        /// Qualities run from 1 to 5, with no zero member.
        /// </summary>
        ENM_ASSISTANT_QUALITY_WHITE = 1,		//! 白色
		ENM_ASSISTANT_QUALITY_BLUE = 2,			//! 蓝色
		ENM_ASSISTANT_QUALITY_YELLOW = 3,		//! 黄色
		ENM_ASSISTANT_QUALITY_GREEN = 4,		//! 绿色
		ENM_ASSISTANT_QUALITY_PURPLE = 5,		//! 紫色
    }


	//! 掉落物的奖励发放类型
	public enum EnmAwardSendType
	{
	    /// <summary>
	    /// Values are 1 to 3, with no zero member.
	    /// </summary>
	    ENM_AWARD_SEND_TYPE_PACKED = 1, //! 打包奖励
	    ENM_AWARD_SEND_TYPE_UNPACKED = 2, //! 非打包奖励
	    ENM_AWARD_SEND_TYPE_MIXED = 3 //! 混合模式（可选非打包奖励与打包奖励）
	}

	//! 诸葛局谋略ID
	public enum EnmBingShuNo
	{
        /// <summary>
        /// Values are numbered 1 to 5, with no zero member.
        /// </summary>
        ENM_BING_SHU_CHUN_QIU_ZUO_ZHUAN = 1, //! 春秋左传
        ENM_BING_SHU_SUN_ZI_BING_FA = 2, //! 孙子兵法
        ENM_BING_SHU_DUN_JIA_TIAN_SHU = 3, //! 遁甲天书
        ENM_BING_SHU_GUI_GU_ZI = 4, //! 鬼谷子
        ENM_BING_SHU_MENG_DE_XING_SHU = 5, //! 孟德新书
	}

	//! 游戏中军徽显示的类型
    public enum EnmCampMarkType
    {
        /// <summary>
        /// The zero member is named Default, so default(EnmCampMarkType) equals
        /// EnmCampMarkType.Default.
        /// </summary>
        Default    = 0,
        MainUIAtlas = 1,
        BundleAtlas = 2,
    }

    //! 团队副本的类型
    public enum EnmRaidType
    {
        /// <summary>
        /// This enum and the next two raid enums each define only 1 and 2, so their default value
        /// of 0 is not a member.
        /// </summary>
        eBOSS  = 1,
        eRush = 2
    }
    
    //! 团队副本的死亡后的处理类型
    public enum EnmRaidDieProcType
    {
        eReborn  = 1,
        eWatch = 2
    }

    //!发送团队副本消息的类型
    public enum EnmRaidMsgType
    {
        eAlert = 1,
        eClientMsgBox = 2
    }

    //! 家族杯
    public enum EnmFamilyCupPosition
    {
        /// <summary>
        /// Positions are 1 and 2, and 0 names nothing.
        /// </summary>
        FAMILY_CUP_POSITION_MASTER       = 1,
        FAMILY_CUP_POSITION_MEMBER       = 2,
    }

    public enum EnmFamilyCupMatchResult
    {
        /// <summary>
        /// This enum has the same member names and values as EnmWoWoMatchResult below. LOSE is 0,
        /// so an unset result in either type reads as a loss.
        /// </summary>
        MATCH_RESULT_LOSE        = 0,
        MATCH_RESULT_WIN         = 1,
    }
    //!唯我称尊门派赛结果类型
    public enum EnmWoWoMatchResult
    {
	    MATCH_RESULT_LOSE		= 0, //→挑战失败
	    MATCH_RESULT_WIN		= 1, //→挑战成功
    }

    public enum EnmQunyingAwardType
    {
        /// <summary>
        /// Award types are 1 to 4, with no zero member.
        /// </summary>
        ENM_QUNYING_AWARD_TYPE_WEEK_RANK=1,//!名望周排行
        ENM_QUNYING_AWARD_TYPE_YESTERDAY_FIRST_WIN=2,//!昨日第一胜利奖励
        ENM_QUNYING_AWARD_TYPE_YESTERDAY_JUDGE=3,//!评鉴奖励
        ENM_QUNYING_AWARD_TYPE_CAN_BAI=4,//!参拜奖励
    }
    //礼器状态
    public enum EnmRitualRes
    {
        /// <summary>
        /// NOT_START is 0, so an unset ritual state reads as not started.
        /// </summary>
        ENM_RITUAL_NOT_START    = 0, //!活动未开始
        ENM_RITUAL_CAN_DROP     = 1  //!恶魔掉落可以拾有
    }

    // 天职类型
    public enum EnmSkyJobType
    {
        /// <summary>
        /// These member names share the ENM_RITUAL_ prefix with EnmRitualRes, but the two types are
        /// unrelated: 1 is ENM_RITUAL_CAN_DROP there and ENM_RITUAL_KUNGFU here.
        /// </summary>
        ENM_RITUAL_KUNGFU     = 1, //坤甲
        ENM_RITUAL_TAOIST     = 2, //乾甲
        ENM_RITUAL_STUDENT    = 3, //天甲
        ENM_RITUAL_MASTER     = 4, //帝甲
    }

	public enum EnmGameTargetActType
	{
	    /// <summary>
	    /// Act types are 1 to 6, with no zero member.
	    /// </summary>
	    ENM_GAME_TARGET_ACT_JOIN_FAMILY = 1, //! 加入家族
		ENM_GAME_TARGET_ACT_OCCUPY_CITY = 2, //! 占领城池
		ENM_GAME_TARGET_ACT_WAR         = 3, //! 参与战场
		ENM_GAME_TARGET_ACT_WIN_WAR     = 4, //! 战场胜利
		ENM_GAME_TARGET_ACT_BE_OFFICIAL = 5, //! 成为官员
		ENM_GAME_TARGET_ACT_EMPEROR     = 6, //! 成为皇帝
	}

	public enum EnmGameTargetIdentity
	{
        /// <summary>
        /// NO is 0, so an unset identity reads as no restriction. Values 1 to 6 pair each condition
        /// with its negation, for example KING as 1 and NOT_KING as 2.
        /// </summary>
        ENM_GAME_TARGET_IDTT_NO          = 0, //! 无限制
		ENM_GAME_TARGET_IDTT_KING        = 1, //! 玩家身份为王
		ENM_GAME_TARGET_IDTT_NOT_KING    = 2, //! 玩家身份非王
		ENM_GAME_TARGET_IDTT_MASTER      = 3, //! 玩家身份为族长
		ENM_GAME_TARGET_IDTT_NOT_MASTER  = 4, //! 玩家身份不为族长
		ENM_GAME_TARGET_IDTT_START_WAR   = 5, //! 称帝开始
		ENM_GAME_TARGET_IDTT_NO_START_WAR= 6, //! 称帝未开始
	}

    public enum EnmGrowthFundTimeType
    {
        /// <summary>
        /// Time bases are 1 to 3, with no zero member.
        /// </summary>
        GROWTH_FUND_TIME_TYPE_ABSOLUTE_TIME     = 1,    //刻度尺上的绝对时间点
        GROWTH_FUND_TIME_TYPE_WORLD_OPEN_TIME   = 2,    //世界开服时间点
        GROWTH_FUND_TIME_TYPE_REGISTER_TIME     = 3,    //玩家注册时间点
    }

    public enum EnmTimeType
    {
        /// <summary>
        /// ONCE is 0, so an unset timer type reads as one-shot.
        /// </summary>
        ENM_TIMER_ONCE       = 0, //! 一次性定时器
        ENM_TIMER_CIRCLE     = 1, //! 循环定时器
    }

    //多人友好度类型     
    public enum F_MultiRelationType
    {
        /// <summary>
        /// Relation types are 1 to 5, with no zero member.
        /// </summary>
        F_ENM_FRDTYPE_MUTUAL = 1,   //相互关系
        F_ENM_FRDTYPE_COUNTRY = 2,   //国家关系
        F_ENM_FRDTYPE_FAMILY = 3,   //势力关系
        F_ENM_FRDTYPE_CITY = 4,   //城池关系
        F_ENM_FRDTYPE_CAMP = 5,  //!< 阵营关系外交关系  
    }

    //屏蔽
    public enum F_ShieldLogAuthor
    {
        /// <summary>
        /// CENTER is 0, so an unset author reads as F_ENM_SHIELDLOGAUTHOR_CENTER.
        /// </summary>
        F_ENM_SHIELDLOGAUTHOR_CENTER = 0,  //中央
        F_ENM_SHIELDLOGAUTHOR_CHEIF = 1,  //禁言     
    }
    //刑法结果
    public enum F_ShieldLogPunishType
    {
        /// <summary>
        /// START is 0 and END is 1.
        /// </summary>
        F_ENM_SHIELDLOGPUNISHTYPE_START = 0,    //封号
        F_ENM_SHIELDLOGPUNISHTYPE_END = 1,    //解封
    }

    //！游戏抽奖功能类型
    public enum EnmRaffleActType
    {
        /// <summary>
        /// Only 1 and 2 are defined; the default of 0 names neither.
        /// </summary>
        RaffleActGame   = 1, //游戏活动
        RaffleActFu     = 2, //福利活动
    }

	//!战场准备各种状态对应的值
	public enum EnmZhancPrepareState
	{
		/// <summary>
		/// Values run from 0 to 4. READY_BEGIN is 0, so an unset prepare state reads as
		/// ENM_ZHANC_READY_BEGIN.
		/// </summary>
		ENM_ZHANC_READY_BEGIN	= 0,	//!战斗开始前准备时间
		ENM_ZHANC_WAR_BEGIN 	= 1,	//!战斗开始
		ENM_ZHANC_WAR_READY  	= 2,	//!战场准备
		ENM_ZHANC_WAR_NONE		= 3, 	//!战场没有什么管理值
		ENM_ZHANC_WAR_READY_SWITCH = 4, //!战场准备状态 => 如果已经开始，出现提示框点击确认切换副本,否则还在战场外待命

	};

	#endregion
}
