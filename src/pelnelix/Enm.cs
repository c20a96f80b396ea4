/*
 * Declares only enumerations, with no methods or shared state, that give fixed integer codes to
 * actor attributes, titles, UI states, channels, items and other game features. Each member is a
 * named integer, so any stored or exchanged value keeps its meaning only while the numbers stay
 * the same; renumbering a member silently changes what existing values mean. Several members are
 * aliases that share another member's value, and a few take their value from constants in
 * net.MACROS_CUTTING_ACTOR_MACRO rather than from a literal here.
 */
using System;

namespace pelnelix
{
    /// <summary>
    /// Literal values run from 1 to 128 with no gaps. In the ranges 1–24 and 27–46 the members come
    /// in pairs: a flat amount on an odd number and its percent form on the next even number. For
    /// example, STRENGTH is 7 and STRENGTH_PERCENT is 8, and WIND_ATTACK is 27 and
    /// WIND_ATTACK_PERCENT is 28. A cast from an int outside every declared value still succeeds
    /// but matches no name.
    /// </summary>
    public enum EnmResActorAttrType
    {
        RES_ACTOR_BASE_ATTR_MAX_HP = 1,
        RES_ACTOR_BASE_ATTR_MAX_HP_PERCENT = 2,
        RES_ACTOR_BASE_ATTR_CUR_HP = 3,
        RES_ACTOR_BASE_ATTR_CUR_HP_PERCENT = 4,
        RES_ACTOR_BASE_ATTR_MAX_MP = 5,
        RES_ACTOR_BASE_ATTR_MAX_MP_PERCENT = 6,
        RES_ACTOR_BASE_ATTR_STRENGTH = 7,
        RES_ACTOR_BASE_ATTR_STRENGTH_PERCENT = 8,
        RES_ACTOR_BASE_ATTR_AGILITY = 9,
        RES_ACTOR_BASE_ATTR_AGILITY_PERCENT = 10,
        RES_ACTOR_BASE_ATTR_STAMINA = 11,
        RES_ACTOR_BASE_ATTR_STAMINA_PERCENT = 12,
        RES_ACTOR_BASE_ATTR_INTELLECT = 13,
        RES_ACTOR_BASE_ATTR_INTELLECT_PERCENT = 14,
        RES_ACTOR_BASE_ATTR_SPIRIT = 15,
        RES_ACTOR_BASE_ATTR_SPIRIT_PERCENT = 16,
        RES_ACTOR_ATTR_MELEE_ATTACK = 17,
        RES_ACTOR_ATTR_MELEE_ATTACK_PERCENT = 18,
        RES_ACTOR_ATTR_MAGIC_ATTCK = 19,
        RES_ACTOR_ATTR_MAGIC_ATTCK_PERCENT = 20,
        RES_ACTOR_ATTR_MELEE_DEFENCE = 21,
        RES_ACTOR_ATTR_MELEE_DEFENCE_PERCENT = 22,
        RES_ACTOR_ATTR_MAGIC_DEFENCE = 23,
        RES_ACTOR_ATTR_MAGIC_DEFENCE_PERCENT = 24,
        RES_ACTOR_ATTR_INT_REFLECT_POINT = 25,
        RES_ACTOR_ATTR_ANTI_ALL_RATE = 26,
        RES_ACTOR_ATTR_WIND_ATTACK = 27,
        RES_ACTOR_ATTR_WIND_ATTACK_PERCENT = 28,
        RES_ACTOR_ATTR_WIND_DEFENCE = 29,
        RES_ACTOR_ATTR_WIND_DEFENCE_PERCENT = 30,
        RES_ACTOR_ATTR_FIRE_ATTACK = 31,
        RES_ACTOR_ATTR_FIRE_ATTACK_PERCENT = 32,
        RES_ACTOR_ATTR_FIRE_DEFENCE = 33,
        RES_ACTOR_ATTR_FIRE_DEFENCE_PERCENT = 34,
        RES_ACTOR_ATTR_WATER_ATTACK = 35,
        RES_ACTOR_ATTR_WATER_ATTACK_PERCENT = 36,
        RES_ACTOR_ATTR_WATER_DEFENCE = 37,
        RES_ACTOR_ATTR_WATER_DEFENCE_PERCENT = 38,
        RES_ACTOR_ATTR_EARTH_ATTACK = 39,
        RES_ACTOR_ATTR_EARTH_ATTACK_PERCENT = 40,
        RES_ACTOR_ATTR_EARTH_DEFENCE = 41,
        RES_ACTOR_ATTR_EARTH_DEFENCE_PERCENT = 42,
        RES_ACTOR_LONG_ATTACK_IMMUNE_POINT = 43,
        RES_ACTOR_LONG_ATTACK_IMMUNE_PERCENT = 44,
        RES_ACTOR_SHORT_ATTACK_IMMUNE_POINT = 45,
        RES_ACTOR_SHORT_ATTACK_IMMUNE_PERCENT = 46,
        RES_ACTOR_ATTR_MELEE_HURT_INCREASE_RATE = 47,
        RES_ACTOR_ATTR_MAGIC_HURT_INCREASE_RATE = 48,
        RES_ACTOR_ATTR_MELEE_HURT_DECREASE_RATE = 49,
        RES_ACTOR_ATTR_MAGIC_HURT_DECREASE_RATE = 50,
        RES_ACTOR_ATTR_BLOW_HIT_RATE = 51,
        RES_ACTOR_ATTR_CRITICAL_STRIKE_RATE = 52,
        RES_ACTOR_ATTR_ANTI_BLOW_HIT_DEFENCE_RATE = 53,
        RES_ACTOR_ATTR_ANTI_CRITICAL_STRIKE_DEFENCE_RETE = 54,
        RES_ACTOR_ATTR_REFLECT_RATE = 55,
        RES_ACTOR_ATTR_DODGE_RATE = 56,
        RES_ACTOR_ATTR_SUNDER_RATE = 57,
        RES_ACTOR_ATTR_PARRY_RATE = 58,
        RES_ACTOR_ATTR_IGNORE_DEFENCE_RATE = 59,
        RES_ACTOR_ATTR_ABSORB_DAMAGE = 60,
        RES_ACTOR_ATTR_ABSORB_DAMAGE_PERCENT = 61,
        RES_ACTOR_ATTR_ATTACK_POINT = 62,
        RES_ACTOR_ATTR_ATTACK_PERCENT = 63,
        RES_ACTOR_ATTR_DEFENCE_POINT = 64,
        RES_ACTOR_ATTR_DEFENCE_PERCENT = 65,
        RES_ACTOR_ATTR_SPEED_NORMAL_POINT = 66,
        RES_ACTOR_ATTR_SPEED_NORMAL_PERCENT = 67,
        RES_ACTOR_ATTR_SPEED_HORSE_POINT = 68,
        RES_ACTOR_ATTR_ABSORB_DAMAGE_TOTAL = 69,
        RES_ACTOR_ATTR_SKILL_DISTANCE = 70,
        RES_ACTOR_ATTR_MELEE_ATTACK_MIN = 71,
        RES_ACTOR_ATTR_MELEE_ATTACK_MAX = 72,
        RES_ACTOR_ATTR_MAGIC_ATTACK_MIN = 73,
        RES_ACTOR_ATTR_MAGIC_ATTACK_MAX = 74,
        RES_ACTOR_ATTR_HIT_RATE = 75,
        RES_ACTOR_ATTR_INT_LONG_ATTACT_IMMUNE_RATE = 76,
        RES_ACTOR_ATTR_INT_SHORT_ATTACT_IMMUNE_RATE = 77,
        RES_ACTOR_ATTR_INT_CRIT_HIT_EXTRA_DAM = 78,
        RES_ACTOR_ATTR_INT_BLOW_HIT_EXTRA_DAM = 79,
        RES_ACTOR_ATTR_INT_CRIT_HIT_IMMUNE = 80,
        RES_ACTOR_ATTR_INT_BLOW_HIT_IMMUNE = 81,
        RES_ACTOR_ATTR_INT_SPEED_HORSE_PERCENT = 82,
        RES_ACTOR_ATTR_INT_FOCUS_HEART_ATTACK_RATE = 83,
        RES_ACTOR_ATTR_INT_FOCUS_HEART_DEFENCE_RATE = 84,
        RES_ACTOR_ATTR_INT_EXTRA_CRIT_RATE = 85,
        RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_CRIT_RATE = 86,
        RES_ACTOR_ATTR_INT_EXTRA_BLOW_RATE = 87,
        RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_BLOW_RATE = 88,
        RES_ACTOR_ATTR_INT_MELEE_HURT_INCREASE_POINT = 89,
        RES_ACTOR_ATTR_INT_MAGIC_HURT_INCREASE_POINT = 90,
        RES_ACTOR_ATTR_INT_MELEE_HURT_DECREASE_POINT = 91,
        RES_ACTOR_ATTR_INT_MAGIC_HURT_DECREASE_POINT = 92,
        RES_ACTOR_ATTR_INT_HURT_INCREASE_POINT = 93,
        RES_ACTOR_ATTR_INT_HURT_DECREASE_POINT = 94,
        RES_ACTOR_ATTR_INT_HURT_INCREASE_RATE = 95,
        RES_ACTOR_ATTR_INT_HURT_DECREASE_RATE = 96,
        RES_ACTOR_ATTR_INT_WUXING_CRIT_RATE = 97,
        RES_ACTOR_ATTR_INT_ANTI_LACHE_RATE = 98,
        RES_ACTOR_ATTR_INT_ANTI_JITUI_RATE = 99,
        RES_ACTOR_ATTR_INT_ANTI_FIXBOY_RATE = 100,
        RES_ACTOR_ATTR_INT_ANTI_SLOWSPEED_RATE = 101,
        RES_ACTOR_ATTR_INT_ANTI_VERTIGO_RATE = 102,
        RES_ACTOR_ATTR_INT_ANTI_ALL_RATE = 103,
        RES_ACTOR_ATTR_INT_ANTI_PROP_DECREASE_RATE = 104,
        RES_ACTOR_ATTR_INT_REFLECT_HURT_PRECENT = 105,
        RES_ACTOR_ATTR_INT_REDUCE_DEFENCE_PERCENT = 106,
        RES_ACTOR_ATTR_INT_REDUCE_DEFENCE_POINT = 107,
        RES_ACTOR_ATTR_INT_DRINK_EXP_PERCENT = 108,
        RES_ACTOR_ATTR_INT_KILL_MONSTER_EXP_ADD_RATE = 109,
        RES_ACTOR_ATTR_INT_HIT_LEVEL = 110,
        RES_ACTOR_ATTR_INT_DODGE_LEVEL = 111,
        RES_ACTOR_ATTR_INT_BLOW_HIT_LEVEL = 112,
        RES_ACTOR_ATTR_INT_ANTI_BLOW_HIT_DEFENCE_LEVEL = 113,
        RES_ACTOR_ATTR_INT_CRITICAL_STRIKE_LEVEL = 114,
        RES_ACTOR_ATTR_INT_ANTI_CRITICAL_STRIKE_DEFENCE_LEVEL = 115,
        RES_ACTOR_ATTR_INT_FOCUS_HEART_ATTACK_LEVEL = 116,
        RES_ACTOR_ATTR_INT_FOCUS_HEART_DEFENCE_LEVEL = 117,
        RES_ACTOR_ATTR_INT_EXTRA_CRIT_LEVEL = 118,
        RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_CRIT_LEVEL = 119,
        RES_ACTOR_ATTR_INT_EXTRA_BLOW_LEVEL = 120,
        RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_BLOW_LEVEL = 121,
        RES_ACTOR_ATTR_INT_MELEE_HURT_INCREASE_LEVEL = 122,
        RES_ACTOR_ATTR_INT_MELEE_HURT_DECREASE_LEVEL = 123,
        RES_ACTOR_ATTR_INT_MAGIC_HURT_INCREASE_LEVEL = 124,
        RES_ACTOR_ATTR_INT_MAGIC_HURT_DECREASE_LEVEL = 125,
        RES_ACTOR_ATTR_INT_WUXING_CRIT_LEVEL = 126,
        RES_ACTOR_ATTR_INT_ANTI_WUXING_CRIT_RATE = 127,
        /// <summary>
        /// This is an alias sharing value 13 with RES_ACTOR_BASE_ATTR_INTELLECT. Enum.ToString on
        /// 13 may return either name, and a switch cannot have case labels for both because they
        /// are the same constant.
        /// </summary>
        RES_ACTOR_ATTR_INTELLI = RES_ACTOR_BASE_ATTR_INTELLECT,
        /// <summary>
        /// This is the highest literal value. A new literal member needs a number that none of the
        /// members above uses, including the ones taken from net.MACROS_CUTTING_ACTOR_MACRO, or it
        /// becomes an alias instead of a new attribute.
        /// </summary>
        RES_ACTOR_ATTR_AP = 128,
        /// <summary>
        /// These values come from another type, and nothing in this file keeps them apart from
        /// 1–128. If a constant there equals one of those numbers, the two members here become
        /// aliases of each other.
        /// </summary>
        RES_ACTOR_BASE_ATTR_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
        RES_ACTOR_BASE_ATTR_GENDER = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER,
        /// <summary>
        /// LEVEL and GENDER_TYPE add no new values; they are second names for the two members just
        /// above.
        /// </summary>
        LEVEL = RES_ACTOR_BASE_ATTR_LEVEL,
        GENDER_TYPE = RES_ACTOR_BASE_ATTR_GENDER,
        /// <summary>
        /// Both merit members take their numbers from net.MACROS_CUTTING_ACTOR_MACRO, so their
        /// values change whenever those constants change.
        /// </summary>
        ENM_ActorAttr_ArmMeritVal = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_AVAILABLE_ARM_MERIT,
        ENM_ActorAttr_ArmMeritToday = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_TODAY_ARM_MERIT,
    };

