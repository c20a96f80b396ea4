using UnityEngine;
using CyteTia;

namespace CyteTia
{
    /// <summary> 家族活动面板按钮状态 </summary>
    public enum enmFamilyActBtnType
    {
        /// <summary> 啥也不是，是个BUG </summary>
        None = 0,
        /// <summary> 未到等级 </summary>
        NorArriveLevel = 1,
        /// <summary> 接任务(永远存在)(亲卫除外) </summary>
        AcceptTask = 2,
        /// <summary> 接活动(永远存在)(亲卫为一键报名) </summary>
        AcceptAward = 3,
        /// <summary> 帮主未开启活动 </summary>
        NeedMasterOpen = 4,
        /// <summary> 时间未到 </summary>
        TimeNotArrive = 5,
        /// <summary> 活动进行中,可前往 </summary>
        GoTo = 6,
        /// <summary> 完结 未到次数限制 </summary>
        Finished = 7,
        /// <summary> 完结 到达次数限制 </summary>
        End = 8,
        /// <summary> NoFamily </summary>
        NoFamily = 9,
        /// <summary> 非今天 </summary>
        NotToday = 10,
        /// <summary> 活动未开启，点击开启 </summary>
        OpenAct = 11, 
        /// <summary> 点击弹面板 </summary>
        OpenPanel = 12,
    };
 
    /// <summary> 家族活动ID </summary>
    public enum enmFamilyActID
    {
        /// <summary> 讨逆 </summary>
        TaoNi = 1,
        /// <summary> 腾蛇 </summary>
        TengShe = 2,
        /// <summary> 种植(植树) </summary>
        ZhongZhi = 3,
        /// <summary> 群殴 </summary>
        QunYing = 5,
        /// <summary> 羊马 </summary>
        YangMa = 6,
        /// <summary> 大象 </summary>
        Elephant = 7,
    };

    /// <summary> 家族活动状态 </summary>
    public enum enmFamilyActStat
    {
        /// <summary> 未开启 </summary>
        NotOpen = 0,
        /// <summary> 进行中 </summary>
        InAct = 1,
        /// <summary> 结束 </summary>
        Finished = 2,
    };

    /// <summary> 家族对战 </summary>
    public enum enmFamilyBattle
    {
        /// <summary> 太常寺 </summary>
        TaiChang = 1,
        /// <summary> 砍大旗 </summary>
        CutFlag = 2,
        /// <summary> 家族Pk </summary>
        FamilyPk = 3,
        /// <summary> 家族跨服Pk </summary>
        FamilyKuaFuPk = 4,
        /// <summary> 家族试炼 </summary>
        FamilyShiLian = 5,
    };

    /// <summary> 家族福利 </summary>
    public enum enmFamilyWelfare
    {
        /// <summary> 家族商店 </summary>
        FamilyShop = 1,
        /// <summary> 家族排行榜 </summary>
        FamilyRanking = 2,
        /// <summary> 基金分配 </summary>
        FundAlloc = 3,
        /// <summary> 家族装备强化 </summary>
        FamilyEquipUpStar = 4,
        /// <summary> 家族福利 </summary>
        FamilyBonus = 5,
    };
}
