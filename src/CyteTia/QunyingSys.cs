/*
 * Client side of the Qunying feature's server messages. Initialize registers six handlers on the
 * game-server connector, and UnInitialize removes the same six. Each Req method builds a package
 * by command ID and sends it. On NoError only, the handlers keep the SysUtl.Clone result of the
 * matching body in a field, and all but the activity-status handler then raise a FastEvent with
 * it. The Get methods return those cached fields, which hold their default until the first
 * successful message. A leave-option notification opens the leave-tip UI, and ReqAnswerLeaveTip
 * sends the leave request.
 */
using net;
using System;
using CyteTia.Framework;

namespace CyteTia
{
    public class QunyingSys : IInitializeable,IQunyingSys
    {
        protected eServiceState m_eServiceState = eServiceState.None;

        public FastEvent<QunyingHistoryBattleRecordHandler> ResQunyingHistoryBattleRecordEvent = new FastEvent<QunyingHistoryBattleRecordHandler>();
        public FastEvent<QunyingSelfScoreInfoHandler> ResQunyingSelfScoreInfoEvent = new FastEvent<QunyingSelfScoreInfoHandler>();
        /// <summary>
        /// The only event here constructed with a system event ID, eOnNtyQunYingAwardStatus.
        /// </summary>
        public FastEvent<QunyingAwardStatusHandler> QunyingAwardStatusEvent = new FastEvent<QunyingAwardStatusHandler>(eCSharSysEvent.eOnNtyQunYingAwardStatus);
        public FastEvent<QunyingCanBaiInfoHandler> QunyingCanBaiInfoEvent = new FastEvent<QunyingCanBaiInfoHandler>();

        /// <summary>
        /// Cached bodies from the last successful response or notification of each kind,
        /// overwritten on each new one.
        /// </summary>
        private CSResQunyingHistoryBattleRecord m_QunyingHistoryBattleRecord;
        private CSResQunyingSelfScoreInfo m_QunyingSelfScoreInfo;

        private CSNotifyQunyingAwardStatus m_QunyingAwardStatus;
        private CSNotifyQunyingCanBaiInfo m_QunyingCanBaiInfo;

        // 群英赛节期活动状态
        private CSNotifyQunYingActStatus m_QunyingActStatus;

        #region Service State
        public uint uiServiceLevel { get; set; }
        #endregion

        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;
            // Every handler is tied to the GameSvr connector, so messages for these IDs are
            // dispatched here only from that connection.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_QUNYING_HISTORY_BATTLE_RECORD, OnResQunyingHistoryBattleRecord, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_QUNYING_SELF_SCORE_INFO, OnResQunyingSelfScoreInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QUNYING_AWARD_STATUS, OnNtyQunyingAwardStatus, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QUNYING_CAN_BAI_INFO, OnNtyQunyingCanBaiInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QUNYING_ACT_STATUS, OnNtyQunyingActStatus, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QUNYING_LEAVE_OPTION, OnNtyQunyingLeaveTip, eYlmConnectorType.GameSvr);
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // Each removal passes the same command, handler and connector as its registration in
            // Initialize.
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_QUNYING_HISTORY_BATTLE_RECORD, OnResQunyingHistoryBattleRecord, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_QUNYING_SELF_SCORE_INFO, OnResQunyingSelfScoreInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QUNYING_AWARD_STATUS, OnNtyQunyingAwardStatus, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QUNYING_CAN_BAI_INFO, OnNtyQunyingCanBaiInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QUNYING_ACT_STATUS, OnNtyQunyingActStatus, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QUNYING_LEAVE_OPTION, OnNtyQunyingLeaveTip, eYlmConnectorType.GameSvr);
            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        #region 历届回顾
        // sended by client
        public void ReqQunyingHistoryBattleRecord()
        {
            // Only the command ID is set; the request carries no body fields.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_QUNYING_HISTORY_BATTLE_RECORD);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        // received
        private void OnResQunyingHistoryBattleRecord(CSMsgResult result, CSPKG msg)
        {
            if(CSMsgResult.NoError == result)
            {
                // On any other result, the cached record and subscribers are left untouched.
                CSResQunyingHistoryBattleRecord resInfo = SysUtl.Clone<CSResQunyingHistoryBattleRecord>(ref msg.stBody.stCSResQunyingHistoryBattleRecord, CSResQunyingHistoryBattleRecord.CURRVERSION);
                m_QunyingHistoryBattleRecord = resInfo;
                // Subscribers get the same object that GetQunyingHistoryBattleRecord returns
                // afterwards.
                ResQunyingHistoryBattleRecordEvent.Invoke(m_QunyingHistoryBattleRecord);
            }
        }
        public CSResQunyingHistoryBattleRecord GetQunyingHistoryBattleRecord()
        {
            return m_QunyingHistoryBattleRecord;
        }
        #endregion

        #region 群英积分信息
        // send by client
        public void ReqQunyingSelfScoreInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_QUNYING_SELF_SCORE_INFO);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        // received
        void OnResQunyingSelfScoreInfo(CSMsgResult result,CSPKG msg)
        {
            if(CSMsgResult.NoError == result)
            {
                // Same pattern as the history record: clone at CURRVERSION, cache, then raise the
                // event.
                CSResQunyingSelfScoreInfo resInfo = SysUtl.Clone<CSResQunyingSelfScoreInfo>(ref msg.stBody.stCSResQunyingSelfScoreInfo, CSResQunyingSelfScoreInfo.CURRVERSION);
                m_QunyingSelfScoreInfo = resInfo;
                ResQunyingSelfScoreInfoEvent.Invoke(m_QunyingSelfScoreInfo);
            }
        }
        public CSResQunyingSelfScoreInfo GetQunyingSelfScoreInfo()
        {
            return m_QunyingSelfScoreInfo;
        }
        #endregion