    /// <summary>
    /// Numbering starts at 1, so the default value 0 of an unset field matches neither match type.
    /// </summary>
    public enum EnmResFamilyCupMatchType
    {
        //! 小组赛类型
        RES_FAMILY_CUP_MATCH_TYPE_GROUP = 1, // 小组赛类型
        //! 淘汰赛类型
        RES_FAMILY_CUP_MATCH_TYPE_KNOCKOUT = 2, // 淘汰赛类型
    }

    /// <summary>
    /// No member has an explicit value, so the numbering starts at 0 and each member is one less
    /// than its suffix. For example, RES_PROBABILITY_INDEX_1 is 0 and RES_PROBABILITY_INDEX_16 is
    /// 15, so the values cover sixteen zero-based slots.
    /// </summary>
    public enum EnmResProbabilityIndex
    {
        RES_PROBABILITY_INDEX_1,
        RES_PROBABILITY_INDEX_2,
        RES_PROBABILITY_INDEX_3,
        RES_PROBABILITY_INDEX_4,
        RES_PROBABILITY_INDEX_5,
        RES_PROBABILITY_INDEX_6,
        RES_PROBABILITY_INDEX_7,
        RES_PROBABILITY_INDEX_8,
        RES_PROBABILITY_INDEX_9,
        RES_PROBABILITY_INDEX_10,
        RES_PROBABILITY_INDEX_11,
        RES_PROBABILITY_INDEX_12,
        RES_PROBABILITY_INDEX_13,
        RES_PROBABILITY_INDEX_14,
        RES_PROBABILITY_INDEX_15,
        RES_PROBABILITY_INDEX_16,
    };

