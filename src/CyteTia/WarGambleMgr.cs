using System.Collections.Generic;
using CyteTia.Framework;
using net;
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// War betting: the betting ids open for each kind of war, as the war systems report them,
    /// and the betting info of each id the server sent last. Betting replies come in request
    /// order, so each reply belongs to the oldest id still waiting; when one arrives the betting
    /// screens and the family PK listeners are told.
    /// </summary>
    public class WarGambleMgr
    {
        /// <summary>
        /// Created on first read of Instance and kept for the rest of the run.
        /// </summary>
        private static WarGambleMgr ms_Instance;

        public static WarGambleMgr Instance
        {
            get
            {
                if (ms_Instance == null)
                {
                    ms_Instance = new WarGambleMgr();
                }
                return ms_Instance;
            }
        }

        /// <summary>
        /// Latest betting info per betting id; each successful reply replaces the entry.
        /// </summary>
        public Dictionary<ulong, CSResBettingInfo> dicWarGambleInfo = new Dictionary<ulong, CSResBettingInfo>();
        /// <summary>
        /// Each list holds an id at most once; a type's list stays in place once created.
        /// </summary>
        public Dictionary<eWarGambleType, List<ulong>> dicWarGambleType2IDList = new Dictionary<eWarGambleType, List<ulong>>();

        /// <summary>
        /// Ids of info requests sent and not yet answered, oldest first.
        /// </summary>
        private readonly Queue<ulong> m_PendingInfoIDs = new Queue<ulong>();
        private readonly Queue<ulong> m_PendingLikeIDs = new Queue<ulong>();
        /// <summary>
        /// Number of Init calls not yet matched by UnInit.
        /// </summary>
        private int m_iInitCount;

        /// <summary>
        /// Both the city war and the savage assault systems start it; handlers are registered
        /// once.
        /// </summary>
        public void Init()
        {
            // Post-increment: only the call that finds the count at zero registers the handlers.
            if (m_iInitCount++ > 0)
            {
                return;
            }
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_BETTING_RES_BETTING_INFO, _OnResBettingInfo, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_BETTING_RES_DO_PALYER_LIKE, _OnResDoPlayerLike, eYlmConnectorType.GameSvr);
        }

        public void UnInit()
        {
            // An UnInit at zero changes nothing, so the count never goes below zero; only the last
            // one unregisters.
            if (m_iInitCount == 0 || --m_iInitCount > 0)
            {
                return;
            }
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_BETTING_RES_BETTING_INFO, _OnResBettingInfo, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_BETTING_RES_DO_PALYER_LIKE, _OnResDoPlayerLike, eYlmConnectorType.GameSvr);
            // Pending ids are dropped too, so after a later Init new replies are not paired with
            // old requests.
            dicWarGambleInfo.Clear();
            dicWarGambleType2IDList.Clear();
            m_PendingInfoIDs.Clear();
            m_PendingLikeIDs.Clear();
        }

        public void AddWarGambleID2Dic(eWarGambleType type, ulong ullWarGambleID)
        {
            List<ulong> ids;
            if (!dicWarGambleType2IDList.TryGetValue(type, out ids))
            {
                ids = new List<ulong>();
                dicWarGambleType2IDList.Add(type, ids);
            }
            if (!ids.Contains(ullWarGambleID))
            {
                ids.Add(ullWarGambleID);
            }
        }

        public void DelWarGambleID(eWarGambleType type, ulong ullWarGambleID)
        {
            List<ulong> ids;
            if (dicWarGambleType2IDList.TryGetValue(type, out ids))
            {
                ids.Remove(ullWarGambleID);
            }
            // The info is removed even when the id was not listed under this type.
            dicWarGambleInfo.Remove(ullWarGambleID);
        }

        public void ClearWarGambleID(eWarGambleType type)
        {
            List<ulong> ids;
            if (dicWarGambleType2IDList.TryGetValue(type, out ids))
            {
                for (int i = 0; i < ids.Count; i++)
                {
                    dicWarGambleInfo.Remove(ids[i]);
                }
                // The emptied list stays in the dictionary for the type.
                ids.Clear();
            }
        }

        public void RequestBettingInfo(ulong ullWarGambleID)
        {
            // Queued before sending, so the queue order matches the order requests go out.
            m_PendingInfoIDs.Enqueue(ullWarGambleID);
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_BETTING_REQ_BETTING_INFO, 0);
            msg.stBody.stCSReqBettingInfo.ullBettingID = ullWarGambleID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Puts the player's like (a bet of the money type) on the camp.
        /// </summary>
        public void RequestDoPlayerLike(ulong ullWarGambleID, eWarGambleType type, ulong ullCampID, EnmMoneyType eMoneyType)
        {
            // Queued before sending, in the order likes go out.
            m_PendingLikeIDs.Enqueue(ullWarGambleID);
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_BETTING_REQ_DO_PALYER_LIKE, 0);
            CSReqDoPlayerLike req = msg.stBody.stCSReqDoPlayerLike;
            req.ullBettingID = ullWarGambleID;
            req.bBettingType = (byte)type;
            req.ullCampID = ullCampID;
            req.bMoneyType = (byte)eMoneyType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        private void _OnResBettingInfo(CSMsgResult result, CSPKG msg)
        {
            // A reply with nothing pending is ignored.
            if (m_PendingInfoIDs.Count == 0)
            {
                return;
            }
            // Dequeued before the result check, so a failed reply still takes its id and later
            // replies stay matched.
            ulong ullWarGambleID = m_PendingInfoIDs.Dequeue();
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            dicWarGambleInfo[ullWarGambleID] = msg.stBody.stCSResBettingInfo;

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // An open screen is refreshed; otherwise one is opened only for an id listed under
                // some war kind.
                WarGambleUI warGambleUI = uiSys.GetUI<WarGambleUI>(UIID.UIID_WarGambleUI);
                if (warGambleUI != null)
                {
                    warGambleUI.UpdateUI();
                }
                else
                {
                    // A war's bet asked for opens its betting screen.
                    foreach (KeyValuePair<eWarGambleType, List<ulong>> ids in dicWarGambleType2IDList)
                    {
                        if (ids.Value.Contains(ullWarGambleID))
                        {
                            uiSys.ReqLoadUI(UIID.UIID_WarGambleUI, _OnWarGambleUILoaded, new KeyValuePair<eWarGambleType, ulong>(ids.Key, ullWarGambleID));
                            break;
                        }
                    }
                }
                GamblePanelUI gamblePanelUI = uiSys.GetUI<GamblePanelUI>(UIID.UIID_GamblePanelUI);
                if (gamblePanelUI != null)
                {
                    gamblePanelUI.UpdateUI();
                }
            }
            IFamilyPKSys familyPKSys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
            if (familyPKSys != null)
            {
                // Fires on every successful reply, whether or not a screen is open.
                familyPKSys.onGetBettingInfo.Invoke();
            }
        }

        /// <summary>
        /// The betting screen takes its war kind and bet before it starts; a city war's shows the start of its forecast.
        /// </summary>
        private void _OnWarGambleUILoaded(object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }
            KeyValuePair<eWarGambleType, ulong> bet = (KeyValuePair<eWarGambleType, ulong>)para;
            ICityWarMgr cityWarMgr = GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr);
            // The start time is 0 when there is no city war manager or no forecast for the bet.
            CityWarForecastInfo forecast = cityWarMgr == null ? null : cityWarMgr.GetCityWarForecastInfoByWarGambleID(bet.Value);
            go.GetComponent<WarGambleUI>().InitType(bet.Key, bet.Value, forecast == null ? 0 : forecast.iStartWarTime);
        }

        /// <summary>
        /// A like changes the camps' support, so the bet's info is asked for again.
        /// </summary>
        private void _OnResDoPlayerLike(CSMsgResult result, CSPKG msg)
        {
            if (m_PendingLikeIDs.Count == 0)
            {
                return;
            }
            ulong ullWarGambleID = m_PendingLikeIDs.Dequeue();
            // A failed like only takes its id from the queue.
            if (result == CSMsgResult.NoError)
            {
                RequestBettingInfo(ullWarGambleID);
            }
        }
    }
}
