/*
 * Declares the QiTianLe activity service: a request that loads activity data, read-only views of
 * client config, server info and detail lists, lists filtered by OpenDayType and ActivityType, and
 * reward claims. Results reach listeners through FastEvent properties for load, reward, final
 * reward and red-point notices, and through a plain EventRewardActsChanged that carries a bool.
 */
using System;
using System.Collections.Generic;
using pelnelix;

namespace CyteTia
{
    public interface IOperationActivitySys
    {
        event Action<bool> EventRewardActsChanged;

        bool IsActLoaded { get; }
        QiTianLeHeadInfo QiTianLeHeadInfo { get; }
        Dictionary<int, C_QiTianLeConf> QiTianLeActClientConf { get; }
        Dictionary<int, C_QiTianLeSvrInfo> QiTianLeActSvrInfo { get; }
        List<QiTianLeActDetailInfo> QiTianLeActInfos { get; }

        FastEvent<QiTianLeActLoadedEvent> EventOnQiTianLeActLoaded { get; }
        FastEvent<QiTianLeActRewardedEvent> EventOnQiTianLeActRewarded { get; }
        FastEvent<QiTianLeActFinalRewardedEvent> EventOnQiTianLeActFinalRewarded { get; }
        FastEvent<QiTianLeActRedPointEvent> EventQiTianLeRedPointNotify { get; }

        void RequestQiTianLeActInfo();
        void SetQiTianLeHeadInfo(bool canGetAward);
        /// <summary>
        /// GetQiTianLeActListByDayType filters on the day type alone. GetQiTianLeActListBy narrows
        /// the list by both day type and activity type.
        /// </summary>
        List<QiTianLeActDetailInfo> GetQiTianLeActListByDayType(OpenDayType currDayType);
        List<QiTianLeActDetailInfo> GetQiTianLeActListBy(OpenDayType dayType, ActivityType activityType);
        void GetQiTianLeActReward(QiTianLeActDetailInfo actInfo);
        string GetActivityTypeName(ActivityType activityType);
        List<QiTianLeActDetailInfo> GetAwardActs();
        /// <summary>
        /// The two HasAwardActBy overloads ask the same yes-or-no question, one keyed on an
        /// OpenDayType and one on an ActivityType. GetAwardActs returns the list itself.
        /// </summary>
        bool HasAwardActBy(OpenDayType openDay);
        bool HasAwardActBy(ActivityType activityType);

        void NotifyFunclistRedPoint();
    }
}