    /// <summary>
    /// None is 0, which makes it the default for any unset field; the other two values name the two
    /// restricting states.
    /// </summary>
    public enum EnmUIHideType
    {
        None = 0,
        Hide = 1,             // 隐藏
        ForbidOpen = 2,       // 禁止打开
    }

    /// <summary>
    /// Values run from 0 to 10 with no gaps, so ENUM_CHANNEL_ACTIVITY is also the default value of
    /// an unset field.
    /// </summary>
    public enum EnumChannelType
    {
        ENUM_CHANNEL_ACTIVITY = 0,              //!< 活动
        ENUM_CHANNEL_MALL = 1,                  //!< 商城
        ENUM_CHANNEL_EXCHANGE = 2,              //!< 珍宝交易
        ENUM_CHANNEL_SELLING = 3,               //!< 寄售交易
        ENUM_CHANNEL_RANK = 4,                  //!< 排行
        ENUM_CHANNEL_LIVENESS = 5,              //!< 活跃
        ENUM_CHANNEL_XUYUAN = 6,                //!< 许愿
        ENUM_CHANNEL_FUJIANG = 7,               //!< 富江

        /// <summary>
        /// This continues the sequence at 8 directly after ENUM_CHANNEL_FUJIANG; the blank line
        /// above does not change the numbering.
        /// </summary>
        ENUM_CHANNEL_BSCJ   = 8,                //!< 百世传记
        ENUM_CHANNEL_GUANDU = 9,                //!< 官渡
        ENUM_CHANNEL_SGZ    = 10                //!< 三国志   
    };

