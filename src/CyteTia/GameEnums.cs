/*
 * Enums for map modes, message boxes, tasks, titles, war ids, consignment, NPCs, rides, sharing
 * and UI lifecycle. Several give one number more than one name. ENMTransferNPCID copies monster
 * numbers from EnmCountryWarMonsterNo by cast, so the two always agree.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace CyteTia
{
    public enum ENMMapStat
    {
        Normal,
        CityWarCommand,
        CountryWarCommand,
        EmperorWarCommand,
    };

    public enum ENMMessageBoxType
    {
        OK,
        OK_CANCEL,
        OK_CANCEL_NOREMIND,
        OK_NOREMIND,
        /// <summary>
        /// OKCancle equals OK_CANCEL (1), so a switch can list only one of the two.
        /// </summary>
        OKCancle = OK_CANCEL,
    }

    public enum ENMPrivilegeTab
    {
        NONE,
        SVIP,
        VIP,
        PLAT,
    };

    public enum ENMTaskCannotAcceptReason
    {
        CanAccept = 0,
        Doing = 1,
        WaitCommit = 2,
        Commited = 3,
        PreTaskNotFinish = 4,
        LevelNotMatch = 5,
        WrongTaskID = 6, //没有该任务可接
        /// <summary>
        /// All three aliases equal CanAccept (0), so a zero result, including the default value,
        /// means the task can be accepted; the refusal reasons are 1–6.
        /// </summary>
        EN_TaskCanAccept = CanAccept,
        NoError = CanAccept,
        TaskCannotAcceptReason_None = CanAccept,
    };

    public enum ENMTaskOKBtnStat
    {
        Invalid,
        Accept,
        Commit,
        Goto,
        OK,
    }

    public enum ENMTaskStatBitfield
    {
        /// <summary>
        /// The states are powers of two so they combine: Accepted | WaitCommit is 6, and (stat
        /// &amp; Failed) != 0 tests for failure.
        /// </summary>
        CanAccept = 1,
        Accepted = 2,
        WaitCommit = 4,
        Commit = 8,
        Failed = 16,
    }

    public enum ENMTitleType
    {
        eArmyType = 1,
        eSocialType = 2,
        eAchievementType = 3,
        eNormalType = 4,
        eSpecialType = 5,
    }

    public enum ENMTransferNPCID
    { //传送阵NPC
        BIANJINGTRANSFER = 50082,
        /// <summary>
        /// These casts take EnmCountryWarMonsterNo values (10234, 10235, 10236 and the 10000s
        /// beasts); the _WUDI numbers 10231–10233 are written out here and don't follow them.
        /// </summary>
        BIANJINGSHOUJIANG = (int)EnmCountryWarMonsterNo.Monster_Zhenbian,
        BIANJINGSHOUJIANG_WUDI = 10231,

        YPGSHOUJIANG = (int)EnmCountryWarMonsterNo.Monster_Zhenguan,
        YPGSHOUJIANG_WUDI = 10232,

        WCJWSHOUJIANG = (int)EnmCountryWarMonsterNo.Monster_Jinjia,
        WCJWSHOUJIANG_WUDI = 10233,

        QINGLONG = (int)EnmCountryWarMonsterNo.Monster_QL,
        BAIHU = (int)EnmCountryWarMonsterNo.Monster_BH,
        ZHUQUE = (int)EnmCountryWarMonsterNo.Monster_ZQ,
        XUANWU = (int)EnmCountryWarMonsterNo.Monster_XW,
        CENTERMONSTER = (int)EnmCountryWarMonsterNo.Monster_Center,
    };

    public enum ENMWarBattleID
    {
        /// <summary>
        /// Numbers aren't in written order (9, 10, 8, 2), and WANGCHENGNEICHENG_MAPID, at 1000,
        /// sits beside the small battle ids.
        /// </summary>
        BIANJING = 9,
        YANGPINGGUAN = 10,
        WANGCHENG = 8,
        
        WANGCHENGNEICHENG = 2,
        WANGCHENGNEICHENG_MAPID = 1000,
    }

    public enum ENMWarCmdType
    {
        None = 0,
        CityWarCommand,
        CountryWarCommand,
        EmperorWarCommand,
    }

    public enum ENMWarCountryType
    {
        /// <summary>
        /// Uses the same 1–4 as EnmWarIdentity, but none is 0 here and 5 there.
        /// </summary>
        ENM_NONE		= 0,
        ENM_ATTACK		= 1,
        ENM_ATTACKALLY	= 2,
        ENM_DEFENCE		= 3,
        ENM_DEFENCEALLY = 4,
    }

    public enum EN_ConsignSell
    {
        ITEM,
        GOLD,
        SILVER,
    }

    public enum EN_ConsignmentStatus
    {
        EN_ConsignmentStatus_Browse, //浏览状态
        EN_ConsignmentStatus_Sell,  //查看寄售物
        EN_ConsignmentStatus_SellAsSilver, //按银票查看寄售物
        EN_ConsignmentStatus_SelledList, //寄售
        /// <summary>
        /// Buy is another name for Browse (0); SelledList is 3, All 4 and None 5.
        /// </summary>
        EN_ConsignmentStatus_Buy = EN_ConsignmentStatus_Browse,
        EN_ConsignmentStatus_All = 4,
        EN_ConsignmentStatus_None = 5,
    }

    //寄售细分类型
    public enum EN_ConsignmentSubType
    {
        EN_ConsignmentSubType_High,
        EN_ConsignmentSubType_Middle,
        EN_ConsignmentSubType_Low,
    }

    public enum EN_ConsignmentTipsStatus
    {
        EN_ConsigmentTipsStatus_ToSellItemDetail,//将要寄售的物品详情
        EN_ConsignmentTipsStatus_SaledItemDetail,  //已挂出的物品详情
    }

    public enum EN_ConsignmentType
    {
        EN_ConsignmentType_Equip,
        En_ConsignmentType_Mounts,
        EN_ConsignmentType_RuneBook,
        En_ConsignmentType_Soul,
    }

    public enum EN_FilterType
    {
        EN_ConsignmentFilter_Quality,
        EN_ConsignmentFilter_SubQuality,
        EN_ConsignmentFilter_StartLevel,
        EN_ConsignmentFilter_EndLevel,
        EN_ConsignmentFilter_OnlyQuality,
        EN_ConsignmentFilter_NUM,
    }

    public enum EN_RnakType
    {
        UPLOAD_TIME,
        LEVEL,
        UNITPRICE,
        LEFT_TIME,
        TOTALPRICE,
    }

    public enum ENpcMonsterSubType
    {
        NpcSubType_Common_Monster_NPC = 0,  //普通怪物
        NpcSubType_Silver_Car = 1,  //银票车
        NpcSubType_Trap = 2,    //陷阱

        NpcSubType_StatuaryBase = 3,    //雕像基础
        NpcSubType_Statuary = 4,    //雕像
        NpcSubType_Track_Npc = 5,    //跟踪型NPC
        NpcSubType_Conjure = 6, // 幻象
        NpcSubType_Statuary_NPC = 7,    //雕像NPC
    }

    public enum ENpcType
    {
        NpcType_NPC,
        NpcType_Monster,
        NpcType_GatherObj,
        NpcType_Normal = NpcType_NPC,
        NpcType_Collection = NpcType_GatherObj,
        // The NPCs one talks to: the hint and a tap open their talk tree.
        NpcType_InstMid = NpcType_NPC,
        /// <summary>
        /// NpcType_Normal, InstMid and Conv all equal NpcType_NPC (0), and Collection equals
        /// GatherObj (2), so only three distinct values exist.
        /// </summary>
        NpcType_Conv = NpcType_NPC,
    }

    public enum ERecvSAInfoType
    {
        EM_SA_INFO,
        EM_SA_SIGNUPWAR,
        EM_SA_KINGCONVENE,
        EM_SA_KINGBID,
        EM_SA_KINGCHOOSETARGET,
        EM_SA_REFRESHWORLDLIST,
        EM_SA_NOTIFYNANMANSTAT,
        EM_SA_KINGNOTIFYKINGCOMMAND,
        EM_SA_LUNKONG,
    }

    public enum ERideGender
    {
        Unknown,
        Male,
        Female,
    }

    public enum ERideLineage
    {
        Unknown = 0,
        ChiTu = 1,
        BaiLong = 2,
        DiLu = 3,
        JueYing = 4,
        HanXue = 5,
    }

    public enum ERideState
    {
        Unknown = 0,
        Mounted = 1,
        Unmounted = 2,
        /// <summary>
        /// Ridden and SingleRiding are 1, Standby is 2 and CBT_STATE_BREED_IN is 3; the default
        /// value is Unknown (0).
        /// </summary>
        Ridden = Mounted,
        SingleRiding = Mounted,
        Standby = Unmounted,
        Breeding = 3,
        CBT_STATE_BREED_IN = Breeding,
    }

    public enum EShareMsgType
    {
        None,
        Invite,         //邀请
        Exceed,         //超越
        Heart,          //心动
        PVP,            //PVP
        Show,           //炫耀    
        MomentHighScore, //朋友圈某一项最高积分
        MomentBestScore, //朋友圈积分最高
        FriendHighScore, //好友某一项最高积分
        FriendBestScore, //好友积分最高
        Crown, //位面战皇城公告
    }

    public enum EStateChangeType
    {
        /// <summary>
        /// Values start at 1, so a zero-initialised field names no change type.
        /// </summary>
        Forbid = 1,           // 禁止显示
        Alternative = 2,      // 互斥显示，最早显示的UI不能被切换，如果该面板正在显示，则不能显示新的面板
        Coexist = 3,          // 并列显示，上层面板可根据其类型进行打断或者隐藏
    }

    public enum EUICacheType
    {
        /// <summary>
        /// NoCache is 0, so a default value caches nothing.
        /// </summary>
        NoCache = 0,
        KeepResourceRefCache = 1,         //保留资源缓存，节省IO加载时间，关闭界面不释放内存
        JustDisableDontDestory = 2,       //关闭界面DontDestoryOnLoad失效，关闭时销毁
    }

    public enum EUICloseType
    {
        DoNothing,                  // 无操作
        CloseWhenGameStateChange,   // 关闭UI
        ReOpenWhenGameStateChange,  // 关闭UI,然后在合适的时机打开
    }

    public enum EUIReleaseResourcesType
    {
        NONE,           //(默认)不释放,
        ReleaseAfterOpen,           //UI加载完后，调用UI的OnRelease释放
        ReleaseAfterClose,          //UI关闭侧后，调用UI的OnRelease释放
    }

    public enum EUIRenderType
    {
        NormalRenderType = 0,
        DonotRenderMainCameraType = 1,
    }
}
