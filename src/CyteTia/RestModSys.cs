/*
 * Runs the client side of rest mode. It first loads rest-event config from a binary file, and only
 * after that load succeeds does it register for the rest-experience network notice, the scene's
 * enter/leave-rest events and war-button text changes, then report Initialized. While resting,
 * InitEventDate fills m_DicEventData from the level-filtered config: ids of 100 and up become war
 * entries and lower nonzero ids become activity entries. UpdateWarEventData keeps the war entries
 * current and raises fUpdateWarEventUI. Server experience notices overwrite ulExpTotal, ulExpCur
 * and ileftTime and raise fUpdateExpUI. UnInitialize removes the same handlers and clears both
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using tsf4g_tdr_csharp;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using pelnelix;
using net;

namespace CyteTia
{
    /// <summary>
    /// Singleton service whose GetServiceState reports None until the config callback succeeds,
    /// Initialized after OnBinLoaded, and Shutdown after UnInitialize.
    /// </summary>
    public class RestModSys : Singleton<RestModSys>, IInitializeable
    {

        protected CyteTia.Framework.eServiceState m_eServiceState = CyteTia.Framework.eServiceState.None;
        public ulong ulExpTotal; //休息值总经验
        public ulong ulExpCur; //当前已生产的经验
        /// <summary>
        /// Overwritten from the server's dwLeftTime, converted to float, on every successful
        /// experience notice.
        /// </summary>
        public float ileftTime;   //每次的发放经验的间隔时间
        /// <summary>
        /// Set true only in OnOpenRestModMainUI; while it is false, UpdateWarEventData ignores
        /// every war-text change.
        /// </summary>
        public bool bInRestMod; //记录当前是否在休息模式中
        public readonly static int m_iRestMapID = 200; //休息场景的ID
        /// <summary>
        /// Kept from the config load; InitEventDate and UpdateWarEventData resolve event names
        /// through it, so both need the load to have finished first.
        /// </summary>
        private BinStringTable restbinStringTable;
        //数据定义
        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// Raised by UpdateWarEventData after any add, remove or tip change to a war entry.
        /// </summary>
        public FastEvent<UpdateWarEventUI> fUpdateWarEventUI = new FastEvent<UpdateWarEventUI>();
        /// <summary>
        /// Raised after each successful experience notice, once all three experience fields are
        /// updated.
        /// </summary>
        public FastEvent<UpdateExpUI> fUpdateExpUI = new FastEvent<UpdateExpUI>();
        //储存休息系统的事件配置信息
        public Dictionary<int, pelnelix.RestEventConf> m_DicEventConf = new Dictionary<int, pelnelix.RestEventConf>();
        //储存休息系统的事件信息
        public Dictionary<int, EventData> m_DicEventData = new Dictionary<int, EventData>();

        //初始化相关数据结构
        public void Initialize()
        {
            // The result comes back through OnRestEventConfLoadOk; no handler is registered until
            // that callback reaches OnBinLoaded.
            BinFileLoader.LoadBinFileData<RestEventConf>(
                "BinFile/RestEvent/c_rest_Event_conf.bin",
                this.OnRestEventConfLoadOk);
        }

        public void UnInitialize()
        {
            // The state changes before the handlers are removed, so GetServiceState already
            // reports Shutdown while the teardown is still running.
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((UInt32)net.EnmCmdID.CS_NOTIFY_REST_MODE_EXP, OnNotifyRestModExpChanged);

            // Uses the same SceneMgr null guard as OnBinLoaded, so the scene and war-button
            // handlers are only removed where they could have been added.
            if (Singleton<SceneMgr>.Instance != null)
            {
                Singleton<SceneMgr>.Instance.EnterRestState.UnregisterHandler(OnOpenRestModMainUI);
                Singleton<SceneMgr>.Instance.LeaveRestState.UnregisterHandler(OnReturnToGameMod);

                IWarBtnSys warBtnSys = GameKernel.Get(EServiceType.WarBtnSys) as IWarBtnSys;
                warBtnSys.eventOnWarBtnStrChange -= UpdateWarEventData;
            }
            m_DicEventData.Clear();
            m_DicEventConf.Clear();
        }

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        void OnRestEventConfLoadOk(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On a load error the method logs and stops, which leaves the state at None and
            // registers no handlers.
            if (error != null)
            {
                CyteTia.Debug.Error(error);
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                RestEventConf data = listLoadedBinData[i] as RestEventConf;
                if (data != null)
                {
                    // Dictionary.Add throws on a repeated EventID, so config ids must be unique;
                    // loaded items that are not RestEventConf are skipped.
                    m_DicEventConf.Add(data.EventID,data); 
                }
            }
            restbinStringTable  = binStringTable;
            // Registration happens only here, after the config and string table are in place,
            // because the handlers read both.
            OnBinLoaded();
        }

        void OnBinLoaded()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((UInt32)net.EnmCmdID.CS_NOTIFY_REST_MODE_EXP, OnNotifyRestModExpChanged);

            if (Singleton<SceneMgr>.Instance != null)
            {
                Singleton<SceneMgr>.Instance.EnterRestState.RegisterHandler(OnOpenRestModMainUI);
                Singleton<SceneMgr>.Instance.LeaveRestState.RegisterHandler(OnReturnToGameMod);

                IWarBtnSys warBtnSys = GameKernel.Get(EServiceType.WarBtnSys) as IWarBtnSys;
                warBtnSys.eventOnWarBtnStrChange += UpdateWarEventData;
            }
            // Initialized is set only after every registration above has run.
            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }

        public void InitEventDate()
        {
            // This is null when no hero exists yet, and then nothing is built.
            Dictionary<int, pelnelix.RestEventConf> dicEventConf = GetFilterdEventConf();
            if (dicEventConf == null)
                return;
            var enumerator = dicEventConf.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int id = enumerator.Current.Key;
                RestEventConf eventConf = enumerator.Current.Value;
                // Ids of 100 and up are war events, mapped through GetWarTypeByEventID; for
                // example 103 gives WarSys_Battle. An entry is added only when the war type is
                // nonzero and the war button has non-empty text.
                if (id >= 100)
                {
                    IWarBtnSys warBtnSys = GameKernel.Get(EServiceType.WarBtnSys) as IWarBtnSys;
                    int warType = GetWarTypeByEventID(id);
                    string strTip = warBtnSys.GetWarBtnStr(warType);
                    if (warType != 0 && !string.IsNullOrEmpty(strTip))
                    {
                        EventData eData = new EventData();
                        eData.eDatetype = eDateSrcType.DateSrcType_War;
                        eData.eventID = id;
                        eData.resId = eventConf.EventResId;
                        eData.strEventName = restbinStringTable.GetStringByID(eventConf.EventName);
                        eData.strWarEventTips = strTip;
                        eData.bLimit = false;
                        // An entry that already exists is kept as it is, so a second call does not
                        // refresh it.
                        if (!m_DicEventData.ContainsKey(eData.eventID))
                        {
                            m_DicEventData.Add(eData.eventID, eData);
                        }
                    }
                }
                else
                {
                    var activitySys = GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
                    // Id 0 is never shown; other ids below 100 are activity ids looked up in the
                    // activity system.
                    if (id != 0 && activitySys != null)
                    {
                        IDataCenter dataCenter = (IDataCenter)(GameKernel.Get(EServiceType.DataCenter));

                        BinStringTable activityStringTable = dataCenter.GetBinStringTable<ActivityDetail>();

                        ActivityItemData tActivityData = null;
                        tActivityData = activitySys.GetActivityDataByID((UInt32)id);
                        if (tActivityData != null)
                        {
                            EventData eData = new EventData();
                            eData.eDatetype = eDateSrcType.DateSrcType_Activity;
                            eData.eventID = id;
                            eData.resId = eventConf.EventResId;
                            eData.actItemData = tActivityData;
                            eData.strEventName = eData.actItemData.Logic.GetActivityName(activityStringTable.GetStringByID(eData.actItemData.m_Cfg.Name));
                            // GetActStateText also sets eData.bLimit, so it must run after
                            // actItemData is assigned.
                            eData.strActEventState = GetActStateText(eData);
                            if (!m_DicEventData.ContainsKey(eData.eventID))
                            {
                                m_DicEventData.Add(eData.eventID, eData);
                            }
                        }
                    }
                }
                
            }

        }

        //filters
        public Dictionary<int, pelnelix.RestEventConf> GetFilterdEventConf()
        {
            Dictionary<int, pelnelix.RestEventConf> dicEventData = new Dictionary<int, pelnelix.RestEventConf>();
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor hero = actorManager.GetHero();
            // Config is filtered only when a hero exists, because the filter depends on the hero's
            // level.
            if (m_DicEventConf != null && hero != null)
            {
                int iHeroLevel = hero.Attribute.GetIntAttribute((int)EnAttributeId.ENM_ATTRIBUTE_ID_LEVEL);
                var enumerator = m_DicEventConf.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    RestEventConf eConf = m_DicEventConf[enumerator.Current.Key];
                    // Both bounds are inclusive: at hero level 30, a config with a 20..40 range is
                    // kept and one with 41..60 is not.
                    if (iHeroLevel >= eConf.ShowLowLevel && iHeroLevel <= eConf.ShowHighLevel)
                    {
                        dicEventData.Add(enumerator.Current.Key, enumerator.Current.Value);
                    }
                }
                // Returns an empty dictionary, not null, when nothing matches; null means only
                // that there is no hero.
                return dicEventData;
            }
            return null;
        }

        /// <summary>
        /// Picks the first text that applies. A limit text comes first and sets bLimit true;
        /// otherwise the participation text is used; otherwise the default join label, with bLimit
        /// false in both of those cases.
        /// </summary>
        public string GetActStateText(EventData eData)
        {
            string strState = string.Empty;
            strState = GetLimitText(eData);
            if (!string.IsNullOrEmpty(strState))
            {
                eData.bLimit = true;
                return strState;
            }
            strState = GetInvoleText(eData);
            if (!string.IsNullOrEmpty(strState))
            {
                eData.bLimit = false;
                return strState;
            }
            eData.bLimit = false;
            return strState = "立即參加";
        }

        string GetLimitText(EventData eData)
        {
            string text = string.Empty;
            // A task-backed activity outside its open time reports the not-yet text before any
            // level or count check.
            if (eData.actItemData.m_Cfg != null && eData.actItemData.m_Cfg.TaskID != 0)
            {
                if (!IsInInvoleTime(eData))
                {
                    text = "時間未到";
                    return text;
                }
            }

            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorManager != null)
            {
                SceneActor hero = actorManager.GetHero();
                int iHeroLevel = hero.Attribute.GetIntAttribute((int)EnAttributeId.ENM_ATTRIBUTE_ID_LEVEL);
                // Checks run in a fixed order: level, then completed count, then the activity's
                // own condition, and the first that applies sets the text.
                if (iHeroLevel < eData.actItemData.m_Cfg.LimitLevel)
                {
                    text = "需要" + eData.actItemData.m_Cfg.LimitLevel + "級";
                }
                else if ((byte)eData.actItemData.Logic.GetLimitTimes() >= eData.actItemData.m_Cfg.LimitTimes && eData.actItemData.m_Cfg.LimitTimes > 0)
                {
                    text = "已完成";
                }
                else if (eData.actItemData.Logic != null)
                {
                    text = eData.actItemData.Logic.GetCondition();
                }
            }
            return text;
        }

        string GetInvoleText(EventData eData)
        {
            ActivityItemData item = eData.actItemData;
            string text = string.Empty;
            if (item.m_Cfg != null && item.m_Cfg.TaskID != 0)
            {
                // For a task-backed activity inside its open time, the daily-task state picks the
                // label; Accept, Commit and Involing all share the join label.
                if (IsInInvoleTime(eData))
                {
                    eTaskAction action = DailyTask.GetTaskState((int)item.m_Cfg.TaskID);
                    if (action == eTaskAction.Accept)
                    {
                        text = "立即參加";
                    }
                    else if (action == eTaskAction.Commit)
                    {
                        text = "立即參加";
                    }
                    else if (action == eTaskAction.Involing)
                    {
                        text = "立即參加";
                    }
                    else if (action == eTaskAction.CannotAccept)
                    {
                        text = "不可接";
                    }
                    else if (action == eTaskAction.Completed)
                    {
                        text = "已完成";
                    }
                    else
                    {
                        text = "任務狀態未知";
                        Debug.Error("任务状态未知");
                    }
                }
            }
            else
            {
                // Activities without a task take their text from their own logic object.
                text = item.Logic.GetInvoleText();
            }
            return text;
        }
        bool IsInInvoleTime(EventData eData)
        {
            // m_OpenTimeList is read as start/end pairs with both ends inclusive, and an empty or
            // odd-length list counts as always open. For example, with 9:00, 10:00, 20:00, 21:00,
            // a time of 20:30 matches the second pair and returns true, while 15:00 returns false.
            if (eData.actItemData.m_OpenTimeList.Count > 0 && (eData.actItemData.m_OpenTimeList.Count % 2 == 0))
            {
                //当检测是否在活动时间内时只关心开始时间和开始时间对后的结束时间
                //其他时间段无需在活动面板中显示
                for (int i = 0; i < eData.actItemData.m_OpenTimeList.Count; i += 2)
                {
                    System.DateTime CurTime = System.DateTime.Now;
                    if (CurTime >= eData.actItemData.m_OpenTimeList[i]
                        && CurTime <= eData.actItemData.m_OpenTimeList[i + 1])
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return true;
            }
        }
        public void UpdateWarEventData(int iWarType, string strTip)
        {
            if (bInRestMod)
            {
                // The war type is mapped back to an event id; 0 means the war type has no rest
                // event.
                int id = GetEventIDByWarType(iWarType);

                //不需显示
                if (id == 0)
                    return;
                // An empty tip removes the entry. An unseen id builds a new entry, and the
                // m_DicEventConf indexer throws if that id has no config. An existing id only has
                // its tip replaced.
                if (string.IsNullOrEmpty(strTip))
                {
                    if (m_DicEventData.ContainsKey(id))
                    {
                        m_DicEventData.Remove(id);
                    }
                }
                else if (!m_DicEventData.ContainsKey(id))
                {
                    RestEventConf eventConf = m_DicEventConf[id];
                    EventData eData = new EventData();
                    eData.eDatetype = eDateSrcType.DateSrcType_War;
                    eData.eventID = id;
                    eData.resId = eventConf.EventResId;
                    eData.strEventName = restbinStringTable.GetStringByID(eventConf.EventName);
                    eData.strWarEventTips = strTip;
                    eData.bLimit = false;
                    m_DicEventData.Add(eData.eventID, eData);
                }
                else
                {
                    m_DicEventData[id].strWarEventTips = strTip;
                }

                if (fUpdateWarEventUI != null)
                { fUpdateWarEventUI.Invoke(); }
            }
        }

        int GetWarTypeByEventID(int iId)
        {
            // Maps 101..105 to five war types; any other id gives WarSys_None.
            int iWarType = (int)eWarSysType.WarSys_None;
            switch (iId)
            {
                case 101:
                    iWarType = (int)eWarSysType.WarSys_Hongmeng;
                    break;
                case 102:
                    iWarType = (int)eWarSysType.WarSys_Togather;
                    break;
                case 103:
                    iWarType = (int)eWarSysType.WarSys_Battle;
                    break;
                case 104:
                    iWarType = (int)eWarSysType.WarSys_DragonBoat;
                    break;
                case 105:
                    iWarType = (int)eWarSysType.WarSys_Bid;
                    break;
                default:
                    iWarType = (int)eWarSysType.WarSys_None;
                    break;
            }
            return iWarType;
        }

        /// <summary>
        /// The reverse mapping by plain number: 1..5 give 101..105 and anything else gives 0, which
        /// UpdateWarEventData treats as not shown.
        /// </summary>
        int GetEventIDByWarType(int iWarType)
        {
            int iId = 0;
            switch (iWarType)
            {
                case 1:
                    iId = 101;
                    break;
                case 2:
                    iId = 102;
                    break;
                case 3:
                    iId = 103;
                    break;
                case 4:
                    iId = 104;
                    break;
                case 5:
                    iId = 105;
                    break;
                default:
                    iId = 0;
                    break;
            }

            return iId;
        }

        #region --休息系统的网络消息接口定义--
        //外部调用
        public void OnNotifyRestModExpChanged(CSMsgResult result, net.CSPKG msg)
        {
            // On a network error the result is passed to NetworkSys and the experience fields keep
            // their old values.
            if (result != CSMsgResult.NoError)
            {
                // Notify network error
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            // A null expInfo leaves the fields unchanged and raises no event.
            RestModeExpInfo stRestModExpInfo = msg.stBody.stCSNotifyRestModeExp.stExpInfo;
            if (stRestModExpInfo != null)
            {
                this.ulExpTotal = stRestModExpInfo.ullExpTotal;
                this.ulExpCur = stRestModExpInfo.ullExpCurr;
                this.ileftTime = (float)stRestModExpInfo.dwLeftTime;
                if (this.fUpdateExpUI != null)
                { this.fUpdateExpUI.Invoke(); }
            }
        }

        public void OnReqEnterRestMod() 
        {
            // Only sends the request; no local state changes here, since bInRestMod is set only in
            // OnOpenRestModMainUI.
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt16)net.EnmCmdID.CS_REQ_ENTER_REST_MODE, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg
                , eYlmConnectorType.GameSvr
                , false
                , false
                , 0
                , 0.0f
                , NetExceptionProcessType.NO_PROCESS);
        }

        public void OnReqExitRestMod()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt16)net.EnmCmdID.CS_REQ_EXIT_REST_MODE, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg
                , eYlmConnectorType.GameSvr
                , false
                , false
                , 0
                , 0.0f
                , NetExceptionProcessType.NO_PROCESS);
        }
        #endregion

        #region ----场景管理模块相关事件处理接口----
        /// <summary>
        /// Runs when SceneMgr raises EnterRestState.
        /// </summary>
        public void OnOpenRestModMainUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);

            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_RestModMainUI, this.OnRestModUILoaded);
            }

            // The flag is set even when the UI system is missing, so war updates are tracked
            // regardless.
            bInRestMod = true;

            Singleton<PerformanceDetector>.Instance.UpdateCurTargetFrame();
        }

        /// <summary>
        /// Runs once the rest UI has loaded, and only then switches the screen to vertical.
        /// </summary>
        void OnRestModUILoaded(object para, GameObject go)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);

            if (uiSys != null)
            {
                uiSys.SwitchToVerticalScreen();
            }
        }

        /// <summary>
        /// Runs when SceneMgr raises LeaveRestState; destroys both rest UIs and restores the
        /// default screen.
        /// </summary>
        public void OnReturnToGameMod()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_RestModMainUI);
                uiSys.DestroyUI(UIID.UIID_RestModMessageBox);
                uiSys.SwitchToDeaultScreen();
            }
        }
        #endregion
    }
} // ENd Of CyteTia  