    /// <summary>
    /// No member has an explicit value, so ENUM_MONEY is 0, ENUM_PROP_ID is 1 and ENUM_PROP_TYPE is
    /// 2. Inserting a member before the end would shift the numbers of every member after it.
    /// </summary>
    public enum EnumClientAchieveType
    {
        ENUM_MONEY,                             //!< 客户端成就类型Money
        ENUM_PROP_ID,                           //!< 客户端成就类型PropId
        ENUM_PROP_TYPE,                         //!< 客户端成就类型PropType
    };

    /// <summary>
    /// Values are 1 to 5; the mount variants at 4 and 5 repeat the star and quality kinds of 1 and
    /// 2.
    /// </summary>
    public enum EnumFullscreenTipsType
    {
        ENUM_EQUIP_STAR = 1,               //! 装备升星提示
        ENUM_EQUIP_PZ   = 2,               //! 装备品质提示
        ENUM_STORE_MJ   = 3,               //! 宝甲升星提示

        ENUM_RIDE_EQUIP_STAR = 4,          //! 令星坐骑装备升星提示
        ENUM_RIDE_EQUIP_PZ   = 5,          //! 令星坐骑装备品质提示
    };

    /// <summary>
    /// Only 1 and 2 are named, so a value of 0 or anything above 2 matches no gender.
    /// </summary>
    public enum EnumSexsualType
    {
        ENUM_SEXSUAL_MALE     = 1,          //! 建色男性
        ENUM_SEXSUAL_FEMALE   = 2,          //! 建色女性
    };

