/*
 * Holds integer constants for namespace net: a standalone limit, a numbered ENM_ADD_EXP_ set, and
 * a separate ENM_EXP_SHOW_TYPE_ set. The ENM_ADD_EXP_ values run without gaps from 0 to 62, each
 * name taking the next value, and ENM_ADD_EXP_MAX sits one above the last. The show-type values
 * start again at 0, so the two sets overlap in value and only the constant's name tells them
 * apart.
 */
namespace net
{
    public class MACROS_EXP_CS_PROTO
    {
        /// <summary>
        /// A standalone limit of 20; nothing in this class ties it to the code values that follow.
        /// </summary>
        public const int MAX_EXTRA_EXP_INFO_CNT = 20;
        /// <summary>
        /// The INVALID entry takes 0, so every other ENM_ADD_EXP_ code is 1 or more.
        /// </summary>
        public const int ENM_ADD_EXP_TYPE_INVALID = 0;
        public const int ENM_ADD_EXP_REASON_GM = 1;
        public const int ENM_ADD_EXP_REASON_KILL_MONSTER = 2;
        public const int ENM_ADD_EXP_REASON_COMMIT_TASK = 3;
        public const int ENM_ADD_EXP_REASON_WAR_ACHIEVE = 4;
        public const int ENM_ADD_EXP_REASON_WAR_WIN = 5;
        public const int ENM_ADD_EXP_REASON_STEAL_PIG = 6;
        public const int ENM_ADD_EXP_REASON_JIMAO = 7;
        public const int ENM_ADD_EXP_REASON_GUAJI_MAP = 8;
        public const int ENM_ADD_EXP_REASON_SILVER_CAR = 9;
        public const int ENM_ADD_EXP_REASON_USE_ITEM = 10;
        public const int ENM_ADD_EXP_REASON_MAIL = 11;
        public const int ENM_ADD_EXP_REASON_TOUJING = 12;
        public const int ENM_ADD_EXP_REASON_LIXIANEXP = 13;
        public const int ENM_ADD_EXP_REASON_SPA = 14;
        public const int ENM_ADD_EXP_REASON_BASE = 15;
        public const int ENM_ADD_EXP_REASON_DRINK_EXTRA_PLAYER = 16;
        public const int ENM_ADD_EXP_REASON_DRINK_EXTRA_QUNYING = 17;
        public const int ENM_ADD_EXP_REASON_FAMILY_PROSPERITY = 18;
        public const int ENM_ADD_EXP_REASON_TAONI_AWARD = 19;
        public const int ENM_ADD_EXP_REASON_TEAM_SHARE_KILL_MONSTER = 20;
        public const int ENM_ADD_EXP_REASON_FAMILY_WATER_TREE = 21;
        public const int ENM_ADD_EXP_REASON_HUANGBANG_ADD = 22;
        public const int ENM_ADD_EXP_REASON_TENGSHE_ACT = 23;

        public const int ENM_ADD_EXP_REASON_STATUARY_CANBAI = 24;

        public const int ENM_ADD_EXP_REASON_LEVELSEAL = 25;

        public const int ENM_ADD_EXP_REASON_DATI = 26;

        public const int ENM_ADD_EXP_REASON_PWORLD_SETTLE = 27;
        public const int ENM_ADD_EXP_REASON_PWORLD_SAODONG = 28;

        public const int ENM_ADD_EXP_REASON_AUTO_CLIMB_TOWER = 29;

        public const int ENM_ADD_EXP_REASON_STAR_DREAM_LAND = 30;

        public const int ENM_ADD_EXP_REASON_BREED_HORSE = 31;

        public const int ENM_ADD_EXP_REASON_DRIKN_EXTRA_FAMILY_SKILL = 32;

        public const int ENM_ADD_EXP_REASON_ZHANLONGMAI = 33;

        public const int ENM_ADD_EXP_REASON_WAR_COMM_EXP = 34;

        public const int ENM_ADD_EXP_REASON_ZHOUYOU_TASK = 35;

        public const int ENM_ADD_EXP_REASON_TOUJING_GAOSENG = 36;