        #region 领取reward
        // send
        public void ReqQunyingAwardStatus()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_QUNYING_AWARD_STATUS);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        // received
        void OnNtyQunyingAwardStatus(CSMsgResult result, CSPKG msg)
        {
            if(CSMsgResult.NoError == result)
            {
                // Award status is cached and raised the same way, and GetQunyingAwardStatus
                // returns the latest one.
                m_QunyingAwardStatus = SysUtl.Clone<CSNotifyQunyingAwardStatus>(ref msg.stBody.stCSNotifyQunyingAwardStatus, CSNotifyQunyingAwardStatus.CURRVERSION);
                QunyingAwardStatusEvent.Invoke(m_QunyingAwardStatus);
            }
        }
        public void ReqGetQunyingWeekRankAward()
        {
            // Sends a bare command. No handler for a reply to it is registered in this class.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_QUNYING_WEEK_RANK_AWARD);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public CSNotifyQunyingAwardStatus GetQunyingAwardStatus()
        {
            return m_QunyingAwardStatus;
        }
        #endregion

        #region 点赞
        // send
        public void ReqQunyingCanBaiInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_QUNYING_CAN_BAI_INFO);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg,eYlmConnectorType.GameSvr);
        }
        // received
        void OnNtyQunyingCanBaiInfo(CSMsgResult result,CSPKG msg)
        {
            if(CSMsgResult.NoError == result)
            {
                // Replaces the previous can-bai info wholesale and notifies subscribers.
                m_QunyingCanBaiInfo = SysUtl.Clone<CSNotifyQunyingCanBaiInfo>(ref msg.stBody.stCSNotifyQunyingCanBaiInfo, CSNotifyQunyingCanBaiInfo.CURRVERSION);
                QunyingCanBaiInfoEvent.Invoke(m_QunyingCanBaiInfo);
            }
        }
        // send
        public void ReqQunyingCanBai(ulong id, short rank)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_CAN_BAI_QUNYING_REQ);
            // The target's rank and role ID are written into the package body before it is sent.
            CSCanBaiQunyingReq req = msg.stBody.stCSCanBaiQunyingReq;
            req.iRank = rank;
            req.ullTargetRoleID = id;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public CSNotifyQunyingCanBaiInfo GetQunyingCanBaiInfo()
        {
            return m_QunyingCanBaiInfo;
        }
        #endregion

        #region 节期活动状态
        void OnNtyQunyingActStatus(CSMsgResult result, CSPKG msg)
        {
            if(CSMsgResult.NoError == result)
            {
                // Cached without raising any event, so callers read it through
                // GetQunyingActStatus.
                m_QunyingActStatus = SysUtl.Clone<CSNotifyQunYingActStatus>(ref msg.stBody.stCSNotifyQunYingActStatus, CSNotifyQunYingActStatus.CURRVERSION);
            }
        }
        public CSNotifyQunYingActStatus GetQunyingActStatus()
        {
            return m_QunyingActStatus;
        }
        #endregion

        #region 赛季结束动画
        void OnNtyQunyingLeaveTip(CSMsgResult result, CSPKG msg)
        {
            if(CSMsgResult.NoError == result)
            {
                // Loads the leave-tip UI through the UISys singleton whenever the notification
                // arrives without error.
                Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_QunYingLeaveTip);
            }
        }
        public void ReqAnswerLeaveTip()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_QUNYING_LEAVE);
            // The reserved field is set explicitly to 0 before sending.
            msg.stBody.stCSReqQunYingLeave.iReserved = 0;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        #endregion
    }
    /// <summary>
    /// Plain holder for a ranking list's description fields.
    /// </summary>
    public class RankingListDesc
    {
        public UInt32 m_dwRankingType;
        public Byte[] m_szRankingName;
        public Byte[] m_szClassName;
        public UInt32 m_dwNoDataTextID;
        public Byte[] m_szRankingTips;
        public UInt32[] m_arrRecordNumberList;
        public Byte m_byRankingScope;
        public Byte m_bHideCurrRank;
        public RankingListDesc()
        {
            // Only the name buffer and the record-number list are allocated here; the other arrays
            // stay null until assigned.
            m_szRankingName = new Byte[72];
            m_arrRecordNumberList = new UInt32[2];
        }
    }
    /// <summary>
    /// Plain holder for one page of ranking data. The empty constructor leaves every array null and
    /// every number zero.
    /// </summary>
    public class RankingListData
    {
        public UInt32 m_dwRankingType;
        public Byte m_byRankingScope;
        public UInt16 m_uStartIndex;
        public Byte m_byPropertyCount;
        public Byte[][] m_arrPropertyTitles;
        public Byte[] m_arrPropertyType;
        public UInt16 m_uCurrentRank;
        public UInt16 m_uRankingRecordNumber;
        public RankingRecord[] m_arrRankingRecords;
        public RankingListData()
        {
        }
    }
}
