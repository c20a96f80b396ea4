/*
 * Tracks whether the player is inside the map with scene id 15 and how many seconds of multi-exp
 * time remain, kept in step with the game server. Init hooks network replies, an NPC talk action,
 * app pause and scene changes, and UnInit removes the same hooks. Entering runs from an NPC click
 * through a confirmation box to EnterGuajiMapOKCallback and RequestEnterGuajiMap; the server's
 * remaining-time notify then sets the in-map flag, shows the small map's leave button, starts or
 * adjusts the GuajiMap countdown timer and raises eventOnEnterGuaJiMap. A leave reply or a scene
 * change away from 15 reverses this. leftSeconds reads the timer while it exists and otherwise the
 * cached m_iLeftSeconds.
 */
namespace CyteTia
{
    using net;
    using System;
    using UnityEngine;
    using CyteTia.Framework;

    public class GuajiMap
    {
        public const int GUAJI_MAP_ACT_ID = 4;
        /// <summary>
        /// Same value as the 0xf scene id literal used in OnNpcItemClicked and OnSceneChange.
        /// </summary>
        public const int GUAJI_MAP_ID = 15;
        private bool m_bIsInGuajiMap;
        /// <summary>
        /// Cached remaining seconds, returned by leftSeconds whenever no GuajiMap timer is
        /// registered. It starts at 0x708, is overwritten by each successful server reply or
        /// notify, is set to 0 by the countdown callback, and is copied from the timer on leave.
        /// </summary>
        private int m_iLeftSeconds = 0x708;
        /// <summary>
        /// Only NPCs with these two numbers can trigger the enter confirmation.
        /// </summary>
        private const uint YANG_PING_DANG_KOU_SHI_NPCNO1 = 50138;
        private const uint YANG_PING_DANG_KOU_SHI_NPCNO2 = 50139;
        private Action<int> m_onGetGuaJiLeftTime;
        /// <summary>
        /// Raised with the server's seconds on every successful time reply, whether or not the
        /// player is in the map.
        /// </summary>
        public event Action<int> onGetGuaJiLeftTime
        {
            add
            {
                this.m_onGetGuaJiLeftTime = (Action<int>) System.Delegate.Combine(this.m_onGetGuaJiLeftTime, value);
            }
            remove
            {
                this.m_onGetGuaJiLeftTime = (Action<int>) System.Delegate.Remove(this.m_onGetGuaJiLeftTime, value);
            }
        }
        private NoParaDelegate m_eventOnEnterGuaJiMap;
        /// <summary>
        /// Raised last in OnNotifyMultiExpRemainTime, after the flag, leave button and timer are
        /// already updated.
        /// </summary>
        public event NoParaDelegate eventOnEnterGuaJiMap
        {
            add
            {
                this.m_eventOnEnterGuaJiMap = (NoParaDelegate) System.Delegate.Combine(this.m_eventOnEnterGuaJiMap, value);
            }
            remove
            {
                this.m_eventOnEnterGuaJiMap = (NoParaDelegate) System.Delegate.Remove(this.m_eventOnEnterGuaJiMap, value);
            }
        }
        public int leftSeconds
        {
            get
            {
                ITimerManager manager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                // Returns 0 when there is no timer manager, even if the cache holds time.
                // Otherwise it returns the timer's live value while the GuajiMap timer exists,
                // else the cache. Example: after a leave reply copies 600 from the timer and
                // unregisters it, this returns 600.
                return ((manager == null) ? 0 : (!manager.isHaveTimer(EnmTimerID.GuajiMap, null) ? this.m_iLeftSeconds : ((int) manager.GetCurrLeftTime(EnmTimerID.GuajiMap))));
            }
        }
        public bool inGuaJiMap
        {
            get
            {
                return this.m_bIsInGuajiMap;
            }
        }
        public bool ifFinishAct
        {
            get
            {
                // Also true when no timer manager is available, since leftSeconds then reports 0.
                return (this.leftSeconds <= 0);
            }
        }
        public void Init()
        {
            // Each registration here is matched by an unregistration in UnInit, so the two must be
            // called in pairs.
            this.RegisterMsgHandlers();
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.EnterGuajiMap, new NPCDialog.OnTalkActionClickedCallback(this.OnNpcItemClicked));
            GameKernel.m_EventOnApplicationPause.RegisterHandler(new OnAppPauseHandler(this.OnAppPause));
            Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(new GameStateChangeCallback(this.OnSceneChange));
        }
        private void OnAppPause(bool bIfAppPause)
        {
            // On resume while in the map, the server is asked for the remaining time, and
            // OnResGetGuajiMultiExpTime then resets the running timer from its answer.
            if (!bIfAppPause && this.m_bIsInGuajiMap)
            {
                this.RequestGetGuaJiMultiExpTime();
            }
        }
        private void OnNpcItemClicked(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // The confirmation box opens only for the two listed NPCs with event id 0x63; custom
            // text slot 1 is filled with the name of scene 15 before the message is shown.
            if ((npcActor.m_PropertyInfo.NpcNO == YANG_PING_DANG_KOU_SHI_NPCNO1) || (npcActor.m_PropertyInfo.NpcNO == YANG_PING_DANG_KOU_SHI_NPCNO2))
            {
                if (nEventID1 == 0x63)
                {
                    ((IGameTextManager) GameKernel.Get(EServiceType.GameTextManager)).SetCustomStringData(1, Scene.GetSceneNameByID(0xf));
                    ((IUISys) GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_IF_GOTO_MAP, true, new MessageboxCallBack(GuajiMap.EnterGuajiMapOKCallback), null, null, null, false, true, 30, null, null, false, null, true);
                }
            }
            // The NPC dialog is closed after any talk action of this type, whichever NPC was
            // clicked.
            NPCDialog npcDialog = NPCDialog.GetNpcDialog();
            if (npcDialog != null)
            {
                npcDialog.CloseDlg();
            }
        }
        private void OnSceneChange(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int value)
        {
            // Leaving by scene change clears the state locally without sending a leave request,
            // and the cache is not refreshed from the timer here, so leftSeconds then falls back
            // to whatever m_iLeftSeconds last held.
            if (this.m_bIsInGuajiMap && (0xf != ((ISceneMgr) GameKernel.Get(EServiceType.SceneMgr)).GetCurrentSceneID()))
            {
                this.m_bIsInGuajiMap = false;
                GameObject gameObject = ((IUISys) GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_SmallMapUI);
                if (gameObject != null)
                {
                    SmallMapUI_Stable component = gameObject.GetComponent<SmallMapUI_Stable>();
                    if ((component != null) && (component.m_objLeaveGuajiMapBtn != null))
                    {
                        component.m_objLeaveGuajiMapBtn.SetActive(false);
                    }
                }
                ((ITimerManager) GameKernel.Get(EServiceType.TimerManager)).UnRegisterTimer(EnmTimerID.GuajiMap, null);
            }
        }
        public void RequestEnterGuajiMap()
        {
            // Only the request is sent here. The in-map flag is set later by the CS_NOTIFY_MULTIEXP_REMAIN_TIME notify,
            // not by a direct reply to this message.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_ENTER_GUAJI_MAP, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
        /// <summary>
        /// The answer arrives in OnResGetGuajiMultiExpTime.
        /// </summary>
        public void RequestGetGuaJiMultiExpTime()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_GUAJI_MULTIEXP_TIME, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
        /// <summary>
        /// The answer arrives in OnResLeaveGuajiMap, which clears the in-map state only on success.
        /// </summary>
        public void RequestLeaveGuajiMap()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_LEAVE_GUAJI_MAP, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
        /// <summary>
        /// Each handler is keyed by command id on the GameSvr connector; no handler is registered
        /// for a direct reply to the enter request.
        /// </summary>
        private void RegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_GUAJI_MULTIEXP_TIME, new MsgProcessCallback(this.OnResGetGuajiMultiExpTime), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_MULTIEXP_REMAIN_TIME, new MsgProcessCallback(this.OnNotifyMultiExpRemainTime), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_LEAVE_GUAJI_MAP, new MsgProcessCallback(this.OnResLeaveGuajiMap), eYlmConnectorType.GameSvr);
        }
        private void OnResGetGuajiMultiExpTime(CSMsgResult result, CSPKG msg)
        {
            // On an error result nothing changes: the cache, the timer and the listeners are all
            // left alone.
            if (result == CSMsgResult.NoError)
            {
                CSResGetGuaJiMultiExpTime stCSResGetGuaJiMultiExpTime = msg.stBody.stCSResGetGuaJiMultiExpTime;
                this.m_iLeftSeconds = stCSResGetGuaJiMultiExpTime.iMultiExpTime;
                // Outside the map, only the cache is updated and listeners are told; the countdown
                // timer exists only while in the map.
                if (this.m_bIsInGuajiMap)
                {
                    ITimerManager manager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                    if (manager != null)
                    {
                        // An existing timer is adjusted in place rather than registered twice. A
                        // new timer's expiry callback zeroes the cache, so leftSeconds falls to 0
                        // once the timer is gone.
                        if (manager.isHaveTimer(EnmTimerID.GuajiMap, null))
                        {
                            manager.SetCurrLeftTime(EnmTimerID.GuajiMap, stCSResGetGuaJiMultiExpTime.iMultiExpTime, null);
                        }
                        else
                        {
                            manager.RegistCountDownTimer(EnmTimerID.GuajiMap, para => this.m_iLeftSeconds = 0, null, stCSResGetGuaJiMultiExpTime.iMultiExpTime, true, "剿匪");
                        }
                    }
                }
                if (this.m_onGetGuaJiLeftTime != null)
                {
                    this.m_onGetGuaJiLeftTime(stCSResGetGuaJiMultiExpTime.iMultiExpTime);
                }
            }
        }
        private void OnNotifyMultiExpRemainTime(CSMsgResult result, CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                CSNotifyMultiExpRemainTime stNotifyMultiExpRemainTime = msg.stBody.stNotifyMultiExpRemainTime;
                // This notify is the only place the in-map flag becomes true.
                this.m_bIsInGuajiMap = true;
                GameObject gameObject = ((IUISys) GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_SmallMapUI);
                if (gameObject != null)
                {
                    SmallMapUI_Stable component = gameObject.GetComponent<SmallMapUI_Stable>();
                    if ((component != null) && (component.m_objLeaveGuajiMapBtn != null))
                    {
                        component.m_objLeaveGuajiMapBtn.SetActive(true);
                    }
                }
                this.m_iLeftSeconds = stNotifyMultiExpRemainTime.iMultiExpTime;
                ITimerManager timerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if (timerMgr != null)
                {
                    // Uses the same adjust-or-register timer logic as OnResGetGuajiMultiExpTime.
                    if (timerMgr.isHaveTimer(EnmTimerID.GuajiMap, null))
                    {
                        timerMgr.SetCurrLeftTime(EnmTimerID.GuajiMap, stNotifyMultiExpRemainTime.iMultiExpTime, null);
                    }
                    else
                    {
                        timerMgr.RegistCountDownTimer(EnmTimerID.GuajiMap, para => this.m_iLeftSeconds = 0, null, stNotifyMultiExpRemainTime.iMultiExpTime, true, "剿匪");
                    }
                }
                if (this.m_eventOnEnterGuaJiMap != null)
                {
                    this.m_eventOnEnterGuaJiMap();
                }
            }
        }
        private void OnResLeaveGuajiMap(CSMsgResult result, CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                this.m_bIsInGuajiMap = false;
                GameObject gameObject = ((IUISys) GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_SmallMapUI);
                if (gameObject != null)
                {
                    SmallMapUI_Stable component = gameObject.GetComponent<SmallMapUI_Stable>();
                    if ((component != null) && (component.m_objLeaveGuajiMapBtn != null))
                    {
                        component.m_objLeaveGuajiMapBtn.SetActive(false);
                    }
                }
                ITimerManager timerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if (timerMgr != null)
                {
                    // The timer's remaining time is captured before the timer is unregistered, so
                    // leftSeconds keeps reporting it after leaving.
                    this.m_iLeftSeconds = (int) timerMgr.GetCurrLeftTime(EnmTimerID.GuajiMap);
                    timerMgr.UnRegisterTimer(EnmTimerID.GuajiMap, null);
                }
            }
        }

        public void UnInit()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_GET_GUAJI_MULTIEXP_TIME, new MsgProcessCallback(this.OnResGetGuajiMultiExpTime), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_MULTIEXP_REMAIN_TIME, new MsgProcessCallback(this.OnNotifyMultiExpRemainTime), eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_LEAVE_GUAJI_MAP, new MsgProcessCallback(this.OnResLeaveGuajiMap), eYlmConnectorType.GameSvr);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.EnterGuajiMap);
            GameKernel.m_EventOnApplicationPause.UnregisterHandler(new OnAppPauseHandler(this.OnAppPause));
            Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(new GameStateChangeCallback(this.OnSceneChange));
        }

        private string GetLeftTimeString(float fLeftTime)
        {
            // Prefixes a fixed label to TimeUtility's formatting of the given time.
            return ("剿匪時間" + TimeUtility.GetLeftTimeString(fLeftTime));
        }

        /// <summary>
        /// Static so it can serve as a MessageboxCallBack; para is ignored, and the live instance
        /// is fetched from the activity system.
        /// </summary>
        public static void EnterGuajiMapOKCallback(object para)
        {
            GuajiMap guajiMap = ((IActivitySystem) GameKernel.Get(EServiceType.ActivitySystem)).GetGuajiMap();
            if (guajiMap != null)
            {
                guajiMap.RequestEnterGuajiMap();
            }
        }
    }
}
