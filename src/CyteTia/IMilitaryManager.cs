/*
 * Declares the military rank contract. Three plain MilitaryEvent events cover level-up, award and
 * award status results. Read-only properties expose the level, the current and today's WuXun
 * experience, and void requests handle level-up and awards. Two properties are settable by
 * callers.
 */
using System.Collections.Generic;
using net;
using UnityEngine;
using pelnelix;

namespace CyteTia
{
    public interface IMilitaryManager
    {
        event MilitaryEvent ResLevelUp;
        event MilitaryEvent ResAward;
        event MilitaryEvent ResAwardStatus;

        uint m_MilitaryLevel { get; }
        long m_CurWuXunExp { get; }
        long m_WuxunToday { get; }

        /// <summary>
        /// These two have setters, unlike the read-only level and experience values above.
        /// </summary>
        int m_MaxLevelNum { get; set; }
        bool m_CanAcquireAward { get; set; }
        /// <summary>
        /// 得到武勋等级名称
        /// </summary>
        /// <param name="uLevel"></param>
        /// <returns></returns>
        string GetMilitaryTitle(uint uLevel);

        Dictionary<uint, CMilitaryLevelConf> GetMilitaryLevelConf();
        /// <summary>
        /// 请求武勋升级
        /// </summary>
        void ReqLevelUpMilitary();
        /// <summary>
        /// 领取每日武勋经验
        /// </summary>
        void ReqAwardMilitary();
        /// <summary>
        /// 打开界面是是否可领取武勋经验的状态
        /// </summary>
        void ReqAwardStatusMilitary();


        //是不能够已经武勋升级
        bool CanMilitaryLevelUp();
    }
}