    /// <summary>
    /// Three reward kinds numbered 1 to 3, with no member for the default 0.
    /// </summary>
    public enum EnumStrongActSelectType
    {
        ENUM_ACT_EXP    = 1,          //! 经验
        ENUM_ACT_MONEY  = 2,          //! 银币
        ENUM_ACT_ITEM   = 3,          //! 道具
    };

    /// <summary>
    /// Three top-level categories numbered 1 to 3; 0 is unnamed.
    /// </summary>
    public enum EnumStrongBigType
    {
        ENUM_HERO = 1,      //! 人物
        ENUM_RIDE = 2,      //! 坐骑
        ENUM_FJ   = 3       //! 符将
    };

    /// <summary>
    /// Values run from 1 to 5 in declaration order; 0 matches no member.
    /// </summary>
    public enum EnumStrongItemColor
    {
        ENUM_COLOR_WHITE     = 1,       //! 完美
        ENUM_COLOR_BLUE      = 2,       //! 传奇
        ENUM_COLOR_YELLOW    = 3,       //! 史诗
        ENUM_COLOR_GREEN     = 4,       //! 精良
        ENUM_COLOR_PURPLE    = 5,       //! 优质
    };

    /// <summary>
    /// Values run from 1 to 13 with no gaps, one per linked screen as the comments describe.
    /// </summary>
    public enum EnumStrongLinkUI
    {
        ENUM_UI_HC                  = 1,           //! 汇出
        ENUM_UI_CL                  = 2,           //! 成长
        ENUM_UI_XQ                  = 3,           //! 心念
        ENUM_UI_MJ_ATTR             = 4,           //! 宝甲属性
        ENUM_UI_TM                  = 5,           //! 天命
        ENUM_UI_BS                  = 6,           //! 霸世
        ENUM_UI_RIDE_TS             = 7,           //! 坐骑提升
        ENUM_UI_RIDE_LH             = 8,           //! 坐骑令魂
        ENUM_UI_RIDE_SKILL          = 9,           //! 坐骑技能
        ENUM_UI_SHOP                = 10,          //! 商城
        ENUM_UI_JL_ATTR             = 11,          //! 将灵属性
        ENUM_UI_FJ_ZM               = 12,          //! 符将招募
        ENUM_UI_FJ_PACK             = 13           //! 符将背包
    };

    /// <summary>
    /// Values run from 1 to 12 with no gaps. The blank lines only group the members and leave the
    /// numbering unchanged.
    /// </summary>
    public enum EnumStrongSmallType
    {
        ENUM_EQUIP_PZ       = 1,            //! 装备品质
        ENUM_EQUIP_CL       = 2,            //! 装备培养
        ENUM_STORE_XQ       = 3,            //! 心念
        ENUM_MJ_ATTR        = 4,            //! 宝甲属性
        ENUM_TM             = 5,            //! 天命
        ENUM_BS             = 6,            //! 霸世

        ENUM_RIDE_LH        = 7,            //! 坐骑战魂
        ENUM_RIDE_SKILL     = 8,            //! 坐骑技能
        ENUM_RIDE_GROW      = 9,            //! 坐骑成长
        ENUM_JL_ATTR        = 10,           //! 将灵属性

        ENUM_FJ_PZ          = 11,           //! 符将品质
        ENUM_FJ_JS          = 12            //! 符将技能


    };

    /// <summary>
    /// Two parse targets, 1 for the character and 2 for the mount, as the comments say.
    /// </summary>
    public enum FamiyStarType
    {
        PLYAER          = 1,            //! 解析属性为人物
        RIDE            = 2,            //! 解析属性为坐骑
    };

