/*
 * Displays one rest-mode event entry: either an activity, with name, state and time text, or a war
 * event, with a tip line. UpdateActItemUI fills activity entries from eData, and when the activity
 * logic refreshes asynchronously it subscribes OnActDataReady and requests data, which later
 * resolves the localized name and state text and redraws through UpdateAct. UpdateAct and
 * UpdateWarItemUI toggle the same two areas in opposite ways, so whichever runs last decides what
 * is visible. Time text comes from ShowActEventTime, which may start one-second countdown
 * coroutines held in two fields, so a redraw replaces a running countdown instead of adding a
 * second one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using UnityEngine.EventSystems;
using pelnelix;

namespace CyteTia
{
    public class RestEventItem : MonoBehaviour
    {
        public Image m_imgEvent;
        public Text m_texName;
        public GameObject m_goActData;
        public Text m_texActTime;
        public Text m_texActState;
        public Text m_texWarTips;
        /// <summary>
        /// Must be assigned before any update method other than UpdateActItemUI is called, since
        /// those methods read it directly.
        /// </summary>
        public EventData eData;

        /// <summary>
        /// Handles of the running countdowns, kept so ShowActEventTime can stop the old one before
        /// starting another of the same kind.
        /// </summary>
        private Coroutine corTimeLeftCountdown = null;
        private Coroutine corActBeginCountDown = null;
        /// <summary>
        /// Activity string table, fetched again from the data center on each use rather than relied
        /// on across calls.
        /// </summary>
        private BinStringTable binStringTable;
        private RestModSys restSys = null;

        public void UpdateActItemUI()
        {
            if (eData != null && eData.actItemData != null && eData.actItemData.Logic != null)
            {
                // Removing first keeps repeated calls from stacking the same handler; removing a
                // handler that was never added does nothing on a delegate.
                eData.actItemData.Logic.m_EventDataReady -= OnActDataReady;  
                if (eData.actItemData.Logic.AsynRefresh)
                {
                    eData.actItemData.Logic.m_EventDataReady += OnActDataReady;
                    // UpdateAct below draws with the strings already in eData; OnActDataReady
                    // redraws once the requested data arrives.
                    eData.actItemData.Logic.RequestData();
                }
                UpdateAct();
            }
        }
      
        //等到了活动数据加载完成
        private void OnActDataReady()
        {
            if (eData != null)
            {
                IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
                binStringTable = dataCenter.GetBinStringTable<ActivityDetail>();
                // If the table or the looked-up name is missing, strEventName keeps its previous
                // value and UpdateAct leaves the label as it is.
                if (binStringTable != null)
                {                    
                    string strName = binStringTable.GetStringByID(eData.actItemData.m_Cfg.Name);
                    if (!string.IsNullOrEmpty(strName))
                    {
                        // The looked-up string is passed through the activity logic, which
                        // produces the final display name.
                        string strEventName = eData.actItemData.Logic.GetActivityName(strName);
                        eData.strEventName = strEventName;
                    }
                }
                
                restSys = CyteTia.Framework.GameKernel.Get<RestModSys>(EServiceType.RestModSys);
                if (restSys != null)
                {
                    // State text is stored on eData so UpdateAct can show it; an empty result
                    // leaves the state label unchanged.
                    eData.strActEventState = restSys.GetActStateText(eData);
                }
                
                UpdateAct();
            }

        }

        //更新事件的小图标
        public void UpdateEventIcon()
        {
            if (m_imgEvent != null)
            {
                ISpriteManager spriterMgr = GameKernel.Get(EServiceType.SpriteManager) as ISpriteManager;
                if (spriterMgr != null && m_imgEvent != null)
                {
                    // The sprite name is resId as text; loading is asynchronous and m_imgEvent is
                    // handed to the shared callback.
                    spriterMgr.LoadSpriteAsync( eData.resId.ToString(), new OnSpriteLoadedCallback(SpriteManager.OnSpriteLoaded), m_imgEvent);
                }
            }
        }

        //更新战争事件显示
        public void UpdateWarItemUI()
        {
            if (m_texName != null)
            {
                m_texName.text = eData.strEventName;
            }
            if (m_goActData != null)
            {
                // War entries hide the activity block and show the tip line instead, the reverse
                // of what UpdateAct does.
                m_goActData.gameObject.SetActive(false);
            }
            if (m_texWarTips != null)
            {
                m_texWarTips.gameObject.SetActive(true);
                m_texWarTips.text = eData.strWarEventTips;
            }
        }

        public void UpdateAct()
        {
            // Empty names and states are skipped, so a pending async load does not blank text that
            // is already shown.
            if (m_texName != null && (!string.IsNullOrEmpty(eData.strEventName)) )
            {
                m_texName.text = eData.strEventName;
            }
            if (m_goActData != null)
            {
                m_goActData.gameObject.SetActive(true);
                if (m_texActTime != null)
                {
                    // Time text is computed only when its label exists, because ShowActEventTime
                    // writes to the label without a check.
                    ShowActEventTime();
                }
            }
            if (m_texWarTips != null)
            {
                m_texWarTips.gameObject.SetActive(false);
            }
            if (m_texActState != null && (!string.IsNullOrEmpty(eData.strActEventState)))
            {
                m_texActState.text = eData.strActEventState;
            }
        }

        private void ShowActEventTime()
        {
            // Text priority: the open-time string, then the NameTips entry from the string table,
            // then the time tips from the activity logic.
            string strShow = eData.actItemData.m_OpenTime;
            if (string.IsNullOrEmpty(strShow))
            {
                IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
                binStringTable = dataCenter.GetBinStringTable<ActivityDetail>();
                if (binStringTable != null)
                {
                    strShow = binStringTable.GetStringByID(eData.actItemData.m_Cfg.NameTips);
                }
            }
            if (!string.IsNullOrEmpty(strShow))
            {
                m_texActTime.text = strShow;
            }
            else
            {
                // Without logic, the Empty config is used and goes through the switch like a
                // returned one.
                TimeTipCfg ttc = TimeTipCfg.Empty;
                if( eData.actItemData.Logic != null )
                {
                    ttc = eData.actItemData.Logic.GetTimeTips();
                }

                switch (ttc.iTimeType)
                {
                    case TimeTipsType.eTTT_None:
                        strShow = string.Empty;
                        m_texActTime.text = strShow;
                        break;
                    case TimeTipsType.eTTT_FixedTime:
                        // Explicit text wins; otherwise a nonzero second value makes a range, e.g.
                        // values 10 and 20 show the formatted 10, a tilde, then the formatted 20,
                        // while a zero second value shows only the first.
                        if (!string.IsNullOrEmpty(ttc.strFixedTime))
                        {
                            strShow = ttc.strFixedTime;
                        }
                        else if (ttc.iTimeValue2 != 0)
                        {
                            strShow = StringUtility.GetFormatTimeString((int)(uint)ttc.iTimeValue) + "~" + StringUtility.GetFormatTimeString((int)(uint)ttc.iTimeValue2);
                        }
                        else
                        {
                            strShow = StringUtility.GetFormatTimeString((int)(uint)ttc.iTimeValue);
                        }
                        m_texActTime.text = strShow;
                        break;
                    case TimeTipsType.eTTT_LeftTimeCountdown:
                        // Once the used count reaches the configured limit the time is blanked,
                        // e.g. limit 3 and count 3; a limit of 0 turns this check off. If
                        // iTimeValue is 0 or less, the label keeps its old text.
                        if (eData.actItemData.Logic.GetLimitTimes() >= eData.actItemData.m_Cfg.LimitTimes && eData.actItemData.m_Cfg.LimitTimes > 0)
                        {
                            strShow = string.Empty;
                            m_texActTime.text = strShow;
                        }
                        else if (ttc.iTimeValue > 0)
                        {
                            // Stopping the previous coroutine keeps two countdowns from writing
                            // the same label.
                            if (corTimeLeftCountdown != null)
                            {
                                StopCoroutine(corTimeLeftCountdown);
                            }
                            corTimeLeftCountdown = StartCoroutine(TimeLeftCountdown(ttc));
                        }
                        break;
                    case TimeTipsType.eTTT_StartTimeCountdown:
                        if (eData.actItemData.Logic.GetLimitTimes() >= eData.actItemData.m_Cfg.LimitTimes && eData.actItemData.m_Cfg.LimitTimes > 0)
                        {
                            strShow = string.Empty;
                            m_texActTime.text = strShow;
                        }
                        else if (ttc.iTimeValue > 0)
                        {
                            if (corActBeginCountDown != null)
                            {
                                StopCoroutine(corActBeginCountDown);
                            }
                            corActBeginCountDown = StartCoroutine(actBeginCountDown(ttc));
                        }
                        break;
                    case TimeTipsType.eTTT_LeftTime:
                        if (eData.actItemData.Logic.GetLimitTimes() >=  eData.actItemData .m_Cfg.LimitTimes && eData.actItemData.m_Cfg.LimitTimes > 0)
                        {
                            strShow = string.Empty;
                            m_texActTime.text = strShow;
                        }
                        else
                        {
                            // Static remaining time, written once with a fixed prefix and not
                            // updated each second.
                            strShow = "剩餘:" + StringUtility.GetFormatTimeString((int)(uint)ttc.iTimeValue);
                            m_texActTime.text = strShow;
                        }
                        break;
                    // Any other type blanks the label.
                    default:
                        strShow = string.Empty;
                        m_texActTime.text = strShow;
                        break;
                }
            }
        }

        private IEnumerator TimeLeftCountdown(TimeTipCfg ttc)
        {
            // Counts down once per second: starting at 3 it shows 3, 2, then 1, and exits after
            // the next wait, so the label stays at 1 and 0 is never shown.
            UInt32 uiTime = (UInt32)ttc.iTimeValue;
            if (m_texActTime != null)
            {
                m_texActTime.gameObject.SetActive(true);
            }
            while (uiTime > 0)
            {
                if (m_texActTime != null)
                {
                    m_texActTime.text = FormatLeftTime(ttc, (int)uiTime);
                }
                yield return new WaitForSeconds(1);
                uiTime--;
            }
        }
        private string FormatLeftTime(TimeTipCfg ttc, int current)
        {
            // A custom format receives the formatted time as argument {0}; without one, a fixed
            // suffix is appended.
            if (string.IsNullOrEmpty(ttc.strCountDownFormat))
            {
                return StringUtility.GetFormatTimeString(current) + "後結束";

            }

            return string.Format(ttc.strCountDownFormat, StringUtility.GetFormatTimeString(current));
          
        }

       
        /// <summary>
        /// Same loop as TimeLeftCountdown, formatting through FormatStartTime.
        /// </summary>
        private IEnumerator actBeginCountDown(TimeTipCfg ttc)
        {
            UInt32 uiTime = (UInt32)ttc.iTimeValue;
            if (m_texActTime != null)
            {
                m_texActTime.gameObject.SetActive(true);
            }
            while (uiTime > 0)
            {
                if (m_texActTime != null)
                {
                    m_texActTime.text = FormatStartTime(ttc, (int)uiTime);
                }
                yield return new WaitForSeconds(1);
                uiTime--;
            }
        }
        private string FormatStartTime(TimeTipCfg ttc, int current)
        {
            // Same rules as FormatLeftTime, with a start suffix instead.
            if (string.IsNullOrEmpty(ttc.strCountDownFormat))
            {
                return StringUtility.GetFormatTimeString(current) + "後開始";

            }

            return string.Format(ttc.strCountDownFormat, StringUtility.GetFormatTimeString(current));

        }

        public void OnClickEventIcon()
        {
            IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // An already loaded message box is reused by reactivating it; a load is requested
                // only when none exists.
                GameObject go = uiSys.GetUI(UIID.UIID_RestModMessageBox);
                if (go != null)
                {
                    if (!go.activeInHierarchy)
                    {
                        go.SetActive(true);
                    }
                }
                else
                {
                    uiSys.ReqLoadUI(UIID.UIID_RestModMessageBox, null, null, UILayer.UILayer_Illegal, null, null);
                }
            }
        }

        void OnDestroy()
        {
            // Drops references on destruction; Unity stops a destroyed MonoBehaviour's coroutines
            // itself.
            m_imgEvent = null;
            m_texName = null;
            m_goActData = null;
            m_texActTime = null;
            m_texActState = null;
            m_texWarTips = null;
            eData = null;
            corTimeLeftCountdown = null;
            corActBeginCountDown = null;
            binStringTable = null;
            restSys = null;
        }
    }
}
