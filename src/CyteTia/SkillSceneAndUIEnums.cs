/*
 * Client-wide enums for reporting buckets (scene area, effect count, memory), skill cast results
 * and shapes, title colors, update state, server connectors, currencies, UI events, team panels
 * and hot-spring animations, plus a countdown notification delegate. Most values are explicit
 * numbers, and names that share a number are aliases.
 */
namespace CyteTia
{
    public enum eSceneArea
    {
        /// <summary>
        /// Without initializers the buckets take the values 0 to 6 in order, so each value is its
        /// bucket index.
        /// </summary>
        SceneArea_0_to_64,
        SceneArea_64_to_128,
        SceneArea_128_to_192,
        SceneArea_192_to_256,
        SceneArea_256_to_320,
        SceneArea_320_to_384,
        SceneArea_384_plus,
    }
    /// <summary>
    /// Cast outcomes: eNA is 0, eSucceed is 1, and each failure reason has its own code, up to the
    /// generic eFailed at 11.
    /// </summary>
    public enum eSkillCastRet
    {
        eNA = 0,
        eSucceed = 1,
        eColdDownFail = 2,
        eHpNotEnough = 3,
        eMpNotEnough = 4,
        eTargetFail = 5,
        eOnlyOneSkillInEffectPerType = 6,
        eUnknowSkill = 7,
        eComboLocking = 8,
        eDead = 9,
        eAIAssist = 10,
        eFailed = 11,
    }

    public enum eSkillCharacterType
    {
        eNormal = 1,
        eInitiative = 2,
        ePassive = 3,
        eApproach = 4,
        eRebound = 5,
        eSummon = 6,
        eExempt = 7,
        /// <summary>
        /// eSCT_Dash is an alias of eApproach; both are 4.
        /// </summary>
        eSCT_Dash = eApproach,
    }
    public enum eSkillDamageType
    {
        eSingle = 0,
        eSelfSector = 1,
        eTargetSector = 2,
        eSelfRect = 3,
        eTargetRect = 4,
        eNoDamage = 5,
    }
    public enum eSkillSubType
    {
        eRush = 1,
        eMoveBack = 2,
        eJumpPull = 3,
        ePull = 4,
        eBeatBack = 5,
        eJump = 6,
    }