    /// <summary>
    /// Values run from 1 to 5, and the last one is named with a SUB_TYPE_ prefix even though it
    /// belongs to this type rather than to SubFunctionTypeDef.
    /// </summary>
    public enum FunctionTypeDef     //功能类型
    {
        FUNCTION_TYPE_STAR      = 1,            //!星级提升
        FUNCTION_TYPE_QUALITY   = 2,            //!品质提升
        FUNCTION_TYPE_WAR       = 3,            //!战法
        FUNCTION_TYPE_PHOTOGRAPH= 4,            //!祈愿
        SUB_TYPE_OTHER          = 5,            //! 其他
    };

    /// <summary>
    /// Zero means the item cannot be used, so an unset value refuses use. Values 1 to 3 differ only
    /// in how much of the stack a use consumes: one item, none, or all.
    /// </summary>
    public enum ItemUseType
    {
        ITEM_USE_TYPE_NOT_ALLOWED       = 0, // 不能使用物品
        ITEM_USE_TYPE_DEDUCT_ONE        = 1, // 使用物品1个
        ITEM_USE_TYPE_DEDUCT_NONE       = 2, // 使用物品，但仍拥有物品
        ITEM_USE_TYPE_DEDUCT_ALL        = 3, // 使用物品，物品全部消耗
    };

    /// <summary>
    /// Odd values claim the reward and even values only show a prompt. The pair 1 and 2 is the
    /// gentle form and the pair 3 and 4 the forced form.
    /// </summary>
    public enum JoinVipAwardType     //领取奖励方式
    {
        JOIN_VIP_AWARD_TYPE_NORMAL_GIVE = 1,            //! 委婉领取
        JOIN_VIP_AWARD_TYPE_NORMAL_SHOW = 2,            //! 委婉提示

        JOIN_VIP_AWARD_TYPE_SUPER_GIVE  = 3,            //! 强制领取
        JOIN_VIP_AWARD_TYPE_SUPER_SHOW  = 4,            //! 强制提示
    };

    /// <summary>
    /// Each value equals the day number since the server opened. For example, a day count of 3
    /// casts to THIRD_DAY, and 0 gives NONE_DAY, which is also the default. Day counts above 7 have
    /// no name.
    /// </summary>
    public enum OpenDayType
    {
        NONE_DAY = 0,
        FIRST_DAY = 1                  ,//!< 开服第一天
        SECOND_DAY = 2                 ,//!< 开服第二天
        THIRD_DAY = 3                  ,//!< 开服第三天
        FOURTH_DAY= 4                  ,//!< 开服第四天
        FIFTH_DAY = 5                  ,//!< 开服第五天
        SIXTH_DAY = 6                  ,//!< 开服第六天
        SEVENTH_DAY = 7                ,//!< 开服第七天
    };

    /// <summary>
    /// Pathfinding target kinds: 1 locates by NPC id and 2 by map id; 0 is unnamed.
    /// </summary>
    public enum SavageAutoFindPathType
    {
        TYPE_NPCID_FIND = 1,
        TYPE_MAPID_FIND = 2,
    }

    /// <summary>
    /// Two gather NPC kinds numbered 1 and 2; 0 is unnamed.
    /// </summary>
    public enum SavageGatherNpcType
    {
        TYPE_MUSICIAN = 1,
        TYPE_STATUARY = 2,
    }

    /// <summary>
    /// Each value equals the shop column number given in its comment, from 1 to 3.
    /// </summary>
    public enum ShopCenterCategoryID
    {
        SHOP_CENTER_CATEGORY_ID_EQUIP    = 1,   //!< 装备1栏
        SHOP_CENTER_CATEGORY_ID_DIAMOND  = 2,   //!< 宝石2栏
        SHOP_CENTER_CATEGORY_ID_STRENGTH = 3,   //!< 强化3栏
    }       

    /// <summary>
    /// Four sign-in bonus sources numbered 1 to 4, one per service named in the comments.
    /// </summary>
    public enum SnsSigninBonusType
    {
        SNS_SIGNIN_BONUS_TYPE_QQVIP  = 1, // qq会员
        SNS_SIGNIN_BONUS_TYPE_QQSVIP = 2, // qq豪华会员
        SNS_SIGNIN_BONUS_TYPE_QQGC   = 3, // qq游戏中心
        SNS_SIGNIN_BONUS_TYPE_WXGC   = 4, // 微信游戏中心
    };

