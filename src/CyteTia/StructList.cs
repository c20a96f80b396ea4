using System.Runtime.InteropServices;


namespace CyteTia
{
	#region Enums

	/// <summary>
	/// 领域枚举
	/// </summary>
	public enum AreaEnum
    {
		Family = 0, // 家族
		MyCountry = 1, // 一国
		AllyCountry = 2 // 盟国
    }

	/// <summary>
	/// 家族成员权限枚举
	/// </summary>
	public enum ENMFamilyRight
	{
		// 家族成员权限
		RECRUITE = 0, // 招募
		KICK = 1, // 踢人
		APPOINT = 2, // 任命
		RELEASEANNOUCEMENT = 3, // 发布公告
		RELEASERECRUIT = 4, // 发布招募
		FAMILYLEVELUP = 5, // 家族升级
		OPEN_TAONI = 6, // 开启淘泥
		OPEN_SHUOGUO = 7, // 开启朔国
		OPEN_TENGSHE = 8, // 开启腾蛇
		OPEN_QUNYING = 9, // 开启群英
		REQ_CITY_WAR = 10, // 申请攻城
		GIVE_UP_CITY = 11, // 放弃城池
		ALLOC_FUND = 12, // 分配资金
		RECHARGE_FUND = 13, // 充值资金
		SET_TITLE = 14, // 设置职务
		RESEARCH_SKILL = 15, // 研究技能
		OPEN_YANGMA = 16, // 开启秧马
		MANAGE_FUND = 17, // 管理家族资金
		ELEPHANT_RIGHT = 18, // 非战符划拨权限
		DRIVE_ELEPHANT_RIGHT = 19, // 战符划拨权限
		/// <summary>
		/// TOTALCOUNT is the count of rights, not a right itself, and must stay one past the last
		/// right.
		/// </summary>
		TOTALCOUNT = 20		
	}

	public enum ENMCOLOR
	{
		Green = 0,
		Blue = 1,
		Red = 2,
		White = 3,
		Yellow = 4
	}

    /// <summary>
    /// the content type showed in the title 
    /// </summary>
    public enum ENMClientTitleType
    {
		eNormalType = 0,//纯文字，第一个参数是内容
		eEffectType,  //黑白色的美工艺术字,效果，第一个参数是效果ID
		eEffectAndText,//纯文字与效果的组合，第一个参数是效果ID，第二个参数是显示的内容
        eMirrorEffectAndText,//对称文字效果
    }

    /// <summary>
    /// 攻城战类型
    /// </summary>
    public enum ENMCityWarType
    {
        None = 0,//无
        WangChengWar = 1,//王城
        LingDiWar = 2,//领地
    }



    /// <summary>
    /// 			pvp枚举
    /// </summary>
    public enum ENMAttackMode
    {
        PEACEFUL = 0,							// 和平模式
        Country = 1,							// 国家模式
        Alliance = 2,							// 联盟模式
        FreeForALl = 3,							// 武斗模式	
    };

   	// 奖励类型，跟服务器协议对齐
	public enum ENMAwardType
	{
		AWARD_TYPE_NONE = 0,						// 非法 
		AWARD_TYPE_GOLD = 1,						// 元宝（充值、当了元宝）
		AWARD_TYPE_BINDGOLD = 2,					// 绑定元宝
		AWARD_TYPE_SILVER = 3,						// 银币
		AWARD_TYPE_BINDSILVER = 4,					// 绑定银币
		AWARD_TYPE_SP = 5,							// 活力SP
		AWARD_TYPE_SALARY = 6,						// 月俸
		AWARD_TYPE_EXP = 7,							// 指挥
		ENM_AWARD_SILVERMONEY = AWARD_TYPE_SILVER,
		ENM_AWARD_SILVERBIND = AWARD_TYPE_BINDSILVER,
	};

    /// <summary>
    /// Negative values are states reached before or apart from claiming: -1 means not yet
    /// initialised and -2 means expired. Only 0 means the award can be claimed.
    /// </summary>
    public enum DailyAwardState
    {
        AWARD_INIT_STATE = -1,
        AWARD_CAN_GET = 0,
        AWARD_ALREADY_GET = 1,
        AWARD_EXPIRED = -2,
        AWARD_NOT_GET = AWARD_INIT_STATE,
    }
    #endregion

    public delegate void BackFlowActRewardedEvent(net.EnmBackflowActNo actType, int paramId, bool success);
    public delegate void BackFlowAwardablActsChanged();

    #region Structs
    /// <summary>
    /// Sequential layout fixes the field order, so any change must match the server-side record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct C_BackFlowActiveAwardSvrInfo
    {
        public int iSeq;
        public byte bIsFinished;
        public byte bIsAwarded;
        /// <summary>
        /// ushort, so the count is limited to 65535.
        /// </summary>
        public ushort wCount;
    }
 
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct C_QiTianLeSvrInfo
    {
        public int iSeq;
        /// <summary>
        /// Values run from 0 to 2, so this is a state code rather than a true/false flag.
        /// </summary>
        public byte bIsFinished;	//是否完成基本乐，0：未完成Seq基本乐，1：已经完成(活动奖励或者小目标奖励已领取和未领取状态都算完成)，2：可领取活动/小目标奖励
        public byte bIsAwarded;//基本乐领取状态,0未领取，1表示已经领取
        public ushort wCount;//seq对应的数值，小目标活动用的是dwCount字段
    }

    public struct DailyAwardDetailInfo
    {
        public pelnelix.C_BackFlowDailyAwardConf confInfo;
        public DailyAwardState awardState;
    }

    public struct ChatCommonInput
    {
        public int iIndex;
        public string strText;
    }
    #endregion
}