    public enum eSpecialEffectCount
    {
        /// <summary>
        /// Counts map to ordinal buckets 0 to 3, and the last bucket has no upper limit.
        /// </summary>
        SpecialEffectCount_0_to_10 = 0,
        SpecialEffectCount_10_to_20 = 1,
        SpecialEffectCount_20_to_30 = 2,
        SpecialEffectCount_30_plus = 3,
    }
    /// <summary>
    /// The values are fixed codes in no numeric order; Lime (10) equals eTitleSpecialColor.Lime.
    /// </summary>
    public enum eTitleQualityColor
    {
        Blue = 3,
        White = 19,
        Yellow = 20,
        Green = 7,
        Purple = 15,
        Lime = 10,
    }
    public enum eTitleSpecialColor
    {
        Lime = 10,
    }
    /// <summary>
    /// Uses the same scheme as eUsedMemory: the value is the bucket's position, and the top bucket
    /// has no upper limit.
    /// </summary>
    public enum eTotalMemory
    {
        TotalMemory_0_to_1 = 0,
        TotalMemory_1_to_2 = 1,
        TotalMemory_2_to_3 = 2,
        TotalMemory_3_to_4 = 3,
        TotalMemory_4_plus = 4,
    }
    public enum eUpdateState
    {
        eInit = 0,
        ePuase = 1,
        eUpdating = 2,
        eSucess = 3,
        eAbort = 4,
    }
    /// <summary>
    /// eVersionUpdateType repeats these values 0 and 1 and adds VersionUpdate_Unknown as 2.
    /// </summary>
    public enum eUpdateType
    {
        eProgamUpdate = 0,
        eResourceUpdate = 1,
    }
    public enum eUsedMemory
    {
        /// <summary>
        /// The first bucket spans 0 to 200, and each bucket after it is 10 wide up to 300. For
        /// example, 235 falls in Memory_230_to_240, value 4.
        /// </summary>
        Memory_0_to_200 = 0,
        Memory_200_to_210 = 1,
        Memory_210_to_220 = 2,
        Memory_220_to_230 = 3,
        Memory_230_to_240 = 4,
        Memory_240_to_250 = 5,
        Memory_250_to_260 = 6,
        Memory_260_to_270 = 7,
        Memory_270_to_280 = 8,
        Memory_280_to_290 = 9,
        Memory_290_to_300 = 10,
        Memory_300_plus = 11,
    }
    public enum eVersionUpdateType
    {
        VersionUpdate_ProgamUpdate = 0,
        VersionUpdate_ResourceUpdate = 1,
        VersionUpdate_Unknown = 2,
    }
    public enum eWarBtnGroupShowType
    {
        eShowNone = 0,
        eShowCountry = 1,
        eShowFamily = 2,
        eShowFamilyPk = 3,
        eShowSGZ = 4,
        eShowServer = 5,
    }
    /// <summary>
    /// 战斗竞猜类型
    /// </summary>
    public enum eWarGambleType
    {
        /// <summary>
        /// None (0) means no gamble; the war kinds run from 1 to 7.
        /// </summary>
        None = 0,
        WangChengWar = 1,
        LingDiWar = 2,
        CountryWar = 3,
        AllyCountryWar = 4,
        EmperorWar = 5,
        FamilyPkWar = 6,
        Battle3v3 = 7,
    }
    public enum eYlmConnectorStatus
    {
        eNormal = 0,
        eStopHandlerMsg = 1,
    }
    /// <summary>
    /// Four names share GameSvr's value 0, so a switch can't list both a name and its alias as case
    /// labels.
    /// </summary>
    public enum eYlmConnectorType
    {
        GameSvr = 0,
        BroadcastSvr = 1,
        ACCSvr = 2,
        BeautySvr = 3,
        GAMESERVER = GameSvr,
        LogicService = GameSvr,
        Gate = GameSvr,
        EYCT_CONNECTOR = GameSvr,
    }
    /// <summary>
    /// Personal currencies use 1 to 6; the family and country pools start at 100.
    /// </summary>
    public enum enmClientMoneyType
    {
        Invalid = 0,
        Gold = 1,
        BindGold = 2,
        Silver = 3,
        BindSilver = 4,
        Exploit = 5,
        Salary = 6,
        FamilyFundAndTreasury = 100,
        CountrySilver = 101,
        FamilyTreasury = 102,
    }
    /// <summary> 游戏文字展现区域类型 </summary>
    public enum enmGameTextShowAreaType
    {
        /// <summary> 无效类型 </summary>
        ENM_INVALID,
        /// <summary> 滚动信息区域 </summary>
        ENM_SCROLL_AREA,
        /// <summary> 信息框区域 </summary>
        ENM_PUSH_UP_AREA,
        /// <summary> (底部)聊天区 </summary>
        ENM_CHAT_AREA,
        /// <summary> 弹出信息区域，例如聊天气泡 </summary>
        ENM_POPUP_AREA,
        /// <summary> 对话框 </summary>
        ENM_MESSAGE_BOX,
        /// <summary> 滑动窗口 </summary>
        ENM_SLIDE,
        /// <summary> 跑马灯窗口 </summary>
        ENM_REST_AREA,
        //聊天频道
        //-聊天记录频道
        ENM_CHAT_LOG_Channel = 21,
        //-世界界频道
        ENM_CHAT_World_Channel = 22,
        //-国家频道
        ENM_CHAT_Country_Channel = 23,
        //-同盟频道
        ENM_CHAT_Ally_Channel = 24,
        //-家族频道
        ENM_CHAT_Family_Channel = 25,
        //-队伍频道
        ENM_CHAT_Team_Channel = 26,
        //-附近频道
        ENM_CHAT_Near_Channel = 27,
        //战斗系统频道
        ENM_CHAT_Battle_Sys = 28
    }
    /// <summary> LUAUGUI 控件事件类型 </summary>
    public enum enmLuaUGUICtrlEvent
    {
        /// <summary>
        /// Events start at 1; End (7) follows the last event.
        /// </summary>
        OnClick = 1,
        OnValueChanged_Toggle = 2,
        OnClickComboBox = 3,
        OnClickComboBoxDownList = 4,
        OnValueChanged_InputField = 5,
        OnPointerClick_EventTrigger = 6,
        End = 7,
    };
    /// <summary> 组队主面板开启状态枚举 </summary>
    public enum enmOpenTeamBtnStat
    {
        /// <summary> 我的队伍 </summary>
        MyTeam = 0,
        /// <summary> 找队伍 </summary>
        LookForTeam = 1,
        /// <summary> 招募队员 </summary>
        RecruitMember = 2,
    }

    /// <summary>
    /// Implicit values: WangChengKing is 0 and ZhongLiKing is 1.
    /// </summary>
    public enum enmStatuaryType { WangChengKing, ZhongLiKing };

    /// <summary> 太常寺城市类型枚举 </summary>
    public enum enmTaiChangCityType
    {
        /// <summary> 无效的 </summary>
        Invalid = 0,
        /// <summary> 皇城 </summary>
        Royal = 1,
        /// <summary> 中立城池 </summary>
        Free = 2
    }
    /// <summary> 组队主面板开启状态枚举 </summary>
    public enum enmTeamMainUIOpenType
    {
        /// <summary> 我的队伍 </summary>
        MyTeam = 0,
        /// <summary> 查看周围队伍 </summary>
        AroundTeam = 1,
        /// <summary> 查看周围玩家 </summary>
        AroundPlayer = 2,
        /// <summary> 招募队伍 </summary>
        RecruitTeam = 3,
    }
    /// <summary> 温泉玩家decal动画类型 </summary>
    public enum enumHospringAniState
    {
        /// <summary>
        /// States are numbered 1 to 8 with no 0 entry, so a default-initialized value matches none
        /// of them.
        /// </summary>
        idle = 1,
        rengfeizao = 2,
        zhuanshenOrIdle = 3,
        cuozao = 4,
        zhuanshen2OrIdle = 5,
        poshui = 6,
        byebye = 7,
        In_Bei = 8,
    };

    /// <summary> 温泉故事展示类型 </summary>
    public enum enumSpringStoryShowType
    {
        /// <summary> 显示所有 </summary>
        eShowAll = 0,
        /// <summary> 发送故事 </summary>
        eShowSend = 1,
        /// <summary> 收到故事 </summary>
        eShowRecv = 2
    }

    //  定时器通知网络层的消息
    public delegate void mNtyCountdontTimerHander(net.EnmCountDownType countDownType, bool isBeginEvent);
};