    /// <summary>
    /// Numbering starts at 3, so the casts of 0, 1 and 2 match no member. Each star member's value
    /// equals its star count; for example, a count of 7 casts to SUB_TYPE_SEVEN_STAR, and the
    /// counts 3 to 18 are all covered.
    /// </summary>
    public enum SubFunctionTypeDef      //细分类型
    {
        SUB_TYPE_THREE_STAR         = 3,        //!, 三星
        SUB_TYPE_FOUR_STAR          = 4,        //!, 四星
        SUB_TYPE_FIVE_STAR          = 5,        //!, 五星
        SUB_TYPE_SIX_STAR           = 6,        //!, 六星
        SUB_TYPE_SEVEN_STAR         = 7,        //!, 七星
        SUB_TYPE_EIGHT_STAR         = 8,        //!, 八星
        SUB_TYPE_NINE_STAR          = 9,        //!, 九星
        SUB_TYPE_TEN_STAR           = 10,       //!, 十星
        SUB_TYPE_ELEVEN_STAR        = 11,       //!, 十一星
        SUB_TYPE_TWELVE_STAR        = 12,       //!, 十二星
        SUB_TYPE_THIRTEEN_STAR      = 13,       //!, 十三星
        SUB_TYPE_FOURTEEN_STAR      = 14,       //!, 十四星
        SUB_TYPE_FIFTEEN_STAR       = 15,       //!, 十五星
        SUB_TYPE_SIXTEEN_STAR       = 16,       //!, 十六星
        SUB_TYPE_SEVENTEEN_STAR     = 17,       //!, 十七星
        SUB_TYPE_EIGHTEEN_STAR      = 18,       //!, 十八星 

        /// <summary>
        /// Quality members continue right after the star members, from 19 to 23, ordered from green
        /// up to the highest purple.
        /// </summary>
        SUB_TYPE_GREEN_HIGHEST      = 19,       //!, 品质绿色
        SUB_TYPE_PURPLE_NORMAL      = 20,       //!, 品质紫色
        SUB_TYPE_PURPLE_HIGH        = 21,       //!, 品质紫色高级
        SUB_TYPE_PURPLE_HIGHER      = 22,       //!, 品质紫色更高级
        SUB_TYPE_PURPLE_HIGHEST     = 23,       //!, 品质紫色最高级

        /// <summary>
        /// Values 24 to 26 are the war-method kinds and 27 is the wish kind. They match
        /// FUNCTION_TYPE_WAR and FUNCTION_TYPE_PHOTOGRAPH in FunctionTypeDef.
        /// </summary>
        SUB_TYPE_COUNTRY_WAR        = 24,       //!, 国家战法
        SUB_TYPE_WANGCHEN_WAR       = 25,       //!, 王臣战法
        SUB_TYPE_HUANGCHEN_WAR      = 26,       //!, 皇臣战法
        SUB_TYPE_PHOTOGRAPH         = 27,       //!, 普通祈愿

