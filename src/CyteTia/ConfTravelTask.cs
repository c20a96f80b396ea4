using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// Values are explicit and grouped by range (30xx, 35xx); CutStatuary = 3025 sits inside the
    /// 30xx group out of order.
    /// </summary>
    public enum eTaskFuncID
    {
        EquipJobDisplay = 2,
        Guide = 999,

        StealPig = 3001,
        JiMao = 3002,
        Convey = 3003,
        TaoNi = 3012,
        YangMa = 3013,
        PlantSeries = 3051,
        PlantGather = 3053,
        PlantSpecial = 3057,
        CutFlag = 3063,
        CutStatuary = 3025,

        AcceptHuangBang = 3501,
        AcceptTravelTask = 3502,
        HotSprint = 3503,
        AcceptStealPig = 3505,
        AcceptZhanLongMai = 3506,
        AcceptJiMao = 3507,
        AcceptCountryConvey = 3508,
        AcceptTouJing = 3509,
        DungeonStory = 3510,
        DungeonDongZhuo = 3511,
        DungeonXingXiu = 3512,
        DungeonHuLao = 3513,
        DungeonJiaRen = 3514,
        DungeonMingJiang = 3515,

        BeautyTask = 3024,
        FamilyElephantDriver = 3064,
        FamilyElephantNotDriver = 3065,

        TaoFa = 6000,
        ttTaoNi = TaoNi,
        SpecialLife_Fire = 6001,
        LongLifeLamp = 6002,
        ConditionOpt = 6003,
    }
    /// <summary>
    /// Values rise in the order a task moves through its stages.
    /// </summary>
    public enum eTravelTaskStat
    {
        UnAccept = 0,
        Accept = 1,
        Doing = 2,
        Commit = 3,
        Done = 4,
    }
    // 任务按钮
    public enum eTaskAction
    {
        /// <summary>
        /// None is 0, so it is the default when no button applies.
        /// </summary>
        None = 0,
        /// <summary> 接取任务 </summary>
        Accept = 1,
        /// <summary> 进行中任务 </summary>
        Involing = 2,
        /// <summary> 提交任务 </summary>
        Commit = 3,
        /// <summary> 已完成任务 </summary>
        Completed = 4,
        /// <summary> 接取任务，等级要求等 </summary>
        CannotAccept = 5,
    }

    /// <summary> 国家权限限制 玩家国家与选项使用设计表设置的国家相比较(目标国玩家)，如果满足则可见 </summary>
    public enum eTaskNpcCountryLimit
    {
        /// <summary> 表格中配置错误 </summary>
        Error = -1,
        /// <summary> 所有国家玩家可见 </summary>
        AllCountryPlayer = 0,
        /// <summary> 目标国与目标国同国家（可用于默认点击说话获取图标、气泡、选项框等） </summary>
        MyCountryPlayer = 1,
        /// <summary> 目标国与目标国同盟国国家 </summary>
        AllyCountryPlayer = 2,
        /// <summary> 目标国与目标国同国家和同盟国国家 </summary>
        MyAndAllyCountryPlayer = 3,
        /// <summary> 不是目标国同国家（如三国，自己是本魏国玩家） </summary>
        NotMyCountryPlayer = 4,
        /// <summary> 目标国是目标国的敌国 </summary>
        EnemyCountryPlayer = 5,
        /// <summary> 青州 </summary>
        QingZhou = 101,
        /// <summary> 扬州 </summary>
        YangZhou = 102,
        /// <summary> 荆州 </summary>
        JingZhou = 103,
        /// <summary> 冀州 </summary>
        YiZhou = 104,
        /// <summary> 豫州 </summary>
        YuZhou = 105,
        /// <summary> 中立城市 </summary>
        ZhongLiQu = 110,
    }
}