        public const int ENM_ADD_EXP_REASON_WEAKCOUNTRY_TASK = 37;

        /// <summary>
        /// From this value on, most entries carry a trailing note, and the numbering continues from
        /// 37 without a gap.
        /// </summary>
        public const int ENM_ADD_EXP_REASON_SEAL_TRIGGER = 38;//封印获得的玩家经验
        public const int ENM_ADD_EXP_REASON_KILL_MONSTER_ADD_RATE = 39;//玩家杀怪奖励的玩家经验
        public const int ENM_ADD_EXP_REASON_TAOFA = 40;//讨伐获得的玩家经验
        public const int ENM_ADD_EXP_REASON_REST_MODE = 41;//休息模式经验
        public const int ENM_ADD_EXP_REASON_HURT_STATUARY = 42;//服用神像经验
        public const int ENM_ADD_EXP_REASON_BUY_EXP = 43;	//购买经验获得的玩家经验
        public const int ENM_ADD_EXP_REASON_ACTKILL = 44;	//万人斩主活动
        public const int ENM_ADD_EXP_REASON_SNS_RECEIVE_FRIEND_GIFT = 45;	//收赠礼好友礼物
        /// <summary>
        /// These names drop REASON, but the values keep counting in the same sequence: 46 follows
        /// 45.
        /// </summary>
        public const int ENM_ADD_EXP_QUNYING_JIESUAN_AWARD = 46;	//群英结算奖励
        public const int ENM_ADD_EXP_QUNYING_YESTERDAY_FIRST_WIN_AWARD = 47;	//昨日群英首胜奖
        public const int ENM_ADD_EXP_QUNYING_YESTERDAY_BEST_JUDGE_AWARD = 48;	//昨日群英最佳裁判奖
        public const int ENM_ADD_EXP_QUNYING_CAN_BAI_AWARD = 49;	//昨日群英参拜奖
        public const int ENM_ADD_EXP_QUNYING_WEED_RANK_AWARD = 50;	//昨日群英杂草排名奖
        public const int ENM_ADD_EXP_NANMAN_MUSICIAN_AWARD = 51;//南蛮: 论音奖
        public const int ENM_ADD_EXP_NANMAN_TREASURE_AWARD = 52; //南蛮:寻宝奖	
        public const int ENM_ADD_EXP_QTE_AWARD = 53; //QTE奖励
        public const int ENM_ADD_EXP_REASON_HURT_FLAG = 54; //服用战令
        public const int ENM_ADD_EXP_REASON_LEVEL_LAG = 55; //等级差惩罚扣除
        public const int ENM_ADD_EXP_REASON_BACKFLOW_RISE = 56; //回流活动加成
        public const int ENM_ADD_EXP_REASON_JIEYI = 57; //结义加成
        public const int ENM_ADD_EXP_ELEPHANT_ACT = 58; //斗战象活动
        public const int ENM_ADD_EXP_SYS_DOUBLE_EXP = 59; //BUFF加成
        /// <summary>
        /// Values 60 and 61 have no note but stay in the same unbroken sequence.
        /// </summary>
        public const int ENM_ADD_EXP_CUOZAO_JUDGE = 60;
        public const int ENM_ADD_EXP_CUOZAO_AWARD = 61;

        public const int ENM_ADD_EXP_MANOR_BEAUTY = 62;			// 国家庄园玩家经验加成	

        /// <summary>
        /// Equals 63, one above the highest code 62, so any value v with 0 &lt;= v &lt;
        /// ENM_ADD_EXP_MAX names one of the ENM_ADD_EXP_ constants above.
        /// </summary>
        public const int ENM_ADD_EXP_MAX = 63;
        /// <summary>
        /// Starts a separate set at 0 whose values coincide with ENM_ADD_EXP_ codes 0 to 2, so a
        /// number alone does not say which set it belongs to.
        /// </summary>
        public const int ENM_EXP_SHOW_TYPE_INVALID = 0;
        public const int ENM_EXP_SHOW_TYPE_CACHE = 1;
        public const int ENM_EXP_SHOW_TYPE_SEGMENT = 2;

    }
}
