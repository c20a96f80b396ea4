/// <summary>
/// 基于数据表直接定义的数据结构
/// </summary>
namespace bralevan
{
    public enum ResPlayerID
    {
        /// <summary>
        /// Zero is a member here, so default(ResPlayerID) reads as MACRO_MODEL_MAN_RES.
        /// </summary>
        MACRO_MODEL_MAN_RES = 0,									// 男性的
        MACRO_MODEL_WOMAN_RES = 1
    };

    /// <summary>
    /// Values start at 1, so default(TaskClassify), such as an unset field, holds 0. That value
    /// matches no member and fails Enum.IsDefined.
    /// </summary>
    public enum TaskClassify
    {
        TASK_CLASSIFY_MAIN = 1,				//主线任务
        TASK_CLASSIFY_JUNGONG = 2,
        TASK_CLASSIFY_DAILY = 3,			//日常任务
        TASK_CLASSIFY_COPY = 4,				//副本任务
        TASK_CLASSIFY_EMPEROR = 5,			//称帝任务
        TASK_CLASSIFY_TRAVEL = 6,			//云游任务
        TASK_CLASSIFY_SIDE = 7,				//支线任务
        TASK_CLASSIFY_FAMILY = 8,			//家族任务
        TASK_CLASSIFY_CROSSSERVER = 9,		//跨服
    };

    public enum PlatType
    {
        PLAT_TYPE_QQ = 1, // qq
        PLAT_TYPE_WX = 2, // 微信
    };

    public enum TaskType
    {
        TASK_TYPE_TALK = 1,				//对话
        TASK_TYPE_KILL_MONSTER = 2,
        TASK_TYPE_COLLECT = 3,			//采集
        TASK_TYPE_SEND_ITEM = 4,		//交道具
        TASK_TYPE_SPY = 5,				//每次护送，招募点，功能开放等都为该值
        TASK_TYPE_WAIT = 6,				//等待
        TASK_TYPE_KILL_PLAYER = 7,		
        TASK_TYPE_ESCORT = 8,			//护送
        TASK_TYPE_SUMMON_KILL = 9,
        TASK_TYPE_ARRIVE_LEVEL = 10,	//达到目标等级
        TASK_TYPE_ACCEPT_GIVEN_TASK = 11,	//接取任务
        TASK_TYPE_ACCEPT_GIVEN_TASKTYPE = 12,	//接取任务类型
        TASK_TYPE_FINNISH_GIVEN_FUBEN = 13,		//完成副本
        TASK_TYPE_DUNGEON = 14,			//副本
        /// <summary>
        /// After TASK_TYPE_DUNGEON at 14 the numbering jumps to 99 and 100. Values 15 through 98
        /// are not members, so a cast such as (TaskType)15 gives an unnamed value whose ToString
        /// prints "15".
        /// </summary>
        TASK_TYPE_SPECIAL = 99,			//当任务该为特殊类型时给数据库赋值为99，2016.5.16
        TEST = 100,
    };

    public enum TaskNumbericDef
    {
        TASK_NUMBERIC_TYPE_EXPLOIT = 1,		//战功军功的值
        TASK_NUMBERIC_TYPE_SALARY = 2,		//族长俸禄的值
        TASK_NUMBERIC_TYPE_EXP = 3,			//经验的值
    };
    
    public enum TaskMoneyDef
    {
        /// <summary>
        /// The numbering here is separate from TaskNumbericDef. Value 1 means
        /// TASK_NUMBERIC_TYPE_EXPLOIT there but TASK_MONEY_TYPE_GOLD here, so a raw number has to
        /// be read with the right enum.
        /// </summary>
        TASK_MONEY_TYPE_GOLD = 1,			//元宝
        TASK_MONEY_TYPE_BINDGOLD = 2,		//绑定元宝
        TASK_MONEY_TYPE_SILVER = 3,			//银两
        TASK_MONEY_TYPE_BINDSILVER = 4,		//绑定银两
        TASK_MONEY_TYPE_ARM_MERIT = 5,		//军功
        TASK_MONEY_TYPE_FAMILY_SALARY = 6,	//俸禄
    };

    public enum SkillEffectType
    {
        DECREASE_TYPE = 1,
        INCREASE_TYPE = 2,
    };

    //!  Convergence Search Attack Target Priority
    public enum SearchAttackTargetPriority
    {
        /// <summary>
        /// NONE is 0, so a default-initialised priority reads as ENM_SEARCH_ATTACK_PRIORITY_NONE.
        /// </summary>
        ENM_SEARCH_ATTACK_PRIORITY_NONE    = 0,	//! 没有优先权
        ENM_SEARCH_ATTACK_PRIORITY_MONSTER = 1,	//! 攻击NPC优先
        ENM_SEARCH_ATTACK_PRIORITY_PLAYER  = 2,	//! 攻击玩家优先
        ENM_SEARCH_ATTACK_PRIORITY_RANDOM  = 3,	//! 随机攻击玩家或者NPC
        ENM_SEARCH_ATTACK_PRIORITY_BALANCE = 4,	//! 公平攻击
    };
	
	public enum StatuaryType
	{
        MACRO_STATUARY_QINGZHOU_KING = 1,
        MACRO_STATUARY_YANGZHOU_KING = 2,
        MACRO_STATUARY_JING_KING = 3,
        MACRO_STATUARY_YIZHOU_KING = 4,
        MACRO_STATUARY_YOUZHOU_KING = 5,
        /// <summary>
        /// Values 6 through 9 are skipped, and the numbering resumes at 10 and runs to 14.
        /// </summary>
        MACRO_STATUARY_WORLD_EMPEROR = 10,
        MACRO_STATUARY_COUNTRY_KING = 11,
        MACRO_STATUARY_WORLD_FLOWER = 12,
        MACRO_STATUARY_COUNTRY_FLOWER = 13,
        MACRO_STATUARY_NPC_DEFINE = 14,
	}
	
}
