/*
 * Declares two integer-backed enums whose members identify guide triggers and guide widget kinds.
 * Every member is given an explicit value, so the written numbers, not the order of declaration,
 * define each member. GuideTriggerID runs from 0 to 174, with two numbers unused and one extra
 * name for zero. GuideWidgetType runs without gaps from 0 to 14.
 */
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// Every member has an explicit value, so moving a line changes nothing. Changing a number
    /// changes which member any stored or transmitted integer maps to. The values are not fully
    /// contiguous: 94 and 172 have no member, and 174 is the highest. A new trigger therefore needs
    /// a number that no member already uses.
    /// </summary>
    public enum GuideTriggerID
    {
        /// <summary>
        /// Zero is the default value of any GuideTriggerID field or array element that is never
        /// assigned, so an uninitialised value reads as None.
        /// </summary>
        None = 0,

        SmallMap = 1, //小地图
        Guaji = 2, //挂机按钮
        JiNeng = 3, //技能按钮
        OnRide = 4,
        JiaZu = 5,
        Baoguo = 6,
        Activity = 7,
        Fuben = 8,
        LianDing = 9,

        TaskTrace = 10,

        Ride = 11,
        RideSkillTab = 12,
        RideAddSkill = 13,
        RideSkillComfirm = 14,
        RideCost = 15,

        SkillUpAll = 16,

        HeroWarBookTab = 17,
        HeroWarBookOk = 18,

        HeroTitleTab = 19,

        HeroClose = 20,

        BagDynamic = 21,

        SkillUnlock = 22,
        SkillSetUp = 23,
        RideTipUse = 24,
        TaskCompletet = 25,

        MainTask = 26,

        ActivityDugeonTab = 27,
        YingXiongOk = 28,
        ActivityDynamic = 29,

        RideForgetTab = 30,
        RideAddForget = 31,
        RideForgetConfirm = 32,
        RideForgetBtn = 33,

        SkillFivePos = 34,
        SetupSkillList5 = 35,
        SetupSkillSlot5 = 36,

        EquipmentStarTab = 37,
        EquipmentEquipWeapon = 38,
        EquipmentStarBtn = 39,

        TitleAchieveTab = 40,
        TitleDynamic = 41,
        TitleActiveBtn = 42,

        MainVoice = 43,

        SkillRunneTab = 44,
        EquipmentMjTab = 45,

        NameBarTrans = 46,
        MapTransHome = 47,
        MapTransQuick = 48,
        TitleSocialTab = 49,
        TitleActBoth = 50,

        EquipmentInlaidTab = 51,
        ItemTipInlaid = 52,
        ItemTipExchange = 53,

        GatherBtn=54,
        CarterBtn=55,

        RideBreed = 56,
        RideBreedIcon = 57,
        RideBreedStart = 58,


        CwEnemy1=59,
        CwEnemy2=60,
        CwEnemy3=61,
        CwMonsterBoss1=62,
        CwMonstersBox=63,

        CwQingLong=64,
        CwBaiHu=65,
        CwZhuQue=66,
        CwXuanWu=67,

        UIXiaoShuang = 68,	// UI小双
        FakeCwZhuQue= 69,   //攻城战伪守护炎后考据武圣引导
        FakeCwXuanWu= 70,   //攻城战伪守护玄武考据武圣引导
        FakeCwMonsterBoss = 71,  //攻城战伪怪物考据武圣怪物引导

        CityWarBoard=72,
        CityWarBoss=73,
        NpcHintBtn=74,
        CityWarDynamicBoss = 75,
        EbItemArea = 76,
        EbShenLong=77,
        EquipmentHeChengTab = 78,//装备合成引导
        EquipmentUpgradeTab=79,
        EquipmentItemHCTab=80,
        EquipmentTranferTab=81,
        /// <summary>
        /// Invalid is an ordinary member numbered 82, sitting among real triggers rather than at
        /// zero or at the end. A test for Invalid and a test for None therefore check different
        /// numbers.
        /// </summary>
        Invalid = 82,
        EquipmentDismantleTab=83,//装备拆解引导,
        EquipmentUpgradeBtn=84,//装备浇筑按钮引导
        EquipmentHeroGrid_Cloth=85,//默认衣服
        LianDing_HeroTab=86,//炼鼎界面玩家tab
        LianDing_MainEquipment=87,//炼鼎界面主材料
        LianDing_OneKeyComposite=88,//炼鼎界面一键组装按钮
        LianDing_Composite=89,//炼鼎炼鼎按钮

        EquipmentInlaidHole1=90,//装备镶嵌第一个孔
        LianDing_CloseBtn = 91,//炼鼎界面关闭按钮
        MingJiang_StartBtn = 92,//铭匠开始铭匠
        MingJiang_SaveBtn = 93,//铭匠保存铭铭匠结果
        /// <summary>
        /// The numbering skips 94 here. Casting 94 to GuideTriggerID yields a value with no name,
        /// and Enum.IsDefined reports false for it.
        /// </summary>
        EquipmentItemHCBtn=95,//物品合成
        EquipmentHeroGrid_Helmet=96,//默认头盔
        EquipmentInlaidBtn=97,//确定镶嵌
        EquipmentInlaidHole2=98,//镶嵌第二个孔
        
        EquipmentInlaidDynamicStone = 99,//装备界面镶嵌石头的动态引导
        EquipmentBagDynamic = 100,//装备界面打开的背包的动态引导

        EmperorTaskAcceptBtn = 101,//帝王任务领取任务的按钮的动态指引

        PWorldEnterUIEnterBtn = 102,//副本进入界面进入按钮的动态指引
        Bag_TianMing=103,//背包界面中天命按钮的引导
        Bag_XiuLian=104,//背包界面中修炼按钮的引导
        DungoenFinish_CloseBtn = 105,//副本完成界面中关闭按钮的引导
        voice_Beautiful=106,//引导朝圣美女

        EmperorTask_GotoBtn = 107, //帝王任务前往按钮
        EmperorTask_CommitBtn = 108,//帝王任务提交按钮
        EmperorTask_CloseBtn = 109, //帝王任务关闭按钮
        CarterBtn_Random = 110 ,//快速寻找传送员按钮
        SKillRunne_UnLock = 111 ,//武魂解锁按钮
        CountryConvey_JoinBtn = 112 ,//参加押送按钮
        MessageBox_OKBtn = 113 ,//MessageBox确定按钮
        CountryConveyButton_ConveyBtn=114,//主场景押送按钮
        CountryConveyButton_ChangeBtn=115,//主场景改变押送类型按钮
        CountryConveyButton_FollowBtn=116,//主场景跟随按钮
        CountryConveyButton_Timer=117,//主场景押送计时器
        RideUI_PrepareBtn=118,//坐骑界面出征按钮
        RideUI_RideItem=119,//坐骑项
        BagInfo_BtnHC=120,//物品面板使用按钮
        BagInfo_BtnCancelHC=121,//物品面板取消使用按钮

        Main_SheHui = 122, // 主界面社会Btn
        CountryPanel_PowerBtn = 123, // 国家面板权力Btn
        SmallMap_Hide = 124, // 小地图隐藏
        Hero_Attr = 125, // 英雄属性页签
        Attr_AutoAdd = 126, // 属性面自动加点按钮


        Main_XiTong = 127, // 主界面系统Btn

        Setting_BtnAi = 128, // 挂机设置打开按钮
        Setting_EquipSel = 129, // 挂机设置单个选择
        Setting_SubmitBtn = 130, // 挂机设置提交按钮
        Setting_CloseBtn = 131, // 挂机设置关闭按钮

        Skill_CloseBtn = 132, // 技能面板关闭按钮

        Other_CloseBtn = 133, // 其他面板关闭按钮

        Equipment_HeroDynamic = 134, // 装备界面指引

        TipUI_BatchUse = 135, // Tips界面批量使用按钮

        Bag_Assistant = 136, // 背包界面助阵tab

        Assistant_UpBtn = 137, // 助力界面提升按钮

        SelectUseNum_OKBtn=138,//选择使用数量UI的确认按钮

        WarBattleEntry_BtnWar = 139, // 进入战场界面战争按钮
        WarBattleEntry_DynamicBtn = 140,
        Equip_PropRefineTab= 141,
        PropRefine_refineBtn= 142,
        Equipment_HeroDynamic_Refine = 143,    // 装备界面指引(精炼)
        Equipment_HeroDynamic_MJ = 144,    // 装备界面指引
        Assistant_FightBtn = 145,
        TimeUI_MainTimeText=146,
        QungYing_Buff1=147,
        QungYing_OccupyBuffDynamic=148,
        Revive_YingDun=149,
        StrongIcon = 150,
        Bag_XueWenBtn = 151,
        XueWenSelect_FirstBtn=152,
        XueWenSelect_ComfirmBtn=153,
        XueWen_ExchangeBtn=154,
        

        JZZB_JiFenArea = 155,      //集中之战----罗马积点区域
        JZZB_Sword = 156,          //集中之战------掷骰子旁边的宝剑

        NM_TongQueWes = 157,   //女娲尊神-----铜雀台入口
        NM_RevivePos = 158,    //女娲尊神----复活点选择
        NM_CountryBtn = 159,  //女娲尊神----国家按钮

        NM_YueShiBtn = 160,         //日月神话---乐师俘虏
        NM_GuoKuBtn = 161,          //国旗替换-----国库
        NM_ChuangSongGuanBtn = 162, //传送官
        NM_SummitResourcBtn =163,   //领取主城资源点

        JZZB_GongLue = 164,        //集中之战-----攻略按钮

        Fuli_OneClick = 165,

        WarBattleEntry_CutFlag = 166,
        CutFlag_BtnArea = 167,
        WarBattleEntry_CutFlag_D = 168,
        JieYi_FriendBtn = 169,
        JieYi_FriendUI_JieYiTab = 170,
        FamilyElephant_DriveBtn = 171,
        /// <summary>
        /// The number 172 is skipped here in the same way as 94, so no member has that value.
        /// </summary>
        Shenbing_ShenbingTab = 173,
        Marriage_MarriageBtn = 174,
        /// <summary>
        /// Guide_null is an alias of None with the value 0, so the two compare equal. A switch
        /// statement cannot list both as case labels, because that would be a duplicate case.
        /// ToString or Enum.GetName on zero may return either name.
        /// </summary>
        Guide_null = None,
    }

    /// <summary>
    /// Values 1 to 14 follow without gaps. The names of 1 to 12 each pair a size, Small or Large,
    /// with a direction, in three blocks of four. Members 13 and 14 stand outside that pattern, so
    /// code that treats 1 to 12 as placements should not assume the same of them.
    /// </summary>
    public enum GuideWidgetType
    {
        None = 0,

        SmallLeftDown = 1,
        SmallRightDown = 2,
        SmallLeftUp = 3,
        SmallRightUp = 4,

        LargeLeft = 5,
        LargeRight = 6,
        LargeUp = 7,
        LargeDown = 8,

        SmallDown = 9,
        SmallUp = 10,
        SmallLeft = 11,
        SmallRight = 12,

        SlideUI = 13, // UI滑动
        Text = 14,
    }
}
