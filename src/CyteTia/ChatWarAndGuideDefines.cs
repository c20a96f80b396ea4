/*
 * Plain data definitions for the client: enums for chat channels, colours and links, country and
 * city war state, monsters, items, icon layers, timers and the guide system, a few value structs,
 * and delegate signatures for callbacks. There are no methods here. Other code switches on these
 * values, casts them to and from integers, and fills the structs. Many members carry written-out
 * numbers, and several enums give one number more than one name. Changing a number therefore
 * changes the meaning of every value already held as an integer, and a number with two names gets
 * only one switch case.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// A struct, so assigning it copies its fields; in a default value crownInfo and descInfo are
    /// null and ifJoinedWar is false, so readers must allow for null text.
    /// </summary>
    public struct EmperorCrownedInfo
    {
        public string crownInfo;    //皇城公布
        public string descInfo;     //描述
        public bool   ifJoinedWar;  //是否参战

        public WarShareInfo shareInfo;
    };

    public enum EngageRingOperation
    {
        YourPos	= 0, // 这个数值和后端协议对应，不要修改
        /// <summary>
        /// MyPos, LEFT and RIGHT continue the 0–3 numbering that YourPos starts, so reordering or
        /// renumbering any of them shifts what that integer means.
        /// </summary>
        MyPos = 1,
        ENM_ENGAGE_RING_OP_LEFT = 2,
        ENM_ENGAGE_RING_OP_RIGHT = 3,
    };

    public enum EnmCenterMonsterStatus
    {
        Activate = 0,       // 激活
        Wudi = 1,           // 无敌
        /// <summary>
        /// None is 2, not 0, so default(EnmCenterMonsterStatus) or a zero-initialised field reads
        /// as Activate, not as not-yet-activated; set None explicitly where that is meant.
        /// </summary>
        None = 2,           // 还没有激活
        Attack = 3,
    };

    public enum EnmChatChannelType
    {
        /// <summary>
        /// Members up to eChatChannelType_Num take implicit values in written order, Zonghe 0
        /// through Battle_System 16.
        /// </summary>
        eChatChannelType_Zonghe = 0,  //综合
        eChatChannelType_System,      //系统
        eChatChannelType_World,       //世界
        eChatChannelType_Country,     //国家
        eChatChannelType_Family,	  //家族
        eChatChannelType_Team,        //队伍
        eChatChannelType_Near,        //附近
        eChatChannelType_Private,     //私聊
        eChatChannelType_Horn,        //小喇叭
        eChatChannelType_Ally,        //盟国
        eChatChannelType_Beauty,    //美人聊天
        eChatChannelType_GameLog,    //战报信息 
        eChatChannelType_Region,    //大区聊天
        eChatChannelType_Nanman,    //南蛮聊天(南蛮战专用)
        eChatChannelType_Battle_Me,    //EnmChatChannelType  
        eChatChannelType_Battle_All,    //EnmChatChannelType
        eChatChannelType_Battle_System, //EnmChatChannelType        
        /// <summary>
        /// Num is therefore 17, and P2P after it gets 18; inserting a channel anywhere above Num
        /// shifts every later implicit value, P2P included, while BattleForce to BattleCamp stay at
        /// 19–21 because they are written out.
        /// </summary>
        eChatChannelType_Num,           //EnmChatChannelType

        eChatChannelType_P2P,           //P2P即时通信(聊天频道显示的时候不显示该频道)
        eChatChannelType_BattleForce = 19,
        eChatChannelType_BattleMap = 20,
        eChatChannelType_BattleCamp = 21,
        /// <summary>
        /// GuildMember is another name for Family (4), so a switch can hold only one of the two as
        /// a case label, and the name printed for 4 can't show which one was meant.
        /// </summary>
        eChatChannelType_GuildMember = eChatChannelType_Family,
        /// <summary>
        /// Count and Max are both 22, one past BattleCamp (21), so an exclusive loop bound of
        /// either covers 0–21 including P2P and the battle channels, while Num (17) stops before
        /// them.
        /// </summary>
        eChatChannelType_Count = 22,
        eChatChannelType_Max = 22,
    };

    public enum EnmChatContentColor
    {
        eChatContentColor_White = 0,    //白色
        eChatContentColor_Blue,         //蓝色
        eChatContentColor_Yellow,       //黄色
        eChatContentColor_Green,        //绿色
        eChatContentColor_Purple,       //紫色
        eChatContentColor_Black,        //黑色
        eChatContentColor_Red,          //红色
        eChatContentColor_World,        //世界
        eChatContentColor_Country,      //国家
        eChatContentColor_Family,       //家族
        eChatContentColor_Team,         //队伍
        eChatContentColor_Near,         //附近   
        eChatContentColor_Private,      //私聊
        /// <summary>
        /// Num is 13, one past Private (12), which is the count of colours White through Private.
        /// </summary>
        eChatContentColor_Num,
    };

    public enum EnmChatContentLinkType
    {
        eChatContentLinkType_None = 0,  //无链接
        eChatContentLinkType_BagItem,   //包裹物品
        eChatContentLinkType_Team,      //队伍链接
        eChatContentLinkType_Pos,       //位置链接
        eChatContentLinkType_AnswerQuestion, //答题邀请链接
        eChatContentLinkType_Bonus,         //红包链接
        eChatContentLinkType_FamilyRefineHelp,//求助链接
        eChatOpenOneUI,                     //打开指定UI面板
        eChatMarryInvite,                   //花园婚礼邀请链接
        /// <summary>
        /// ParseInLua takes 9, the value after eChatMarryInvite (8); eChatNone below is set to 0,
        /// so it takes no slot and a type appended after it would get 1 and collide with BagItem
        /// unless given a number.
        /// </summary>
        eChatContentLinkType_ParseInLua,
        /// <summary>
        /// eChatNone equals eChatContentLinkType_None (0), so the default value of the enum matches
        /// both names.
        /// </summary>
        eChatNone = eChatContentLinkType_None,
    };

	public enum EnmChatContentType
	{
		/// <summary>
		/// Implicit values 0–3; the default value is CommonChatContent.
		/// </summary>
		CommonChatContent = 0,
		NotifyEnemyLianzhan,
		Bonus,
        BeautyGift,
	}

    public enum EnmChatLinkKeywords
    {
        /// <summary>
        /// Keys run 0–16 without gaps across three groups: position (Begin 0 to End 6), family
        /// refine help (7–10) and wedding (Begin 11 to End 16); each value is written out, so a new
        /// key needs an unused number such as 17.
        /// </summary>
        EnmChatLinkPos_Begin = 0,
        EnmChatLinkPos_CountryID = 1,
        EnmChatLinkPos_MapID = 2,
        EnmChatLinkPos_DungeonID = 3,
        EnmChatLinkPos_PosX = 4,
        EnmChatLinkPos_PosZ = 5,
        EnmChatLinkPos_End = 6,

        /// <summary>
        /// This group has a Begin but no End member; its keys stop at ItemID (10) and the wedding
        /// group starts at 11.
        /// </summary>
        EnmChatLinkFamilyRefine_Begin = 7,
        EnmChatLinkFamilyRefine_RoleID = 8,
        EnmChatLinkFamilyRefine_RoleName = 9,
        EnmChatLinkFamilyRefine_ItemID = 10,

        EnmChatLinkWedding_Begin = 11,
        EnmChatLinkWedding_DungeonID = 12,
        EnmChatLinkWedding_ZoneID = 13,
        EnmChatLinkWedding_WeddingType = 14,
        EnmChatLinkWedding_Content = 15,
        EnmChatLinkWedding_End = 16,
    };

    /// <summary>
    /// 聊天连接点击后要打开的UI类型
    /// </summary>
    public enum EnmChatLinkPanelOpenUIType  
    {
        /// <summary>
        /// None is 0 and the UI types follow as 1–3, so the default value opens nothing.
        /// </summary>
        None = 0,
        ChatPanelUI = 1,    //聊天面板
        FriendUI,           //好友UI
        HornChatUI,         // 大喇叭
    };

    /// <summary>
    /// 聊天类型
    /// </summary>
    public enum EnmChatSpeakType
    {
        /// <summary>
        /// Implicit values 0–4 in written order; Text is the default.
        /// </summary>
        eChatSpeakType_Text = 0,      //文字聊天
        eChatSpeakType_Voip,        //语音聊天
        eChatSpeakType_GameText,    //游戏文字（系统提示）
        eChatSpeakType_Bonus,       //红包
        eChatSpeakType_FriendOfflineMsg, //离线消息
    };

    public enum EnmCityWarMonster
    {
        Monster1 = 0,
        Monster2,
        Monster3,
        /// <summary>
        /// Count is 3, one past Monster3 (2), usable as an exclusive bound over the three monsters.
        /// </summary>
        Count,
    };

    public enum EnmCountryWarAttendStatus
    {
        /// <summary>
        /// None is 0, so a zero-initialised status reads as no match in progress.
        /// </summary>
        None = 0,        // 无参与比赛在进行
        Attended,       // 参加的
        UnAttended      // 未参加的
    };

    public enum EnmCountryWarCommander
    {
        /// <summary>
        /// Cmd_None 0, Cmd_Sys 1, Cmd_Player 2.
        /// </summary>
        Cmd_None = 0,
        Cmd_Sys,
        Cmd_Player,
    };

    public enum EnmCountryWarMonsterNo
    {
        /// <summary>
        /// Written-out monster numbers; ENMTransferNPCID copies Zhenbian, Zhenguan, Jinjia and the
        /// five beast and centre numbers from here by cast, so a change here changes those members
        /// too.
        /// </summary>
        Monster_Zhenbian = 10234,
        Monster_Zhenguan = 10235,
        Monster_Jinjia = 10236,

        Monster_QL = 10002,
        /// <summary>
        /// BH is 10001 and QL 10002, while EnmMonsterType has QL 1 and BH 2, so one enum's value
        /// can't be turned into the other's by subtracting 10000.
        /// </summary>
        Monster_BH = 10001,
        Monster_ZQ = 10003,
        Monster_XW = 10004,
        Monster_Center = 10000,

        /// <summary>
        /// The chariot NPC numbers sit in their own range, 50251 and 50252, apart from the 10000s
        /// monster numbers.
        /// </summary>
        AttackChariotNPC = 50251,           // 攻方战车NPC
        DefenceChariotNPC = 50252,          // 守方战车NPC
    };

    public enum EnmCountryWarState
    {
        /// <summary>
        /// WAR_INIT through WAR_END are 0–3 in written order and WAR_NONE is 4, so a default or
        /// zeroed state reads as WAR_INIT, not WAR_NONE.
        /// </summary>
        WAR_INIT,           // 初始化状态
        WAR_DECLARE,        // 宣战阶段
        WAR_BEGIN,          // 战争开始阶段
        WAR_END,             // 战斗结束，发放奖励阶段
        WAR_NONE = 4,
    };

    public enum EnmCountryWarType
    {
        /// <summary>
        /// None is 0 and the two war kinds are 1 and 2.
        /// </summary>
        None = 0,
        MyCountryWar,           // 自己国家的比赛
        AllyCountryWar          // 盟国国家的比赛
    };

    public enum EnmDestinyType
    {
        /// <summary>
        /// Values start at 1, so 0 names no destiny; Max is 5, one past Turtle (4), so an array
        /// indexed directly by these needs length Max with slot 0 unused.
        /// </summary>
        Destiny_Dragon = 1,
        Destiny_Tiger,
        Destiny_Phoniex,
        Destiny_Turtle,
        Destiny_Max,
    };

    public enum EnmEnsureType
    {
        /// <summary>
        /// DeletePlayer 0, TransMaster 1.
        /// </summary>
        DeletePlayer = 0,
        TransMaster,
    };

    public enum EnmGeneralNPCType
    {
        Dead = 0,
        Alive,
        /// <summary>
        /// None is -1 while Dead is 0, so a default or zeroed field reads as Dead, not None;
        /// MainForce is 2, after Alive (1).
        /// </summary>
        None = -1,
        EnmGeneralNPCType_MainForce = 2,
    };

    public enum EnmImportantItemType
    {
        /// <summary>
        /// Values start at 1, so a zero-initialised field names no wish type.
        /// </summary>
        StatuaryWish         = 1,     // 圣物愿望
        NormalExpWish        = 2,     // 普通经验愿望
        ImportantExpWish     = 3,     // 国战期间改用运势卡
    }

    public enum EnmLevelSealStatus
    {
        /// <summary>
        /// UNOPEN 0, SEALED 1, BROKEN 2.
        /// </summary>
        UNOPEN = 0,
        SEALED = 1,
        BROKEN = 2,
    }

    public enum EnmMailType
    {
        None             = 0,          // 邮件无动作
        /// <summary>
        /// None and DetailView are both 0, so a mail action of 0 always means the detail view and a
        /// switch can list only one of the two names.
        /// </summary>
        DetailView       = 0,          // 邮件详细内容          
        WebURLView       = 1,          // 邮件打开URL地址
        UIView           = 2,          // 邮件打开特定UI窗口
    }

    public enum EnmMonsterOccupyType
    {
        /// <summary>
        /// Values start at 1 and None is 4, so a zero-initialised field matches no member rather
        /// than None.
        /// </summary>
        MyOccupy = 1,
        EnemyOccupy = 2,
        Neutral = 3,        // 中立
        None = 4,
    };

    public enum EnmMonsterType
    {
        /// <summary>
        /// Implicit counting from QL 1 gives BH 2, ZQ 3, XW 4, Center 5, Jinjia 6, Zhenguan 7,
        /// Zhenbian 8, Transfer_XW 9, Transfer_QL 10, WCNC_SOUTH 11 and WCNC_NORTH 12.
        /// </summary>
        Monster_QL = 1,
        Monster_BH,
        Monster_ZQ,
        Monster_XW,
        Monster_Center,
        
        /// <summary>
        /// Jinjia, Zhenguan and Zhenbian run 6–8 here, the reverse of their order in
        /// EnmCountryWarMonsterNo (Zhenbian 10234 to Jinjia 10236).
        /// </summary>
        Monster_Jinjia,
        Monster_Zhenguan,
        Monster_Zhenbian,

        Monster_Transfer_XW,
        Monster_Transfer_QL,

        Monster_Transfer_WCNC_SOUTH,
        Monster_Transfer_WCNC_NORTH,
    };

    public enum EnmOpenChatUIType
    {
        /// <summary>
        /// Implicit values 0–6; None is the default and opens the plain chat UI.
        /// </summary>
        eOpenChatUIType_None = 0,               //普通打开
        eOpenChatUIType_Private,                //打开私聊界面
        eOpenChatUIType_TeamLink,               //打开队伍组队链接
        eOpenChatUIType_QuestionAnswerLink,     //答题活动
        eOpenChatUIType_BeautyChat,             //打开美人聊天界面
        eOpenChatUIType_HornChat,               //打开大喇叭聊天界面
        eOpenChatUIType_MyCountry,              //国家链接
    };

    public enum EnmOpenHeroUIType
    {
        /// <summary>
        /// Written-out values 0–2.
        /// </summary>
        eOpenHeroUIType_MainUI = 0,     //主界面英雄联军大喇叭界面
        eOpenHeroUIType_ChatUI = 1,     //聊天界面联军大喇叭界面
        eOpenHeroUIType_FriendUI = 2,   //好友界面聊天界面
    }

    public enum EnmOpenMapCmdType
    {
        Normal_Type,    //普通情况,打开小地图
        CmdBtn_Type,    //连环战，打开连环战方位
        /// <summary>
        /// OpenMapInfo is written as 2, the same value implicit counting would give after
        /// CmdBtn_Type (1).
        /// </summary>
        OpenMapInfo = 2,
    }

    /// <summary>
    /// 道具颜色类型
    /// </summary>
    public enum EnmPropsColorType
    {
        COLOR_INVALID = 0,//无效
        COLOR_WHITE = 1, //白色
        COLOR_BLUE,  //蓝色 
        /// <summary>
        /// Yellow is 3 and green 4, so any ordering by number puts yellow before green.
        /// </summary>
        COLOR_YELLOW, //金色
        COLOR_GREEN,  //绿色  
        COLOR_PURPLE, //紫色
        COLOR_ORANGE, //橙色
        /// <summary>
        /// The base colours are WHITE 1 to ORANGE 6, Gold 7 and TUJIAN 8; every other member is an
        /// alias of one of them. Blue, ePCT_BLUENAME and ePropColor_Advanced are all 2, and
        /// ePCT_YELLOW is 3. A switch can list only one name per number, and the default value is
        /// COLOR_INVALID (0).
        /// </summary>
        Blue = COLOR_BLUE,
        Purple = COLOR_PURPLE,
        Orange = COLOR_ORANGE,
        Gold = 7,
        PROPS_COLOR_STAR_GREEN = COLOR_GREEN,
        PROPS_COLOR_TUJIAN = 8,
        ePCT_WHITENAME = COLOR_WHITE,
        ePCT_BLUENAME = COLOR_BLUE,
        ePCT_PURPLE = COLOR_PURPLE,
        ePCT_GREEN = COLOR_GREEN,
        ePCT_YELLOW = COLOR_YELLOW,
        ePropColor_Normal = COLOR_WHITE,
        ePropColor_Advanced = COLOR_BLUE,
    }

    /// <summary>
    /// 道具物品大类
    /// </summary>
    public enum EnmPropsItemMainType
    {
        /// <summary>
        /// Written-out values 1–3; 0 names no main type.
        /// </summary>
        ITEM_PROPS_COMMON = 1,   //道具类-普通
        ITEM_PROPS_STONE = 2,    //道具类-宝石
        ITEM_PROPS_MATERIAL = 3,  //材料
    }

    /// <summary>
    /// 道具物品小类
    /// </summary>
    public enum EnmPropsItemSubType
    {
        eItemPropsWine = 1,  //酒
        eItemPropsGiftItemEffect = 3,  //道具礼包
        eItemPropsGiftContent = 4,     //内容礼包
        eItemPropsVitalGift = 5,       //活力值礼包
        /// <summary>
        /// Stone subtypes lie between eItemStoneStart (10) and eitemStoneSecondEnd (39): 11–19 and
        /// Circle at 31.
        /// </summary>
        eItemStoneStart = 10,           //宝石起始子类型，后端规定，不能修改
        eItemStoneMeiLi = 11,           //魅力宝石
        eItemStoneRenYi = 12,           //仁义宝石
        eItemStoneXiaYi = 13,           //侠义宝石
        eItemStoneZhiHui = 14,    // 智慧宝石    
        eItemStoneMingHui = 15,   // 命慧宝石    
        eItemStoneXingChen = 16,  // 星辰宝石    
        eItemStoneMingYue = 17,   // 明月宝石    
        eItemStoneMeiYing = 18,    // 美影宝石   
        eItemStoneYueYa = 19,     // 悦雅宝石 
        eItemStoneCircle = 31,    // 颜色换圈   
        eitemStoneSecondEnd = 39, //宝石结束子类型，后端规定，不能修改

        // 以下是二级类型

        eItemStoneRideSkill = 20,     //坐骑技能
        /// <summary>
        /// The second-level types here, 20 (ride skill) through 26, also fall inside the 10–39
        /// span, so a range test against Start and SecondEnd alone matches them as well.
        /// </summary>
        eItemWarBook = 21,            //战法      
        eItemRide = 22,               //坐骑			
        eItemRunne = 23,              //符石
        eItemFuJiang = 24,            //扶将道具
        eItemDance =25,               //跳舞连招
        eItemPropsXiyanWine = 26,    //戏言   
    //--------------道具----------------
    NONE = 0,
    /// <summary>
    /// NONE and eItemSubTypeNone are both 0, which is also the default value.
    /// </summary>
    eItemSubTypeNone = 0,
    eItemPropsSubtypeStoneStart = eItemStoneStart,
    /// <summary>
    /// This alias pair bounds 10 to 19 (eItemStoneYueYa), so it leaves out Circle (31), which the
    /// 10–39 pair includes.
    /// </summary>
    eItemPropsSubtypeStoneEnd = eItemStoneYueYa,
    /// <summary>
    /// The Mingjiang range 40–41 and ShouLu 42 sit after eitemStoneSecondEnd (39);
    /// eItemPropsSubtypeRuneStone is another name for eItemRunne (23).
    /// </summary>
    eItemPropsSubtypeMingjiangNormalStart = 40,
    eItemPropsSubtypeMingjiangNormalEnd = 41,
    eItemPropsSubtypeRuneStone = eItemRunne,
    eItemPropsShouLu = 42,
    };

    public enum EnmRestModPage
    {
        /// <summary>
        /// Implicit values 0–2; eRestModInNone is the default.
        /// </summary>
        eRestModInNone,
        eRestModInHomePage,
        eRestModInChatPage,
    };

    public enum EnmScrollTextType
    {
        /// <summary>
        /// Values 1–4, so 0 names no scroll direction.
        /// </summary>
        eRToL = 1,
        eLToR = 2,
        eTToB = 3,
        eBToT = 4,
    };

    public enum EnmStrategyType
    {
        /// <summary>
        /// None is 0 and the war kinds follow as 1 (CountryWar) to 8 (NanManWar).
        /// </summary>
        None,
        CountryWar,      // 国战
        AllyCountryWar, //盟国国战
        LingdiWar,       // 领地战
        CityWar, // 皇城战
        EmeperorWar, //位面战
        QunYingWar, //群英赛
        FamilyDotaWar,  // 家族对战
        NanManWar,  //南蛮战
    }

    public enum EnmTimerID
    {
        /// <summary>
        /// Written order is not numeric order: each written-out number restarts implicit counting
        /// from itself. So TengShe is 4, XingXiu 5, QunYingBattle 8, QunYingMatch 6,
        /// FamilyPKPrepare 10, FamilyPKBattle 9 and XiyanDrink 12, and 7 and 11 are unused.
        /// </summary>
        Srv_CountDown_Beg,          //服务器端计时开始ID
        HotSprints,                 //热血急先锋
        DrinkWire,                  //干杯达人
        QunYing,                    //英雄联军

        TengShe,                    //连环射击
        XingXiu,                    //星宿大冒险

        QunYingBattle = 8,          //英雄集训战

        /// <summary>
        /// A member added right after QunYingMatch without a number would get 7; one added after
        /// FamilyPKBattle would get 10 and collide with FamilyPKPrepare.
        /// </summary>
        QunYingMatch = 6,           //英雄联军选拔

        FamilyPKPrepare = 10,       // 家族对战
        FamilyPKBattle = 9,         //家族对战

        XiyanDrink = 12,            //戏言驾到倒计时

        /// <summary>
        /// Srv_CountDown_End follows XiyanDrink, so it is 13. IDs above Srv_CountDown_Beg (0) and
        /// below 13 form the server countdown range, and every member after this one runs from 14
        /// (ReqCityWarInfo) to 38 (CutFlagEnd).
        /// </summary>
        Srv_CountDown_End,          //服务器端计时结束ID

        ReqCityWarInfo,             //请求是否在皇城战持续中
        Jimao,                      //祭矛
        GuoTanStart,                //国炭开始计时器             
        GuajiMap,                   //地图外挂
        CountryWarDeclare,          //国战宣战
        AllyCountryWarDeclare,      //友国国战宣战
        CountryWar,                 //自己国家的国战
        AllyCountryWar,             //盟国国家的国战
        CountryWarEnd,              //国战结束 (自己/盟国国战)
        CountryWarBattleInfo,       //请求国战持续信息
        TaskLastSec,                //任务多久结束

        CountryWarJiechuMonsterWudi,//国战解除怪物的无敌状态
        CityWarDoorLeftTime,        //皇城战城门即将开发时间
        CityWarEnd,                 //皇城战结束(主界面上的倒计时)

        DungeonTimer,               //统一副本计时器
        BreedCountdown,             //繁衍倒计时
        EmperorWar,                 //位面战

        StatuaryWish,               //雕像围观倒计时
        GameTextUIPushUp,           //系统信息推送计时器
        GameTextUIImportantPushUp,  //重要系统信息推送计时器
        MultiExp,                   //多倍经验
        NewMessageNotify,           //新聊天语音消息提示

		SAFight,                    // 神龙岛战斗计时

        CutFlagStart,               // 断旌旗开始
        CutFlagEnd,                 // 断旌旗结束
        /// <summary>
        /// TIMER_SVR_COUNTDOWN_BEGIN equals Srv_CountDown_Beg (0); a member appended after it
        /// without a number would get 1 and collide with HotSprints.
        /// </summary>
        TIMER_SVR_COUNTDOWN_BEGIN = Srv_CountDown_Beg,
    };

    public enum EnmTimerType
    {
        /// <summary>
        /// Values 1 and 2, so a zero-initialised timer type names neither.
        /// </summary>
        Interval = 1,       //按间隔
        CountDown = 2,      //按倒计时;
    };

    public enum EnmWarIdentity
    {
        /// <summary>
        /// None is 5, not 0. ENMWarCountryType uses the same 1–4 for attack and defence but
        /// ENM_NONE 0, so casting this None across gives no member there, and a zero value here
        /// names no member.
        /// </summary>
        Attack = 1,         // 进攻
        AttackAlly = 2,     // 进攻盟国
        Defence = 3,        // 守卫
        DefenceAlly = 4,    // 守卫盟国
        None = 5,           // 未知
    };

    public enum EnmWarResult
    {
        /// <summary>
        /// Values start at 1, so a zero-initialised result is neither None, Win nor Lose.
        /// </summary>
        None = 1,
        Win = 2,
        Lose = 3,
    };

    public enum EnmuIconBoxLayerShowMask
    {
        /// <summary>
        /// Each member is a single bit, so masks combine with | and are tested with &amp;. For
        /// example, Show_Color_Layer | Show_Num_Layer is 0x5, and (mask &amp; Show_Num_Layer) != 0
        /// tests the number layer. The enum has no [Flags] attribute, so ToString on a combination
        /// prints a number.
        /// </summary>
        Show_Color_Layer = 0x00000001,       //用于显示/隐藏 颜色
        Show_Image_Layer = 0x00000002,      //用于显示/隐藏 图标
        Show_Num_Layer = 0x00000004,        //用于显示/隐藏 数字         
        Show_Lock_Layer = 0x00000008,       //用于显示/隐藏 锁
        Show_Up_Layer = 0x00000010,         //用于显示/隐藏 升级箭头
        Show_CellLock_Layer = 0x00000020,   //用于显示/隐藏 开启格子的锁
        Show_Effect_Layer = 0x00000040,     //用于显示/隐藏 背景光效
        Show_Selected_Layer = 0x00000080,   //用于显示/隐藏 Toggle类型才有的Layer
        Show_Cooldown_Layer = 0x00000100,   //用于显示/隐藏 cooldown类型才有的Layer
        Show_RedMask_Layer = 0x00000200,    //用于显示/隐藏 战虚状态的Layer        
        Show_Arrow_Layer = 0x00000400,      //用于显示/隐藏 技能箭头Layer        
        Show_Equiped_Layer = 0x00000800,    //用于显示/隐藏 装备过的Layer
        Show_Star_Layer = 0x00001000,       //用于显示/隐藏 装备的星级Layer
        Show_Prefix_Layer = 0x00002000,     //用于显示/隐藏 坐骑等级Layer
        Show_StoneQuality_Layer = 0x00004000,        //用于显示/隐藏 宝石品级Layer
        Show_EquipLevelUp_Layer = 0x00008000,   //用于显示/隐藏 装备可升级箭头
        /// <summary>
        /// This is bit 16; the next free bit for a new layer is 0x00020000.
        /// </summary>
        Show_WarehouseChoose_Layer = 0x00010000,   //仓库勾选
    };

    public enum EnmuIconClickEventType
    {
        /// <summary>
        /// Implicit values 0–17 in written order; IconClick_None is the default.
        /// </summary>
        IconClick_None = 0,     //无        
        IconClick_ShowTips,     //打开Tips
        IconClick_EquipUpgrade,  //升级装备
        IconClick_GenChatLink, //生成聊天连接到聊天Panel
        IconClick_Select, //当作Toggle的uncheck/check使用
        IconClick_SelectAndShowTips, // IconClick_Select 以及 IconClick_ShowTips
        IconClick_ShowConsignToSellTips, //显示寄售物信息面板(即将寄售物的Tips)
        IconClick_ShowConsignSaledTips, // 显示已寄售物信息面板(寄售物已经挂出的Tips)
        IconClick_SelectToSellBindSilver, //可以选择绑银的物品
        IconClick_CancelToSellBindSilver, //取消可绑银的物品
        IconClick_GenFriendChatLink, //生成聊天连接到好友Panel
        IconClick_BagHeCheng, //背包合成图标点击
        IconClick_Fuse, //背包熔炼图标点击
        IconClick_Dismantle, //装备拆解图标点击
        IconClick_GoodsDispart, //物品分拆
        IconClick_WatchOther, //查看他人装备
        IconClick_Warehouse_Bag, //仓库界面取数据
        IconClick_Warehouse_House, //仓库界面存数据
    }

    public enum EnmuIconSelectionType
    {
        /// <summary>
        /// Implicit values 0–3; None is another name for NonSelectable (0).
        /// </summary>
        NonSelectable,              //当成button使用
        ToggleSelection,            //当成新样式的toggle使用,点击一次选中，再点击一次取消
        RadioSelection,             //当成ToggleGroup使用
        JustInvokeEvent,            //当成button使用，唯一的区别是不会回调savecomponent中的 所有button取消选择 接口
        None = NonSelectable,
    }

    public enum EnmuTipsType
    {
        /// <summary>
        /// Written-out values 0–8; IconTips_Default is another name for IconTips_Normal (0).
        /// </summary>
        IconTips_Normal = 0,    //普通Tips
        IconTips_NoBtn = 1,     //不现实方法面板的Tips
        IconTips_ChatLink = 2,  //生成聊天Link的Tips
        IconTips_NoSellBtn = 3,  //不显示出售数量面板的Tips(用于寄售系统)
        Other_IconTips_NoBtn = 4, //查看他人的Tips,不显示坐骑技能
        IconTips_Warehouse_In = 5, //仓库Tips
        IconTips_Warehouse_Out = 6,//仓库Tips
        IconTips_Default = IconTips_Normal,
        Ride_Equip_Other = 7,
        Ride_Equip_Other_Display = 8,
    }

    public enum EnumAutoTransferType
    {
        /// <summary>
        /// Values 1 and 2, so 0 names no transfer type.
        /// </summary>
        eStar = 1,
        eStone = 2,
    }

    public enum EnumEquipSide
    {
        /// <summary>
        /// eInvaid is -1 and the rest count on from it, so eLeft is 0, eRight 1 and eOther 2; a
        /// default or zeroed field reads as eLeft, not eInvaid.
        /// </summary>
        eInvaid = -1,//无
        eLeft,//左手装备
        eRight,//右手装备
        eOther,//其他装备
    }

    public enum EnumExchangeLimit
    {
        /// <summary>
        /// Implicit values 0–2; eNoLimit is the default.
        /// </summary>
        eNoLimit = 0, //无次收兑数量限制
        eDayLimit, //次收兑数量每天限制
        ePermanentLimit, //次收兑数量永久性限制
    }

    public enum EnumFamilyManageFundUITab
    {
        /// <summary>
        /// Implicit values 0–2 in the order the tabs are written.
        /// </summary>
        eBuyFund,
        eDonateToggle,
        eAllocToggle,
    }

    public enum EnumHeadUIButtonType
    {
        /// <summary>
        /// SeePlayer 0, Team 1, AddFriend 2.
        /// </summary>
        SeePlayer = 0,
        Team,
        AddFriend
    }

    public enum EnumHeadUIInteractionType
    {
        /// <summary>
        /// None is 0 and Null is another name for it; the head UI kinds follow as 1–8.
        /// </summary>
        None,
        HeroHeadUI,      // 英雄界面头像
        ChatHeadUI,     // 聊天界面头像
        FriendHeadUI,   // 好友界面头像
        RankListHeadUI,  //  排行榜界面头像
        PickHeadUI,         //拾取物品列表头像
        TeamHeadUI,     //组队界面头像
        FamilyMemberHeadUI,     //家族成员列表头像
        JieYiMemberHeadUI,     //结义成员列表头像
        Null = None,
    }

    public enum EnumIconBoxLayer
    {
        Props_BeginLayer = 0,   //道具的起始，前面放一些通用的Layer
        PropsImage_Layer = 1,   //用于图标
        PropsColor_Layer = 2,   //用于颜色
        PropsNum_Layer = 3,     //用于数量
        PropsLock_Layer = 4,    //用于显示Cell是否被锁住
        PropsUp_Layer = 5,      //用于箭头

        CellLock_Layer = 6,     //道具栏位的锁的Layer
        CellLock_LayerTips = 7, //道具栏位的Tips
        PropsStarImg_Layer = 8, //装备的星星图标
        PropsStarNum_Layer = 9, //装备的星星数目
        RideLevelNum_Layer = 10, //坐骑的阶数
        PropsPrefix_Layer = 11, //装备的前缀
        RideState_Layer = 12,   //坐骑状态,已上马,已下马
        PropsEffect_Layer = 13, //道具发光的特效
        PropsDisable_Layer = 14, //道具战虚的
        CellSelected_Layer = 15, //单元格选择的Layer
        Cooldown_Layer = 16,    //冷却时间
        RedMask_Layer = 17,     //红色的Mask
        Arrow_Layer = 18,       //箭头Layer
        RideArrow_Layer = 19,    //坐骑界面的箭头Layer
        Grey_Layer = 20,        //灰度Layer
        Equiped_Layer = 21,     //已经装备的情况
        Stone_QualityImg_Layer = 22, //宝石品质图标
        Stone_QualityText_Layer = 23, //宝石品质文字
        EquipLevelUp_Layer = 24, //道具是否可升级图片
        GoldMask_Layer = 25, //金色遮罩
        ZhenXi_Layer = 26,//阵系角标

        /// <summary>
        /// Props_EndLayer is 27, one past ZhenXi_Layer (26), so the props layers are the values
        /// strictly between Props_BeginLayer (0) and 27.
        /// </summary>
        Props_EndLayer = 27,    //道具的结束，后面放一些通用的Layer
        //如果要新增类型，放在 Props_EndLayer -1 处
        ItemType_Layer = 1,
        /// <summary>
        /// ItemType_Layer is 1, this is 2 and ItemNum_Layer is 4, the same numbers as
        /// PropsImage_Layer, PropsColor_Layer and PropsLock_Layer. A switch can't list both sets,
        /// and they share slots in any array indexed by layer.
        /// </summary>
        ItemIconName_Layer = 2,
        ItemNum_Layer = 4,
    }

    public enum EnumQteButtonType
    {
        /// <summary>
        /// eInvalid is 0, the buttons run 1–4 (eRed to eHeart), and eEnd is 5, one past the last
        /// button.
        /// </summary>
        eInvalid = 0,
        eRed = 1,           //攻击
        eBlue,              //技能
        eYellow,            //防御
        eHeart,             //Buff

        eEnd,
    }

    public enum EnumStoneAttrType
    { //宝石类型,用于区分宝石属性, 和后端net/StoneProperty.cs匹配
        /// <summary>
        /// Implicit values 0–2; common is the default.
        /// </summary>
        common,         //通用
        physics,        //物理
        magic,          //法术
    }

    public enum EnumTransTargetCountry
    {
        /// <summary>
        /// Values start at 1, so 0 names no target country.
        /// </summary>
        eSelfCountry = 1,//己国
        eAllayCountry,//盟国
        eEnemyCountry,//敌国
    }

    /// <summary>
    /// A struct of IDs and text; the three skill IDs are separate fields, not an array, and
    /// assignment copies every field.
    /// </summary>
    public struct EquipJobDisplayInfo
    {
        public int m_nEquipJobID; //职业类型(比如剑,刀,枪)
        public int m_nWeaponID; //武器ID(武器类型)
        public string m_strEquipJobDesc; //职业说明
        public int m_nMaleClothID; //男装类型
        public int m_nFemaleClothID; //女装类型
        public int m_nSkillID1, m_nSkillID2, m_nSkillID3; //技能1,2,3
        public int m_nWeaponDescTextID; //武器物品TextID
        public int m_nWeaponFeatureTextID; //武器说明TextID
    }

    /// <summary>
    /// m_nDetailInfoNumber is held apart from the array; nothing here ties it to the array's
    /// Length, and in a default value the array is null.
    /// </summary>
    public struct EscortAgencyDetail
    {
        public int m_nDetailInfoNumber;//详细信息个数
        public int m_nCurrentTime; //具体的时间，对应“护商任务详细数据”。
        public EscortAgencyDetailInfo[] m_arrEscortAgencyDetailInfo; //详细信息
    };

    public struct EscortAgencyDetailInfo
    {
        public int m_nCountryConveyOpenTime; //国运开始时间，时间格式
        public UInt64 m_ullEscortAgencyFamilyGID; //已经抢投的意向票的护商家族名称。0表示还没被抢投
        public string m_strEscortAgencyFamilyName; //已经抢投的意向票的护商家族名称。空表示还没被抢投
        public bool m_bKingEscortAgency; //是否由国王护商
        public int m_nStartupFunds;//一开始的启动资金。
        /// <summary>
        /// A discount in parts per ten thousand, so 500 reads as 5% and 10000 as 100%.
        /// </summary>
        public int m_nDiscount; // 国王抢投意向票给出的折扣（万分比）
        public int m_nSurplusFunds;//启动资金减去折扣后剩余的资金。
    };

    public struct FamilyBriefInfo
    {
        public UInt64 ullFamilyGID;		// 家族GID
        public string szFamilyName;		// 家族名称
        public byte btLevel;			// 家族级别   
        public string szMasterRoleName;	// 堂主名称   
        public UInt64 ullMasterRoleID;		// 堂主ID      
        /// <summary>
        /// Both member counts are Int16, so they hold at most 32767.
        /// </summary>
        public Int16 shCurMemberNum;	// 当前家族人数
        public Int16 shTotalMemberNum;	// 家族最大人数
        public byte btRecruitStat; //招募状态
    }

    public struct FamilyEscortAgencyFundsDistributiveInfo
    {
        public int m_nCountryConveyOpenTime; //国运开始时间
        public int m_nSurplusUsableFunds; //剩余可用资金
        /// <summary>
        /// The current percent and its lower and upper bounds are separate ints; nothing here
        /// enforces Min &lt;= Percent &lt;= Max.
        /// </summary>
        public int m_nFundsDistributivePercent; //发放比例
        public int m_nFundsDistributivePercentMin; //发放比例下限
        public int m_nFundsDistributivePercentMax; //发放比例上限
        public int m_nParticipatingInDistributionPercent; //参与分配家人按总投注比例
    }

    /// <summary>
    /// Callback taking one int result code.
    /// </summary>
    public delegate void FeedBackHandler(int result);

    public struct Feedback
    {
        public string Account;              //账号
        public string PhoneNo;              //联系电话
        public EnmFeedbackType FeedbackType; //反馈类型
        public string FeedBack;             //反馈内容
    }

    public delegate void GatherHandler();

    /// <summary>
    /// Returns an array of lists of Unity objects for the given GameObject.
    /// </summary>
    public delegate List<UnityEngine.Object>[] GetAssetsFromGameObjectCallback(GameObject gameObject);

    /// <summary>
    /// Returns a byte for the event info passed in.
    /// </summary>
    public delegate byte GetEventPermisionHandler(ActorEventInfoInState eventInfo);

    public delegate void GetNewTitleCallback(int titleID);

    public delegate void GetRechargeInfoEvent(JsonParse JsonObject);

    /// <summary>
    /// Receives the countdown type and a count of seconds as an int.
    /// </summary>
    public delegate void GetTimeDelegate(EnmCountDownType type, int Second);

    /// <summary>
    /// Takes and returns object, so value-type data and keys are boxed on each call.
    /// </summary>
    public delegate object GetKeyHandler(object dataStruct);

    public delegate void FontTextureRebuildEvent(Font font);

    public delegate void FollowedActorInsightDelegate(SceneActor actor);

    public delegate void FollowedActorMissedDelegate(SceneActor actor);

    public enum FontsType
    {
        /// <summary>
        /// Implicit values 0–2; None is the default.
        /// </summary>
        None,
        HYLXTJ,
        DroidSansFallback,
    }

    /// <summary>
    /// Arguments come in this order: previous game state, new game state, previous scene id, then
    /// an int parameter for the next state.
    /// </summary>
    public delegate void GameStateChangeCallback(ENMGameState ePreGameState, ENMGameState eGameState, int iPreSceneId, int iNextGameStateParam);

    /// <summary>
    /// Gets the target state, an int parameter and a float progress value.
    /// </summary>
    public delegate void GameStateChangingCallback(ENMGameState eGameState, int iParam, float fProgress);

    public enum GroupInfoChangeType
    {
        /// <summary>
        /// Implicit values 0–2; BindGroup is the default.
        /// </summary>
        BindGroup,
        UnBindGroup,
        UpdateGroupInfo,
    }

    public enum GuideCancelID
    {
        /// <summary>
        /// Written-out values 0–2; None is the default.
        /// </summary>
        None = 0,
        AfterTime = 1,              //经过多少秒取消
        TaskFinish = 2,             //完成任务取消
    }

    public enum GuideConditionID
    {
        /// <summary>
        /// Values 1–58 are written out without gaps, so the next free number is 59. Names shared
        /// with GuideEventID and GuideFinishID carry different numbers here; GuideFinish is 2 here
        /// but 5 there, and CountryWarStart is 17 here but 21 there. Convert between these enums by
        /// name, not by cast.
        /// </summary>
        None = 0,

        //UI
        UIPanel = 1,
        GuideFinish = 2,

        //item 
        ItemRide = 3,               // 坐骑
        ItemWeapon = 4,             // 武器
        ItemEquip = 5,              // 装备
        ItemWarBook = 6,            // 战法
        ItemStuff = 7,              // 材料，更换材料书需要的材料
        ItemRideBook = 8,           // 坐骑口诀

        HaveActivity = 9,           //有可参加的活动

        TaskNotUnaccept = 10, //任务不可接
        TaskFinished = 11,  //任务已完成

        InGame = 12,            //在游戏中
        HaveTitle = 13,         //有称号

        ItemRunne = 14,          //符石

        TaskUnaccept = 15,    //任务可接

        HaveRide = 16,          //有坐骑

        CountryWarStart = 17,           //国战开始
        CwEnemy1Skilled = 18,           //击杀一个鸡毛攻击方npc
        CwEnemy2Skilled = 19,
        CwEnemy3Skilled = 20,
        CwMonsterCanKill = 21,          //怪可以攻击
        CwMonsterCantKill = 22,         //怪不可以攻击
        CwMonsterWaittoKill = 23,       //攻击怪界面（别让怪死）
        GatherNpc = 24,                 //采集
        CwCamp = 25,                     //是否己国
        FakeCwStart = 26,                //新手国战开始
        EnterDungeon = 27,               //进入副本

        InteractNpc_enemy = 28,         //敌国乾坤锏
        InCityWar = 29,                 //腥风血雨
        CityWarAllKill = 30,            //清空怪物
        CityWarMonsterOccupy = 31,      //占领怪物
        InEmperorBattle = 32,           //进入位面战
        InEmperorBattleShenLong = 33,   //进入神龙
        InEmperorBattleMaChe = 34,      //进入马车
        InEmperorBattleLongZhu = 35,    //进入龙珠
        
        EmperorBattleCamp = 36,         //己国NPC判定

        TaskCommited = 37,              //任务已经提交

        ConveyBtnShowed=38,             //护商按钮显示
        
        CurText = 39,   // 是否当前聊天界面
        RoleLevel = 40, //玩家等级
        RoyalPower = 41,// 皇室权杖
        NotInDungeon = 42, //不在副本中
        EquipPosAndQuality = 43,    // 装备位置和品质
        EquipPosAndLvLessEqualThanHero = 44, //装备位置和等级小于等于英雄
        TaskAccepted = 45, //任务可接
        EquipPosAndStarLessEqual = 46, //装备位置和星级小于等于某个数

        QunYinSignUpStarted = 47,   // 群启报名开启(1.8.1.1需求增加,为了群英赛生日榜新手引导)

        EquipPosAndQualityLargeThan = 48, //比较装备位置和品质
        StolenBook = 49,//武功秘籍被盗
        InQunYingBattle = 50,//玩家在英雄集训战

        EquipItem = 51, //装备物品

        InJZZB = 52, //在家族战
		InJZZB_Ready = 53, //在家族战准备阶段
		InJZZB_Fight = 54, //在家族战战斗阶段

        InLocal = 55,   // 当前服务器

        NanMan_AllGuardKilled = 56, // 迷雾森林护卫全灭
        InCutFlag = 57, //在断将旗准备与战斗中
		InCutFlagPrepare = 58, //在断将旗准备阶段
    };

    public enum GuideEventID
    {
        /// <summary>
        /// Values 1–64 are written out without gaps; the next free number is 65.
        /// </summary>
        None = 0,

        TaskAccept = 1,
        TaskCommit = 2,
        TaskShowAward = 3,
        SpellUnlock = 4,

        GuideFinish = 5,
        UIPanelOpen = 6,
        NewTitle = 7,
        
        NewRideBook = 8,
        FunctionUnlock = 9,
        NewWeapon = 10,
        NewItem = 11,
        NewEquip = 12,
        NewWarBook = 13,
        NewRideItem = 14,
        EnterGame = 15,
        LevelUp = 16,
        TaskFinish = 17,
        NewRunne = 18,
        WarBookCanLearn = 19, //战法可习得
        TransCountry = 20, //传送国事件

        CountryWarStart = 21,
        CwEnemy1Skilled = 22,
        CwEnemy2Skilled = 23,
        CwEnemy3Skilled = 24,
        CwMonsterCanKill = 25,
        CwMonsterCantKill = 26,
        CwMonsterWaittoKill = 27,

        FakeCwStart = 28, //新手国战开始
        FakeCwZhuQueKill = 29, //朱雀制亡
        FakeXuanWuKill = 30,  //玄武制亡
        FakeShenShouKill = 31, //神兽制亡

        EnterDungeon = 32,              //进入副本

        CityWarStart = 33,
        CityWarNpcSkilled = 34,
        CityWarNpcSkillAll = 35,

        EmperorBattleStart = 36,
        EmperorBattleDragonAppear = 37,
        EmperorBattleCarriageAppear = 38,

        EmperorItemClick = 39,              //国战金矛被点击


        CWLittleMonsterClick = 40,              //小怪被点击
        CwMonsterToKill = 41,   //应该击杀小怪

        CityWarMonsterClick = 42,             //皇城战怪物被点击

        GuideUIClicked = 43,            //引导UI，Button点击

       
        ConveyBtnShowed=44,

        RoyalPower = 45,                // 皇宫权杖

        QunYingSignUpStart = 46,      // 群启赛开始报名
        UIPanelClose = 47,              //UI关闭
        QunYingBattleStart =48,       //群启赛正式赛
        QunYingBattleBuffOccupied = 49,//群启赛正式赛状态栏中占领游戏中state

        SafeRevive = 50,                //安全复活按钮

        DeadInScene = 51,               //玩家死亡复活界面出现时,

        JZZB_Start = 52, //家族战开赛

		//南蛮战
        NanMan_TongQue = 53,            //铜雀
        NanMan_LuoYang = 54,            //洛阳
        NanMan_KillAllGuard = 55,       //杀全所有迷雾森林守卫
        NanMan_BianJing = 56,           //进入汴京
        NanMan_YueShi = 57,             //结束南蛮战
        NanMan_BaoZang = 58,            //宝藏
        NanMan_ZiYuanLimit = 59,        //资源限制
        CutFlagStart = 60, //断将旗开始事件
        CutFlagPrepare = 61, //断将旗准备阶段
		/// <summary>
		/// CutFlagBtnClick is 62 here but 10 in GuideFinishID.
		/// </summary>
		CutFlagBtnClick = 62, //断将旗按钮点击
        FamilyElephantDrivenBtnOnEnable = 63,//家族列表引象按钮显示
        InteractNpc = 64,
    };

    public enum GuideFinishID
    {
        /// <summary>
        /// Written-out values 0–10; UIPanelOpen is 2 here but 6 in GuideEventID.
        /// </summary>
        None = 0,
        FocusOnClick = 1,           //点击指定定位点
        UIPanelOpen = 2,            //打开指定UI
        AfterTime = 3,              //等待指定时间
        NewWeapon = 4,              //获得新武器
        TransCountry = 5,           //传送国成功
        EmperorItemClick = 6,       //位面战道具被点击
        CWLittleMonsterClick = 7,   //小怪被点击
        CityWarMonsterClick = 8,    //怪点击
        UIPanelClose = 9,            //UI关闭
        CutFlagBtnClick = 10, //断将旗按钮点击
    }

    public enum GuideHighLightType
    {
        /// <summary>
        /// None is 0 and the shapes take 100–104, so any int from 1 to 99 names no member.
        /// </summary>
        None = 0,
        Rectangle = 100,            //矩形
        CircleRotation = 101,       //圆圈旋转
        CircleScale = 102,          //圆圈膨胀缩小
        ParticleFly = 103,          //粒子飞动
        Polygon = 104,              //多边形区域
    }

    public enum GuideState
    {
        /// <summary>
        /// Values 0–3 in the order a guide passes through them; None is the default.
        /// </summary>
        None = 0,
        Start = 1,
        Guiding = 2,
        End = 3,
    }
}
