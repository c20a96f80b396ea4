/*
 * Keeps the client's copy of the climb-tower stage state and the auto-challenge state, updated by
 * five game-server message handlers. The two notifications copy whole structures into the cached
 * fields through SysUtl.Clone. The reset, stop and award responses patch single fields of those
 * structures instead. AwardFlag is written only by the handlers, and each write refreshes red
 * points in the activity UI, TianMingTask and the function list. Each handler updates the cached
 * state before raising its event, so subscribers read current data through ClimbTowerInfoData and
 * AutoChallengeData.
 */
using System;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 爬塔副本
    /// </summary>
    public class ClimbTowerDungeon : IDungeonBase
    {
        /// <summary>
        /// Set true by a stop response that reports an award, or by an auto-challenge notification
        /// showing progress; cleared by the award response.
        /// </summary>
        bool m_bAwardTobeGet = false;		   //是否有未领取的奖励
        /// <summary>
        /// Starts as an empty instance, so the properties can be read before the first notification
        /// arrives without returning null.
        /// </summary>
        net.CSNotifyClimbTowerPWorldInfo m_stClimbTowerInfo = new net.CSNotifyClimbTowerPWorldInfo();
        net.CSNotifyAutoChallengeClimbTowerInfo m_stAutoChallengeInfo = new net.CSNotifyAutoChallengeClimbTowerInfo();

        public event Action OnClimbTowerInfoChangeEvent;
        public event Action<int, uint> OnResetClimbTowerEvent;
        public event Action<bool> OnAutoClimbTowerStopEvent;
        public event Action OnAutoClimbTowerNotifyEvent;
        public event Action<net.CSResGetAutoChallengeClimbTowerAward> OnGetAwardEvent;

        /// <summary>
        /// True only when an award is pending and auto-challenge has stopped; for example,
        /// AwardFlag true with bStopStatus 0 gives false. Also false when the manager or the
        /// dungeon cannot be found.
        /// </summary>
        public static bool ShowAwardRedPoint()
        {
            bool ret = false;
            IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (dungeonMgr != null)
            {
                ClimbTowerDungeon climbTower = dungeonMgr.GetDungeon<ClimbTowerDungeon>(enmDungeonType.eDungeon_ClimbTower);
                if (climbTower != null)
                {
                    ret = climbTower.AwardFlag && climbTower.AutoChallengeStoped;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the cached instance itself, so handlers (and any caller) that assign its fields
        /// change the cached state directly.
        /// </summary>
        public net.CSNotifyClimbTowerPWorldInfo ClimbTowerInfoData
        {
            get { return m_stClimbTowerInfo; }
        }

        public net.CSNotifyAutoChallengeClimbTowerInfo AutoChallengeData
        {
            get { return m_stAutoChallengeInfo; }
        }

        public bool AwardFlag
        {
            get { return m_bAwardTobeGet; }
            // Every assignment refreshes all three red-point consumers, even when the value does
            // not change.
            private set
            {
                m_bAwardTobeGet = value;

                ActivityUI activityUI = ActivityUI.GetActivityUI();
                if (activityUI != null)
                {
                    activityUI.SetDungenRedPoint();   
                }
                if (TianMingTask.Instance != null)
                {
                    TianMingTask.Instance.OnAwardFlagChange();
                }
				if(FunclistUI_Stable.Instance != null)
				{
					// Uses the stop status as it is at the moment of assignment; for example, an
					// award flag of true with bStopStatus 1 shows the red point.
					FunclistUI_Stable.Instance.ShowActivityBtnRedPoint(eActivityBtnRedPointType.eClimbTowerRedPoint,
					                                                   m_bAwardTobeGet && AutoChallengeStoped);
				}
            }
        }

        public bool AutoChallengeStoped
        {
            // Only a value of exactly 1 counts as stopped; any other value reads as still running.
            get { return AutoChallengeData.bStopStatus == 1; }
        }

        public void Initialize()
        {
            //监听NetWork消息
            if (NetworkSys.Instance != null)
            {
                NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_RESET_CLIMB_TOWER_PWORLD_PROGRESS, new MsgProcessCallback(OnResResetClimbTowerPWorldProgress), eYlmConnectorType.GameSvr);
                NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_STOP_AUTO_CHALLENGE_CLIMB_TOWER, new MsgProcessCallback(OnResStopChallenge), eYlmConnectorType.GameSvr);
                NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CLIMB_TOWER_PWORLD_INFO, new MsgProcessCallback(OnNotifyClimbTowerPWorldInfo), eYlmConnectorType.GameSvr);
                NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_AUTO_CHALLENGE_CLIMB_TOWER_INFO, new MsgProcessCallback(OnNotifyAutoChallengeInfo), eYlmConnectorType.GameSvr);
                NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_AUTO_CHALLENGE_CLIMB_TOWER_AWARD, new MsgProcessCallback(OnResGetAward), eYlmConnectorType.GameSvr);
            }
        }

        public void UnInitialize()
        {
            if (NetworkSys.Instance != null)
            {
                NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_RESET_CLIMB_TOWER_PWORLD_PROGRESS, new MsgProcessCallback(OnResResetClimbTowerPWorldProgress), eYlmConnectorType.GameSvr);
                NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_STOP_AUTO_CHALLENGE_CLIMB_TOWER, new MsgProcessCallback(OnResStopChallenge), eYlmConnectorType.GameSvr);
                NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CLIMB_TOWER_PWORLD_INFO, new MsgProcessCallback(OnNotifyClimbTowerPWorldInfo), eYlmConnectorType.GameSvr);
                NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_AUTO_CHALLENGE_CLIMB_TOWER_INFO, new MsgProcessCallback(OnNotifyAutoChallengeInfo), eYlmConnectorType.GameSvr);
                NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_AUTO_CHALLENGE_CLIMB_TOWER_AWARD, new MsgProcessCallback(OnResGetAward), eYlmConnectorType.GameSvr);
            }
        }

        public void OnSrvDisConnected(eYlmConnectorType type) { return; }

        public void OnSrvReConnected(eYlmConnectorType type) { return; }

        public void OnSrvReconnectLogin(eYlmConnectorType type) { return; }

        public void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId, int param) { return; }


        #region 网络消息

        private void OnNotifyClimbTowerPWorldInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }

            net.CSNotifyClimbTowerPWorldInfo stInfo = msg.stBody.stCSNotifyClimbTowerPWorldInfo;
            if (stInfo != null)
            {
                // The whole structure is copied into the cache before the event fires, so
                // subscribers see the new values.
                SysUtl.Clone<net.CSNotifyClimbTowerPWorldInfo>(ref stInfo, net.CSNotifyClimbTowerPWorldInfo.CURRVERSION, ref m_stClimbTowerInfo);
                if (OnClimbTowerInfoChangeEvent != null)
                {
                    OnClimbTowerInfoChangeEvent();
                }
            }
        }

        private void OnResResetClimbTowerPWorldProgress(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }

            net.CSResResetClimbTowerPWorldProgress stInfo = msg.stBody.stCSResResetClimbTowerPWorldProgress;
            if (stInfo != null)
            {
                // Only these two fields are patched, and the rest of the cached info is kept. The
                // count is narrowed to short in the cache while the event passes the unnarrowed
                // value; for example, 40000 would be cached as -25536.
                m_stClimbTowerInfo.iResetCnt = (short)stInfo.iResetCnt;
                m_stClimbTowerInfo.dwCurFinishedPWorldID = stInfo.dwCurFinishedPWorldID;
                if (OnResetClimbTowerEvent != null)
                {
                    OnResetClimbTowerEvent(stInfo.iResetCnt, stInfo.dwCurFinishedPWorldID);
                }
            }
        }

        /// <summary>
        /// 停止挑战
        /// </summary>
        private void OnResStopChallenge(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }

            net.CSResStopAutoChallengeClimbTower stInfo = msg.stBody.stCSResStopAutoChallengeClimbTower;
			// Any bResult other than 1 leaves all state unchanged and raises no event.
			if (stInfo != null && stInfo.bResult == 1)
            {
                ClimbTowerInfoData.bAutoChallengeStatus = 1;
                AutoChallengeData.bStopStatus = 1;
                // bStopStatus is set to 1 just above, before this assignment, so that the setter's
                // function-list red point sees the stopped state. Any nonzero bAwardFlag counts as
                // true.
                AwardFlag = stInfo.bAwardFlag == 0 ? false : true;
                if (OnAutoClimbTowerStopEvent != null)
                {
                    OnAutoClimbTowerStopEvent(AwardFlag);
                }
            }
        }

        /// <summary>
        /// 通知自动挑战信息
        /// </summary>
        private void OnNotifyAutoChallengeInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }

            net.CSNotifyAutoChallengeClimbTowerInfo stInfo = msg.stBody.stCSNotifyAutoChallengeClimbTowerInfo;
            if (stInfo != null)
            {
                // After the clone, current and highest progress are copied into the tower info so
                // that both cached structures agree.
                SysUtl.Clone<net.CSNotifyAutoChallengeClimbTowerInfo>(ref stInfo, net.CSNotifyAutoChallengeClimbTowerInfo.CURRVERSION, ref m_stAutoChallengeInfo);
                ClimbTowerInfoData.dwCurFinishedPWorldID = stInfo.dwCurPWorldID;
                ClimbTowerInfoData.dwHighPWorldID = stInfo.dwHighPWorldID;
                ClimbTowerInfoData.bAutoChallengeStatus = 1;
                // The flag is raised only when the current stage differs from the stage at which
                // auto mode started, e.g. start 1005 and current 1008; when they are equal, the
                // flag is left as it was, not cleared.
                if (stInfo.dwStartAutoModeFinishedPWorldID != stInfo.dwCurPWorldID)
                {
                    AwardFlag = true;
                }
                if (OnAutoClimbTowerNotifyEvent != null)
                {
                    OnAutoClimbTowerNotifyEvent();
                }
            }
        }

        /// <summary>
        /// Any non-null response resets the state; none of its fields are checked before the flag
        /// is cleared.
        /// </summary>
        private void OnResGetAward(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }

            net.CSResGetAutoChallengeClimbTowerAward stAward = msg.stBody.stCSResGetAutoChallengeClimbTowerAward;
            if (stAward != null)
            {
                // Auto-challenge status goes back to 0 while the stop status stays 1. Clearing
                // AwardFlag then removes all the red points, and subscribers receive the full
                // response.
                ClimbTowerInfoData.bAutoChallengeStatus = 0;
                AutoChallengeData.bStopStatus = 1;
                AwardFlag = false;
                if (OnGetAwardEvent != null)
                {
                    OnGetAwardEvent(stAward);
                }
            }
        }
        #endregion
    }
}
