using System;
using System.Collections.Generic;
using CyteTia.Framework;
using net;
using pelnelix;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    /// <summary>
    /// Operation activities: the seven-day event (QiTianLe). Keeps the activity table, the
    /// server's progress per activity (keyed by seq, which is the table ID), the head info with the
    /// score and the final award, and tells the screens when data arrives, an award is taken, or
    /// the set of awards ready to take changes.
    /// </summary>
    public class OperationActivitySys : IInitializeable, IOperationActivitySys
    {
        private const string QITIANLE_CONF_FILE = "BinFile/commconf/operationact/c_qitianle_conf.bin";

        /// <summary>
        /// Display names for activity types, read by GetActivityTypeName.
        /// </summary>
        private static readonly Dictionary<ActivityType, string> s_dicActivityTypeName = new Dictionary<ActivityType, string>
        {
            { ActivityType.ACTIVITY_TOUZHU, "投注" }, { ActivityType.ACTIVITY_YUNBIAO, "运镖" },
            { ActivityType.ACTIVITY_FAMILY, "家族" }, { ActivityType.ACTIVITY_FUBEN, "副本" },
            { ActivityType.ACTIVITY_COMPOSITION, "合成" }, { ActivityType.ACTIVITY_JIMAOXIN, "急贸信" },
            { ActivityType.ACTIVITY_GUOZHAN, "国战" }, { ActivityType.ACTIVITY_CUILIAN, "淬炼" },
            { ActivityType.ACTIVITY_DIAMOND, "钻石抽奖" }, { ActivityType.ACTIVITY_TOUJING, "投井" },
            { ActivityType.ACTIVITY_RIDER, "坐骑" }, { ActivityType.ACTIVITY_RIDER_EQUIP_QUALITY, "坐骑装备品階" },
            { ActivityType.ACTIVITY_RIDER_EQUIP_STARLEVEL, "坐骑装备星数" }, { ActivityType.ACTIVITY_KILL_NUM, "杀戮数" },
            { ActivityType.ACTIVITY_FUJIANG_SHOUJI, "副将收集" }, { ActivityType.ACTIVITY_JINGLIAN, "精炼" },
            { ActivityType.ACTIVITY_QUNYING, "群英会" }, { ActivityType.ACTIVITY_FUJIANG_YANGCHNEG, "副将养成" },
            { ActivityType.ACTIVITY_MINGJIANG, "名将" }, { ActivityType.ACTIVITY_ROLELEVEL, "玩家等级" },
        };

        private eServiceState m_eServiceState;
        public uint uiServiceLevel { get; set; }

        public event Action<bool> EventRewardActsChanged;

        private bool m_bIsActLoaded;
        private QiTianLeHeadInfo m_QiTianLeHeadInfo;
        private Dictionary<int, C_QiTianLeConf> m_dicQiTianLeConf = new Dictionary<int, C_QiTianLeConf>();
        private Dictionary<int, C_QiTianLeSvrInfo> m_dicQiTianLeSvrInfo = new Dictionary<int, C_QiTianLeSvrInfo>();
        private List<QiTianLeActDetailInfo> m_lstQiTianLeActInfos = new List<QiTianLeActDetailInfo>();

        private FastEvent<QiTianLeActLoadedEvent> m_EventOnQiTianLeActLoaded = new FastEvent<QiTianLeActLoadedEvent>();
        private FastEvent<QiTianLeActRewardedEvent> m_EventOnQiTianLeActRewarded = new FastEvent<QiTianLeActRewardedEvent>();
        private FastEvent<QiTianLeActFinalRewardedEvent> m_EventOnQiTianLeActFinalRewarded = new FastEvent<QiTianLeActFinalRewardedEvent>();
        private FastEvent<QiTianLeActRedPointEvent> m_EventQiTianLeRedPointNotify = new FastEvent<QiTianLeActRedPointEvent>();

        /// <summary>
        /// True only between a successful info reply and UnInitialize.
        /// </summary>
        public bool IsActLoaded { get { return m_bIsActLoaded; } }
        public QiTianLeHeadInfo QiTianLeHeadInfo { get { return m_QiTianLeHeadInfo; } }
        public Dictionary<int, C_QiTianLeConf> QiTianLeActClientConf { get { return m_dicQiTianLeConf; } }
        public Dictionary<int, C_QiTianLeSvrInfo> QiTianLeActSvrInfo { get { return m_dicQiTianLeSvrInfo; } }
        public List<QiTianLeActDetailInfo> QiTianLeActInfos { get { return m_lstQiTianLeActInfos; } }
        public FastEvent<QiTianLeActLoadedEvent> EventOnQiTianLeActLoaded { get { return m_EventOnQiTianLeActLoaded; } }
        public FastEvent<QiTianLeActRewardedEvent> EventOnQiTianLeActRewarded { get { return m_EventOnQiTianLeActRewarded; } }
        public FastEvent<QiTianLeActFinalRewardedEvent> EventOnQiTianLeActFinalRewarded { get { return m_EventOnQiTianLeActFinalRewarded; } }
        public FastEvent<QiTianLeActRedPointEvent> EventQiTianLeRedPointNotify { get { return m_EventQiTianLeRedPointNotify; } }

        #region IInitializeable
        public void Initialize()
        {
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QI_TIAN_LE_AWARD, OnNotifyQiTianLeAward, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_QI_TIAN_LE_ACT_INFO, OnRspGetQiTianLeActInfo, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_QI_TIAN_LE_AWARD, OnRspGetQiTianLeAward, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_QI_TIAN_LE_FINAL_AWARD, OnRspGetQiTianLeFinalAward, eYlmConnectorType.GameSvr);
            // The table loads asynchronously, either before or after the server info arrives. Both
            // paths call _RebuildActInfos, so the join works in either order.
            BinFileLoader.LoadBinFileData<C_QiTianLeConf>(QITIANLE_CONF_FILE, _OnQiTianLeConfLoaded);
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_QI_TIAN_LE_AWARD, OnNotifyQiTianLeAward, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_QI_TIAN_LE_ACT_INFO, OnRspGetQiTianLeActInfo, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_QI_TIAN_LE_AWARD, OnRspGetQiTianLeAward, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_QI_TIAN_LE_FINAL_AWARD, OnRspGetQiTianLeFinalAward, eYlmConnectorType.GameSvr);
            // Server progress is dropped, but the table and the head info are kept.
            m_bIsActLoaded = false;
            m_dicQiTianLeSvrInfo.Clear();
            m_lstQiTianLeActInfos.Clear();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        private void _OnQiTianLeConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On a load error the previous table stays in place.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            m_dicQiTianLeConf.Clear();
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                C_QiTianLeConf conf = listLoadedBinData[i] as C_QiTianLeConf;
                if (conf != null)
                {
                    // A duplicate ID keeps the last row read.
                    m_dicQiTianLeConf[conf.ID] = conf;
                }
            }
            _RebuildActInfos();
        }

        /// <summary>
        /// Joins each server record with its table row; records without a row are left out. The
        /// list is sorted unclaimed first, then finished first, then by seq.
        /// </summary>
        private void _RebuildActInfos()
        {
            m_lstQiTianLeActInfos.Clear();
            foreach (KeyValuePair<int, C_QiTianLeSvrInfo> pair in m_dicQiTianLeSvrInfo)
            {
                C_QiTianLeConf conf;
                if (m_dicQiTianLeConf.TryGetValue(pair.Key, out conf))
                {
                    QiTianLeActDetailInfo info = new QiTianLeActDetailInfo();
                    info.confInfo = conf;
                    info.svrInfo = pair.Value;
                    m_lstQiTianLeActInfos.Add(info);
                }
            }
            // Sort uses the element type's own comparison. The FindAll and Exists getters see this
            // order, and FindAll keeps it.
            m_lstQiTianLeActInfos.Sort();
        }

        private static bool _IsAwardReady(QiTianLeActDetailInfo info)
        {
            // Any nonzero bIsFinished counts as finished, and any nonzero bIsAwarded counts as
            // awarded.
            return info.svrInfo.bIsFinished != 0 && info.svrInfo.bIsAwarded == 0;
        }

        #region messages
        public void RequestQiTianLeActInfo()
        {
            // The reply is handled by OnRspGetQiTianLeActInfo, which replaces all server progress.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_QI_TIAN_LE_ACT_INFO, 0u);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void GetQiTianLeActReward(QiTianLeActDetailInfo actInfo)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_QI_TIAN_LE_AWARD, 0u);
            // Only the seq is sent. Local state changes when OnRspGetQiTianLeAward arrives.
            msg.stBody.stCSReqGetQiTianLeAward.iSeq = actInfo.svrInfo.iSeq;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        private void OnRspGetQiTianLeActInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
            CSRspGetQiTianLeActInfo rsp = msg.stBody.stCSRspGetQiTianLeActInfo;
            if (rsp == null)
            {
                return;
            }
            // The head is replaced by a new object, so AwardCurrNum and other fields not set here
            // start over.
            QiTianLeHeadInfo head = new QiTianLeHeadInfo();
            head.StartTime = TimeUtility.GetDateTime(rsp.iActStartTime);
            head.EndTime = TimeUtility.GetDateTime(rsp.iActEndTime);
            head.CurrentScore = rsp.wCurScore;
            head.TotalScore = rsp.wTotalScore;
            head.CanGetAward = rsp.bCanGetFinalAward != 0;
            head.GetAwardTime = TimeUtility.GetDateTime(rsp.iFinalAwardTime);
            head.TotalAwardInfos = new List<TotalAwardInfo>();
            // The loop stops at the smaller of the sent count and the array length. A count of 5
            // with 3 array entries gives 3 awards.
            for (int i = 0; i < rsp.iFinalAwardItemCnt && i < rsp.astFinalAwardItemInfo.Length; ++i)
            {
                TotalAwardInfo award = new TotalAwardInfo();
                award.AwardItemID = (uint)rsp.astFinalAwardItemInfo[i].iAwardItemID;
                award.AwardNum = rsp.astFinalAwardItemInfo[i].iAwardItemCnt;
                head.TotalAwardInfos.Add(award);
            }
            m_QiTianLeHeadInfo = head;

            // Progress is replaced, not merged, so seqs missing from this reply are dropped.
            m_dicQiTianLeSvrInfo.Clear();
            for (int i = 0; i < rsp.wInfoCnt && i < rsp.astInfo.Length; ++i)
            {
                ClientQiTianLeActInfo src = rsp.astInfo[i];
                C_QiTianLeSvrInfo svrInfo = new C_QiTianLeSvrInfo();
                svrInfo.iSeq = src.iSeq;
                svrInfo.bIsFinished = src.bIsFinished;
                svrInfo.bIsAwarded = src.bIsAwarded;
                svrInfo.wCount = src.wCount;
                m_dicQiTianLeSvrInfo[src.iSeq] = svrInfo;
            }
            _RebuildActInfos();
            // Loaded is set after the rebuild and before the events, so listeners see the finished
            // list.
            m_bIsActLoaded = true;
            m_EventOnQiTianLeActLoaded.Invoke();
            _OnRewardActsChanged();
        }

        /// <summary>
        /// The server lists the seqs whose award can now be taken.
        /// </summary>
        private void OnNotifyQiTianLeAward(CSMsgResult result, CSPKG msg)
        {
            // Errors here are dropped silently, unlike the responses, which report them.
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSNotifyQiTianLeAward notify = msg.stBody.stCSNotifyQiTianLeAward;
            if (notify == null || notify.aiSeqID == null)
            {
                return;
            }
            for (int i = 0; i < notify.iSeqIDCnt && i < notify.aiSeqID.Length; ++i)
            {
                int iSeq = notify.aiSeqID[i];
                C_QiTianLeSvrInfo svrInfo;
                // Each listed seq is marked finished with 2, and readers treat any nonzero value
                // as finished. bIsAwarded is left as it was.
                m_dicQiTianLeSvrInfo.TryGetValue(iSeq, out svrInfo);
                svrInfo.iSeq = iSeq;
                svrInfo.bIsFinished = 2;
                m_dicQiTianLeSvrInfo[iSeq] = svrInfo;
            }
            _RebuildActInfos();
            _OnRewardActsChanged();
        }

        private void OnRspGetQiTianLeAward(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
            CSRspGetQiTianLeAward rsp = msg.stBody.stCSRspGetQiTianLeAward;
            if (rsp == null)
            {
                return;
            }
            // bResult 0 is success. A failure changes no state, but the rewarded event still fires
            // with false and the red points refresh.
            bool bSuccess = rsp.bResult == 0;
            if (bSuccess)
            {
                m_QiTianLeHeadInfo.CurrentScore = rsp.wCurScore;
                C_QiTianLeSvrInfo svrInfo;
                // A seq that is not in the dictionary still updates the score but adds no record.
                if (m_dicQiTianLeSvrInfo.TryGetValue(rsp.iSeq, out svrInfo))
                {
                    svrInfo.bIsAwarded = 1;
                    m_dicQiTianLeSvrInfo[rsp.iSeq] = svrInfo;
                }
                _RebuildActInfos();
            }
            m_EventOnQiTianLeActRewarded.Invoke((uint)rsp.iSeq, bSuccess);
            _OnRewardActsChanged();
        }

        private void OnRspGetQiTianLeFinalAward(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
            CSRspGetQiTianLeFinalAward rsp = msg.stBody.stCSRspGetQiTianLeFinalAward;
            if (rsp == null)
            {
                return;
            }
            bool bSuccess = rsp.bResult == 0;
            if (bSuccess)
            {
                // Success clears CanGetAward and counts the award in AwardCurrNum. A failure only
                // fires the event.
                m_QiTianLeHeadInfo.CanGetAward = false;
                m_QiTianLeHeadInfo.AwardCurrNum++;
            }
            m_EventOnQiTianLeActFinalRewarded.Invoke(bSuccess);
            _OnRewardActsChanged();
        }
        #endregion

        private void _OnRewardActsChanged()
        {
            // Screen red points are told first, then the function-list listener.
            m_EventQiTianLeRedPointNotify.Invoke();
            NotifyFunclistRedPoint();
        }

        public void NotifyFunclistRedPoint()
        {
            // Nothing is computed when there is no subscriber.
            if (EventRewardActsChanged != null)
            {
                // Counts the final award and every ready record, including seqs with no table row,
                // which GetAwardActs leaves out.
                bool bHasAward = m_QiTianLeHeadInfo.CanGetAward;
                foreach (C_QiTianLeSvrInfo svrInfo in m_dicQiTianLeSvrInfo.Values)
                {
                    bHasAward |= svrInfo.bIsFinished != 0 && svrInfo.bIsAwarded == 0;
                }
                EventRewardActsChanged(bHasAward);
            }
        }

        public void SetQiTianLeHeadInfo(bool canGetAward)
        {
            // Raises no event. Call NotifyFunclistRedPoint if listeners must see the change.
            m_QiTianLeHeadInfo.CanGetAward = canGetAward;
        }

        public List<QiTianLeActDetailInfo> GetQiTianLeActListByDayType(OpenDayType currDayType)
        {
            // The day type is compared as a byte with the table's OpenDay. The result is a new
            // list in sorted order.
            return m_lstQiTianLeActInfos.FindAll(info => info.confInfo.OpenDay == (byte)currDayType);
        }

        public List<QiTianLeActDetailInfo> GetQiTianLeActListBy(OpenDayType dayType, ActivityType activityType)
        {
            return m_lstQiTianLeActInfos.FindAll(info => info.confInfo.OpenDay == (byte)dayType && info.confInfo.ActivityType == (byte)activityType);
        }

        public string GetActivityTypeName(ActivityType activityType)
        {
            string strName;
            // Types without an entry give an empty string.
            return s_dicActivityTypeName.TryGetValue(activityType, out strName) ? strName : string.Empty;
        }

        public List<QiTianLeActDetailInfo> GetAwardActs()
        {
            return m_lstQiTianLeActInfos.FindAll(_IsAwardReady);
        }

        public bool HasAwardActBy(OpenDayType openDay)
        {
            // Only entries joined with a table row are checked.
            return m_lstQiTianLeActInfos.Exists(info => _IsAwardReady(info) && info.confInfo.OpenDay == (byte)openDay);
        }

        public bool HasAwardActBy(ActivityType activityType)
        {
            return m_lstQiTianLeActInfos.Exists(info => _IsAwardReady(info) && info.confInfo.ActivityType == (byte)activityType);
        }
    }
}