        /// <summary>
        /// The last group runs from 28 to 33, ending at the highest value in this type.
        /// </summary>
        SUB_TYPE_QUNYING_BATTLE     = 28,       //!, 群英会战
        SUB_TYPE_FAMILY_BATTLE      = 29,       //!, 家族战
        SUB_TYPE_TEAM_BATTLE        = 30,       //!, 普通丛林战
        SUB_TYPE_NANMAN_BATTLE      = 31,       //!, 蛮荒丛林战
        SUB_TYPE_ANCHOR             = 32,       //!, 主播
        SUB_TYPE_ASSISTANT          = 33,       //!, 助手

    };

//// 广播类型
    public enum TitleBroadcastType                     // ,#.TITLE_BROADCAST_TYPE
    {
        /// <summary>
        /// Zero means no broadcast and is the default; 1 to 3 widen the audience from world to
        /// country to family.
        /// </summary>
        TITLE_BROADCAST_TYPE_NO      = 0,               // ,#.TITLE_BROADCAST_TYPE_NO
        TITLE_BROADCAST_TYPE_WORLD   = 1,               // ,#.TITLE_BROADCAST_TYPE_WORLD
        TITLE_BROADCAST_TYPE_COUNTRY = 2,               // ,#.TITLE_BROADCAST_TYPE_COUNTRY
        TITLE_BROADCAST_TYPE_FAMILY  = 3,               // ,#.TITLE_BROADCAST_TYPE_FAMILY
    };
//// 延长有效时间类型
    public enum TitleExtendTimeType                    // ,延长有效时间类型,#.TITLE_EXTEND_TIME
    {
        /// <summary>
        /// Values 1 to 3 name the three ways an added duration is handled: overlaid, reset, or
        /// turned off.
        /// </summary>
        TITLE_EXTEND_TIME_TYPE_OVERLAY = 1,             // ,#.TITLE_EXTEND_TIME_OVERLAY
        TITLE_EXTEND_TIME_TYPE_RESET   = 2,             // ,#.TITLE_EXTEND_TIME_RESET
        TITLE_EXTEND_TIME_TYPE_OFF     = 3,             // ,;#.TITLE_EXTEND_TIME_OFF
    };
//// 称号标记,属性激活标记
    public enum TitleFlag                              // ,属性激活标记,#.TITLE_FLAG
    {
        /// <summary>
        /// This is a two-state flag, so 0 means the attribute is not active and 1 means it is
        /// active.
        /// </summary>
        TITLE_FLAG_NO                  = 0,             // ,未激活,#.TITLE_FLAG_NO
        TITLE_FLAG_YES                 = 1,             // ,已激活,#.TITLE_FLAG_YES
    };
//// 称号功能ID
    public enum TitleFuncID                            // ,称号功能ID,#.TITLE_FUNC_ID
    {
        /// <summary>
        /// Five title condition sources numbered 1 to 5; 0 is unnamed.
        /// </summary>
        TITLE_FUNC_ID_LEVEL          = 1,               // ,等级,#.TITLE_FUNC_ID_LEVEL
        TITLE_FUNC_ID_ARM_MERIT      = 2,               // ,军功,#.TITLE_FUNC_ID_ARM_MERIT
        TITLE_FUNC_ID_KILL_MONSTER   = 3,               // ,杀怪数,#.TITLE_FUNC_ID_KILL_MONSTER
        TITLE_FUNC_ID_STAR_SUITE     = 4,               // ,一键套装升星,#.TITLE_FUNC_ID_STAR_SUITE
        TITLE_FUNC_ID_COLOR_SUITE    = 5,               // ,一键套装升品,#TITLE_FUNC_ID_COLOR_SUITE
    };
//// 获得称号方式
    public enum TitleGetWay                            // ,获得称号方式,#.TITLE_GET_WAY
    {
        /// <summary>
        /// Titles can be gained three ways, numbered 1 to 3: by item, by condition, or by state.
        /// </summary>
        TITLE_GET_WAY_BY_ITEM        = 1,               // ,道具获得,#.TITLE_GET_WAY_BY_ITEM
        TITLE_GET_WAY_BY_CONDITION   = 2,               // ,条件获得,#.TITLE_GET_WAY_BY_CONDITION
        TITLE_GET_WAY_BY_STATE       = 3,               // ,状态获得,#.TITLE_GET_WAY_BY_STATE
    };
//// 称号等级
    public enum TitleLevel                             // ,称号等级,#.TITLE_LEVEL
    {
        /// <summary>
        /// 1 is a single sub-title and 2 is a suite title; 0 is unnamed.
        /// </summary>
        TITLE_LEVEL_SUB        = 1,                      // ,小称号,#.TITLE_LEVEL_SUB
        TITLE_LEVEL_SUITE      = 2,                      // ,套装称号,#.TITLE_LEVEL_SUITE
    };
//// 称号保存类型
    public enum TitleReserveType                       // ,称号保存类型,#.TITLE_RESERVE_MODE
    {
        /// <summary>
        /// 1 keeps the title forever, 2 loses it when the time runs out, and 3 loses it when the
        /// state ends.
        /// </summary>
        TITLE_RESERVE_TYPE_FOREVER          = 1,        // ,永久保存,#.TITLE_RESERVE_TYPE_FOREVER
        TITLE_RESERVE_TYPE_EXPIRE           = 2,        // ,时间到期丢失,#.TITLE_RESERVE_TYPE_EXPIRE
        TITLE_RESERVE_TYPE_STATE            = 3,        // ,状态丢失,#.TITLE_RESERVE_TYPE_STATE
    };

    /// <summary>
    /// Char is 1 and Ride is 2, and the two TRANSFER_ names below reuse those same numbers.
    /// </summary>
    public enum TransferType                // ,传送,#.TRANSFER
    {
        Char            = 1,                //人物
        Ride            = 2,                //坐骑
        /// <summary>
        /// These are aliases, not new values: TRANSFER_EQUIP equals Char (1) and TRANSFER_RIDE
        /// equals Ride (2). Enum.ToString may therefore return either name, and a switch cannot
        /// have a case for both of a pair.
        /// </summary>
        TRANSFER_EQUIP = Char,
        TRANSFER_RIDE = Ride,
    };

}
