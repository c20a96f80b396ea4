/*
 * Declares the guide system. Events mark a guide starting, ending and its data being initialized.
 * It offers function-unlock checks by tab or config id, guide config and info lookups, and
 * condition checks that take a single stGuideCondition or an array. It also has start, end and
 * record calls, audio playback, and event notification.
 */
using System;
using System.Collections.Generic;
using CyteTia;
using net;
using bralevan;
using pelnelix;
using UnityEngine;

namespace CyteTia
{
    public interface IGuideSystem
    {
        event Action GuideStartedAction;
        event Action GuideEndedAction;
        event Action GuideDataInited;

        PropGuide GetPropGuide();

        //获取事件指向的条件
        GuideConditionID ConvertConditionID(GuideEventID id);
        //功能解锁图标TabID
        bool IsFunctionTabUnlock(int tabId);
        //功能解锁图标ID
        bool IsFunctionUnlock(int cfgId);
        FunctionUnlockModule GetFunctionUnlockModule();
        NewGuideMeta GetNewGuideConfig(uint id);
        NewGuideInfo GetNewGuideInfo(uint id);
        List<NewGuideInfo> GetGuideInfosByTriggerID(GuideTriggerID id);


        /// <summary>
        /// 事件与当前系统中的条件时关联如果不满足条件则返回false
        /// </summary>
        /// <param name="conditionInfo"></param>
        /// <returns></returns>
        bool CheckGuideTriggerCondition(stGuideCondition conditionInfo);
        /// <summary>
        /// An array overload of the single-condition check above it.
        /// </summary>
        bool CheckGuideTriggerCondition(stGuideCondition[] conditionInfos);

        /// <summary>
        /// 条件与当前系统中的数据时关联如果不满足条件则返回false
        /// </summary>
        /// <param name="conditionInfos"></param>
        /// <returns></returns>
        bool CheckConditionByTrigger(stGuideCondition conditionInfos);

        string GetNewGuideString(int id);
        string GetGuidePath(int wgtId);

        bool IsInGuiding();
        void StartGuiding();
        void EndGuiding();
        void ReqAddGuideRecord(int guideGroupID);
        void GuideEnd(uint id);
        bool IsDataInited();
        /// <summary>
        /// GuidingStart takes a NewGuideInfo, while StartGuiding takes nothing.
        /// </summary>
        void GuidingStart(NewGuideInfo info);

        void PlayAllGuideAudio_Test();
        /// <summary>
        /// Takes the event id plus two plain int values.
        /// </summary>
        void NotifyGuideEvent(GuideEventID eventid, int value1, int value2);
    }
}
