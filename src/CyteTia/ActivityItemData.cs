using System;
using System.Collections.Generic;
using System.Text;
using CyteTia.Framework;
using UnityEngine;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// One entry of the activity list: its table row, the logic component that runs it, its extra
    /// reward and, for task activities, the task's open times.
    /// </summary>
    public class ActivityItemData
    {
        public ActivityDetail m_Cfg;
        public IActivity Logic;
        public ActivityExtraReward m_ExtraReward = new ActivityExtraReward();
        public bool bRecommondFlag;
        public GameObject m_GameObject;
        /// <summary>
        /// [start, end] pairs of today's open times of the task, and the same as display text.
        /// </summary>
        public List<DateTime> m_OpenTimeList = new List<DateTime>();
        public string m_OpenTime = string.Empty;

        private bool m_bNoTime;

        public ActivityItemData(IActivity logic, ActivityDetail cfg)
        {
            Logic = logic;
            m_Cfg = cfg;
            // The parsed dates are fixed at this call, and IsInOpenTime compares them with the
            // current time; call ParstTaskTime again to refresh them.
            ParstTaskTime();
        }

        public bool GetNoTimeFlag()
        {
            return m_bNoTime;
        }

        public void SetNoTimeFlag(bool bNoTime)
        {
            m_bNoTime = bNoTime;
        }

        /// <summary>
        /// Reads the open times of the activity's task as time-of-day pairs for today.
        /// </summary>
        public void ParstTaskTime()
        {
            m_OpenTimeList.Clear();
            m_OpenTime = string.Empty;
            if (m_Cfg == null || m_Cfg.TaskID == 0)
            {
                return;
            }
            ITaskSystem taskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            TaskData data;
            if (taskSys == null || !taskSys.GetTaskDataByID((int)m_Cfg.TaskID, out data) || data == null || data.TaskBase == null || data.TaskBase.szTaskOpenTime == null)
            {
                return;
            }
            int[] times = data.TaskBase.szTaskOpenTime;
            StringBuilder sb = new StringBuilder();
            // Values are taken in start/end pairs, so 4 values give 2 ranges and an odd last value
            // is ignored.
            for (int i = 0; i + 1 < times.Length; i += 2)
            {
                string strStart = taskSys.GetCompressedBinString(times[i], (int)m_Cfg.TaskID);
                string strEnd = taskSys.GetCompressedBinString(times[i + 1], (int)m_Cfg.TaskID);
                DateTime start, end;
                // If either string of a pair fails to parse, the whole pair is dropped, which
                // keeps the list even.
                if (!DateTime.TryParse(strStart, out start) || !DateTime.TryParse(strEnd, out end))
                {
                    continue;
                }
                m_OpenTimeList.Add(start);
                m_OpenTimeList.Add(end);
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }
                // Builds display text such as "10:00-12:00 19:00-21:00".
                sb.Append(start.ToString("HH:mm")).Append("-").Append(end.ToString("HH:mm"));
            }
            m_OpenTime = sb.ToString();
        }

        /// <summary>
        /// The reason the activity cannot be joined now, or empty.
        /// </summary>
        public string GetLimitText()
        {
            if (m_Cfg == null)
            {
                return string.Empty;
            }
            // The open-time check comes before the level check, so it takes precedence.
            if (m_Cfg.TaskID != 0 && !IsInOpenTime())
            {
                return "時間未到";
            }
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor hero = actorManager != null ? actorManager.GetHero() : null;
            if (hero == null)
            {
                return string.Empty;
            }
            int iHeroLevel = hero.Attribute.GetIntAttribute((int)EnAttributeId.ENM_ATTRIBUTE_ID_LEVEL);
            if (iHeroLevel < m_Cfg.LimitLevel)
            {
                return "需要" + m_Cfg.LimitLevel + "級";
            }
            if (Logic == null)
            {
                return string.Empty;
            }
            // LimitTimes 0 means no limit. The count is cast to byte, so only its low 8 bits are
            // compared: 257 reads as 1.
            if (m_Cfg.LimitTimes > 0 && (byte)Logic.GetLimitTimes() >= m_Cfg.LimitTimes)
            {
                return "已完成";
            }
            // The logic's own condition comes last and may be empty.
            return Logic.GetCondition();
        }

        /// <summary>
        /// The join state text: from the task state for task activities, else from the logic, else join now.
        /// </summary>
        public string GetInvoleText()
        {
            if (m_Cfg != null && m_Cfg.TaskID != 0)
            {
                if (!IsInOpenTime())
                {
                    // Outside the open times, the text is empty rather than a task state.
                    return string.Empty;
                }
                eTaskAction action = DailyTask.GetTaskState((int)m_Cfg.TaskID);
                if (action == eTaskAction.Accept || action == eTaskAction.Commit || action == eTaskAction.Involing)
                {
                    return "立即參加";
                }
                if (action == eTaskAction.CannotAccept)
                {
                    return "不可接";
                }
                if (action == eTaskAction.Completed)
                {
                    return "已完成";
                }
                return "任務狀態未知";
            }
            string text = Logic != null ? Logic.GetInvoleText() : string.Empty;
            // Empty text from the logic falls back to join now.
            return string.IsNullOrEmpty(text) ? "立即參加" : text;
        }

        public static string FormatStartTime(TimeTipCfg ttc, int current)
        {
            // With no format configured, a fixed suffix is used; otherwise {0} of the format
            // receives the formatted time.
            if (string.IsNullOrEmpty(ttc.strCountDownFormat))
            {
                return StringUtility.GetFormatTimeString(current) + "後開始";
            }
            return string.Format(ttc.strCountDownFormat, StringUtility.GetFormatTimeString(current));
        }

        public static string FormatLeftTime(TimeTipCfg ttc, int current)
        {
            if (string.IsNullOrEmpty(ttc.strCountDownFormat))
            {
                return StringUtility.GetFormatTimeString(current) + "後結束";
            }
            return string.Format(ttc.strCountDownFormat, StringUtility.GetFormatTimeString(current));
        }

        private bool IsInOpenTime()
        {
            // No times, or an odd count, means always open.
            if (m_OpenTimeList.Count == 0 || m_OpenTimeList.Count % 2 != 0)
            {
                return true;
            }
            DateTime now = DateTime.Now;
            for (int i = 0; i < m_OpenTimeList.Count; i += 2)
            {
                // Both ends of a range are inclusive.
                if (now >= m_OpenTimeList[i] && now <= m_OpenTimeList[i + 1])
                {
                    return true;
                }
            }
            return false;
        }
    }
}
