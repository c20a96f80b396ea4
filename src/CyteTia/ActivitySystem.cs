/*
 * Keeps the client-side state for activities and talks to the game server about it. Initialize
 * creates two sub-modules and registers handlers for seven server message types. It also hooks
 * role login and builds m_ItemData: it reads every ActivityDetail row, drops rows whose platform
 * list does not include the current platform, and attaches one logic component per row to a shared
 * persistent GameObject. The Req methods send packets to the game server. Each matching
 * _OnRecv/_OnNotify handler updates a cache (vitality values, the one-click list, multi-reward
 * states, the status dictionary) and then raises an event so the UI can refresh. m_ItemData is
 * shared by lookup, sorting, the one-click list and the multi-reward code, so those paths need
 * InitList to have run first.
 */
using System;
using System.Collections.Generic;

using bralevan;
using pelnelix;

using UnityEngine;

using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 活动系统
    /// </summary>
    public class ActivitySystem : IInitializeable, IUpdateable, IServerEventHandler, IActivitySystem
    {
        #region 变量
        /// <summary>
        /// Created in _InitActivityModules; Update, OnSrvDisConnected and OnSrvReConnected call it
        /// without a null check, so those paths need Initialize to have run first.
        /// </summary>
        private CountryConvey m_CountryConvey = null;
        /// <summary>
        /// Created and torn down together with m_CountryConvey and handed out by GetGuajiMap; no
        /// other code in this class uses it.
        /// </summary>
        private GuajiMap m_GuajiMap = null;

        /// <summary>
        /// 凑字串表
        /// </summary>
        private BinStringTable m_binStringTable = null;

        /// <summary>
        /// 上次领取的活跃度
        /// </summary>
        private uint m_uLastVitality = 0;
        /// <summary>
        /// Total vitality reported by the latest point-info or gift reply; ShouldShowRedPoint
        /// compares the gift thresholds against it.
        /// </summary>
        private uint m_uCurrentVitality = 0;

        //活动列表数据
        private List<ActivityItemData> m_ItemData = new List<ActivityItemData>();
        /// <summary>
        /// Items from m_ItemData that have a one-click entry with bCankillNum above zero.
        /// FillKillList rebuilds it, and GetActKillList returns this same list object, not a copy.
        /// </summary>
        private List<ActivityItemData> m_ItemDataKillLst = new List<ActivityItemData>();

        //服务状态
        protected eServiceState m_eServiceState = eServiceState.None;
        /// <summary>
        /// Static, so one root serves every instance. InitList creates it once and marks it
        /// DontDestroyOnLoad, and every activity logic component from CreateLogic is added to it.
        /// UnInitialize destroys it.
        /// </summary>
        static GameObject m_LogicRoot = null;
        /// <summary>
        /// ActivityDetail table, loaded lazily by InitList or by SortByDataCmp; sorting reads
        /// SortID from it.
        /// </summary>
        private TableData m_tableData = null;

        //一键领取部分
        private List<net.ActkillInfo> m_actKillList = new List<net.ActkillInfo>();

        //特定活动状态
        private Dictionary<uint, ActivitystatusInfo> m_ActivitystatusInfoList = new Dictionary<uint, ActivitystatusInfo>();

        #endregion

        #region 活动礼包属性
        /// <summary>
        /// Auto-property that no code in this class reads or writes.
        /// </summary>
        public uint uiServiceLevel
        {
            get;
            set;
        }
        #endregion 
        #region 委托

        /// <summary>
        /// 获取活动礼包委托
        /// </summary>
        public event OnGiftUpdate m_EventGiftUpdate = null;

        /// <summary>
        /// 检测活动界面红点委托
        /// </summary>
        public event OnCheckActivityRedPoint m_EventCheckRedpoint;

        /// <summary>
        /// 一键领取活动
        /// </summary>
        public event System.Action m_EventActKillUpdate;

        /// <summary>
        /// 一键领取
        /// </summary>
        public event System.Action<uint> m_EventActKill;

        /// <summary>
        /// 多倍奖励活动列表改变委托
        ///  任意活动状态改变（不包含和种子相关的一键领取）触发
        /// </summary>
        public event System.Action m_MultRewardActListUpdate;

        /// <summary>
        /// 多倍奖励领取
        /// </summary>
        public event System.Action<uint,int> m_GetRewardEvent;

        #endregion 

        #region ISystem
        /// <summary>
        /// Order matters. The sub-modules exist before any handler can fire, the login hook is
        /// removed before it is added so a second Initialize does not subscribe twice, and InitList
        /// runs last because it needs the data center tables.
        /// </summary>
        public void Initialize()
        {
            _InitActivityModules();
            m_eServiceState = eServiceState.Initialized;
            // Each reply or notification type maps to one handler here. UnInitialize unregisters
            // the same handler, and connector type, for each one.
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_ACTIVITY_POINT_INFO, _OnRecvActivePointInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_ACTIVITY_POINT_GIFT, _OnRecvActivePointGift, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_ALL_ACTKILL_INFO, _OnRecvActKillInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_FINISH_ONE_ACTKILL, _OnRecvFinishOneAct, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_MULTI_AWARD_ACT_ITEM, _OnRecvMultiRewardAct, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_MULTI_AWARD_ACT_INFO, _OnNotifyMultiRewardAct, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_ACT_TREASURE_MUSICIAN_INFO, NotifyActivitystatusInfoChange, eYlmConnectorType.GameSvr);            

            ((IBaseProtocalSys)GameKernel.Get(EServiceType.BaseProtocalSys)).m_RoleLoginEventHandler -= new System.Action(OnRoleLoginDelegateHandler);
            ((IBaseProtocalSys)GameKernel.Get(EServiceType.BaseProtocalSys)).m_RoleLoginEventHandler += new System.Action(OnRoleLoginDelegateHandler);

            // Builds the logic root and fills m_ItemData; until this runs, lookups and sorting see
            // an empty list.
            InitList();
        }

        /// <summary>
        /// Tears down in roughly the reverse order of Initialize: it clears the caches and the
        /// login hook, destroys the logic root and its components, uninitializes the sub-modules,
        /// and removes every message handler.
        /// </summary>
        public void UnInitialize()
        {
            m_ActivitystatusInfoList.Clear();
            m_ItemData.Clear();
            m_ItemDataKillLst.Clear();
            ((IBaseProtocalSys)GameKernel.Get(EServiceType.BaseProtocalSys)).m_RoleLoginEventHandler -= new System.Action(OnRoleLoginDelegateHandler);
            m_eServiceState = eServiceState.Shutdown;

            // Destroying the root also removes every IActivity component that CreateLogic added to
            // it.
            UnityEngine.Object.Destroy(m_LogicRoot);

            _UnInitActivityModules();

            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_ACTIVITY_POINT_INFO, _OnRecvActivePointInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_ACTIVITY_POINT_GIFT, _OnRecvActivePointGift, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_ALL_ACTKILL_INFO, _OnRecvActKillInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_FINISH_ONE_ACTKILL, _OnRecvFinishOneAct, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GET_MULTI_AWARD_ACT_ITEM, _OnRecvMultiRewardAct, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_MULTI_AWARD_ACT_INFO, _OnNotifyMultiRewardAct, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_ACT_TREASURE_MUSICIAN_INFO, NotifyActivitystatusInfoChange, eYlmConnectorType.GameSvr);

        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion
        #region IServerEventHandler

        /// <summary>
        /// 断线之后的处理
        /// </summary>
        /// <param name="type"></param>
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            // Only the game server connection is forwarded; the sub-module ignores disconnects of
            // other connector types.
            if (type == eYlmConnectorType.GameSvr)
            {
                m_CountryConvey.OnSrvDisConnected();
            }
        }

        /// <summary>
        /// 重新连接
        /// </summary>
        /// <param name="type"></param>
        public void OnSrvReConnected(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                // Passes a game server reconnect on to the sub-module so it can restore its own
                // state.
                m_CountryConvey.OnSrvReConnected();
            }
        }

        /// <summary>
        /// 重新登录
        /// </summary>
        /// <param name="type"></param>
        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {

        }
        /// <summary>
        /// 玩家登录角色之后的处理
        /// </summary>
        private void OnRoleLoginDelegateHandler()
        {
            // Runs on every role login, so the status dictionary is refilled from the server reply
            // handled by NotifyActivitystatusInfoChange.
            ReqActivitystatusInfo();
        }
        #endregion 

        #region Update

        public void Update()
        {
            // Per-frame tick; only the country convey module gets it.
            m_CountryConvey.Update();
        }
        #endregion
        #region 获取引用
        public CountryConvey GetCountryConvey()
        {
            return m_CountryConvey;
        }

        public GuajiMap GetGuajiMap()
        {
            return m_GuajiMap;
        }
        #endregion 

        #region IActivitySystem接口
        private void _InitActivityModules()
        {
            m_CountryConvey = new CountryConvey();
            // Init runs right after construction; UnInit in _UnInitActivityModules is its
            // counterpart.
            m_CountryConvey.Init();

            m_GuajiMap = new GuajiMap();
            m_GuajiMap.Init();
        }

        /// <summary>
        /// Called from UnInitialize; the module references stay set after UnInit.
        /// </summary>
        private void _UnInitActivityModules()
        {
            m_CountryConvey.UnInit();
            m_GuajiMap.UnInit();
        }
        #endregion

        #region 通用功能

        /// <summary>
        /// Loads the ActivityConf string table on the first call and caches it. If the data center
        /// or table manager is missing, nothing is cached, so the next call tries again. Returns
        /// null and logs an error while the table is unavailable; otherwise returns the string
        /// stored at the given offset.
        /// </summary>
        public string GetActCompressedString(int offset)
        {
            if (m_binStringTable == null)
            {
                IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);

                if (dataCenter != null)
                {
                    // The table manager is only a readiness check; the string table itself comes
                    // straight from the data center.
                    TableDataManager tabManager = ((IDataCenter)GameKernel.Get(EServiceType.DataCenter)).GetTableManager();

                    if (tabManager != null)
                    {
                        m_binStringTable = dataCenter.GetBinStringTable<ActivityConf>();
                    }
                }
            }

            if (m_binStringTable != null)
            {
                return m_binStringTable.GetStringByID(offset);
            }
            else
            {
                Debug.Error("無法獲取活動配置的壓縮字符串表！");
            }

            return null;
        }

        /// <summary>
        /// 根据界面类型打开对应界面
        /// </summary>
        /// <param name="eType"></param>
        public void DoFunctionByActivityType(eActivityType eType, uint iparam = 0)
        {
            // Types not listed here do nothing; iparam is read only by the shared dungeon entry
            // cases.
            switch (eType)
            {
                case eActivityType.MingJiang:
                    BossChallengeEnterUI.OpenUI();
                    break;

                case eActivityType.ShiHua:
                    YingXiongShiHuaEnterUI.OpenUI();
                    break;

                case eActivityType.TianMing:
                    ClimbTowerPWorldEnterUI.OpenUI();
                    break;

                // These four types open the same common entry UI, and iparam tells it which one to
                // show.
                case eActivityType.JiaRen:  //群英会
                case eActivityType.XingXiu: //星宿
                case eActivityType.DongZhuo: //董卓
                case eActivityType.ZhuiBeiDungeon:  //博望坡追杀
                    PWorldCommonEnterUI.OpenUI(iparam);
                    break;
            }
        }
        #endregion

        #region 通用礼包部分
        /// <summary>
        /// 请求当前活动点数
        /// </summary>
        public void ReqActivityPoint()
        {
            // Body-less request; the answer arrives in _OnRecvActivePointInfo.
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_ACTIVITY_POINT_INFO);

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        /// 领取活跃度礼包
        /// </summary>
        /// <param name="iVitality"></param>
        public void ReqGetVitalityGift(uint iVitality)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_ACTIVITY_POINT_GIFT);

            net.CSReqGetActivityPointGift gift = msg.stBody.stCSReqGetActivityPointGift;
            // dwActPt carries the vitality threshold being claimed, normally one of the keys from
            // GetVitalityForGift; the answer arrives in _OnRecvActivePointGift.
            gift.dwActPt = iVitality;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }
        #endregion

        #region 活动一键领取消息
        public void ReqAllActKillInfo()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_ALL_ACTKILL_INFO);

            net.CSReqGetAllActkillInfo s = msg.stBody.stCSReqGetAllActkillInfo;
            // The reserve field is filled with int.MaxValue. The reply, handled by
            // _OnRecvActKillInfo, replaces the whole one-click cache.
            s.iReserve = int.MaxValue;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }

        public void ReqFinishOneAct(uint uActID)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_FINISH_ONE_ACTKILL);

            net.CSReqFinishOneActkill s = msg.stBody.stCSReqFinishOneActkill;
            // The byte cast keeps only the low 8 bits, so an ID of 300 would be sent as 44. The
            // reply is handled by _OnRecvFinishOneAct.
            s.bActID = (byte)uActID;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }
        #endregion

        #region 多倍活动奖励协议
        /// <summary>
        /// 请求领取多倍奖励
        /// </summary>
        /// <param name="uActID"></param>
        public void ReqGetMultiAward(uint uActID)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_MULTI_AWARD_ACT_ITEM);
            net.ReqGetMultiAwardActItem s = msg.stBody.stReqGetMultiAwardActItem;
            // The reply is handled by _OnRecvMultiRewardAct, which updates the matching item's
            // extra-reward state.
            s.iActID = (int)uActID;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        ///  请求特定活动状态
        /// </summary>
        public void ReqActivitystatusInfo() 
        {
           
            // Requests status for a fixed pair of activity IDs; the reply goes through
            // NotifyActivitystatusInfoChange into m_ActivitystatusInfoList.
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ACT_TREASURE_MUSICIAN_INFO);
            net.CSReqTreasureMusicianGetInfo info = msg.stBody.stCSReqTreasureMusicianGetInfo;
            // Count has to match the number of ActID slots filled below.
            info.Count = 2;
            info.ActID[0] = 38u;
            info.ActID[1] = 37u;
          
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        /// 更新特定的活动状态信息
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        public void NotifyActivitystatusInfoChange(CSMsgResult result, net.CSPKG msg)
        {
            // Merges the reply into m_ActivitystatusInfoList. Entries are only added or
            // overwritten, and only UnInitialize clears them.
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSResTreasureMusicianGetInfo info = msg.stBody.stCSResTreasureMusicianGetInfo;
            if (info != null)
            {
                net.TreasureMusicianActInfo summary = null;
                ActivitystatusInfo statusInfo = null;
                // An ID already present is updated in place, so an ActivitystatusInfo a caller got
                // earlier from GetActivitystatusInfo shows the new values; a new ID gets a new
                // entry.
                for (int i = 0; i < info.Count; i++)
                {
                    statusInfo = null;
                    summary = info.Info[i];
                    if (m_ActivitystatusInfoList.TryGetValue((uint)summary.ActID, out statusInfo))
                    {
                        statusInfo.ActID = summary.ActID;
                        statusInfo.Status = summary.Status;
                        statusInfo.LimitTimes = summary.Times;
                    }
                    else
                    {
                        statusInfo = new ActivitystatusInfo();
                        statusInfo.ActID = summary.ActID;
                        statusInfo.Status = summary.Status;
                        statusInfo.LimitTimes = summary.Times;
                        m_ActivitystatusInfoList.Add((uint)summary.ActID, statusInfo);
                    }
                }
            }
        }
        #endregion

        #region 通用礼包
        /// <summary>
        /// 获取活跃度礼包
        /// </summary>
        /// <param name="iVitality">活跃度</param>
        /// <returns></returns>
        public pelnelix.ActivityPointGift GetVitalityGift(uint iVitality)
        {
            // Returns the gift row keyed by the vitality threshold. Returns null when the data
            // center is missing or the lookup gives no ActivityPointGift, because the as-cast
            // turns a mismatch into null.
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);

            if (dataCenter == null)
            {
                return null;
            }

            pelnelix.ActivityPointGift gift = dataCenter.GetTableData<pelnelix.ActivityPointGift>(iVitality) as pelnelix.ActivityPointGift;

            return gift;
        }

        /// <summary>
        /// 获取活跃度表的键列表
        /// </summary>
        /// <returns></returns>
        public List<uint> GetVitalityForGift()
        {
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);

            if (dataCenter == null)
            {
                return null;
            }

            // The keys of the gift table are the vitality thresholds that ShouldShowRedPoint
            // walks; returns null without a data center.
            return dataCenter.GetTableKeys<pelnelix.ActivityPointGift>(true);
        }

        /// <summary>
        /// 获取上次领取的活跃度值
        /// </summary>
        /// <returns></returns>
        public uint GetLastVitilityGift()
        {
            return m_uLastVitality;
        }

        public uint GetCurrentVitality()
        {
            return m_uCurrentVitality;
        }

        public List<ActivityItemData> GetActKillList()
        {
            return m_ItemDataKillLst;
        }

        /// <summary>
        /// Linear search of the cached one-click entries; returns null when the ID is absent. The
        /// byte ID is widened before the compare, so IDs above 255 never match.
        /// </summary>
        public net.ActkillInfo GetActKillInfoByID(uint uActID)
        {
            return m_actKillList.Find(
                delegate(net.ActkillInfo x) {
                    return x.bActID == uActID;
                }
                );
        }
        #endregion

        #region 刷新item信息
        /// <summary>
        /// 刷新对应活动的活动item
        /// </summary>
        /// <param name="iAcivityID"></param>
        public void RefreshItem(int iAcivityID)
        {
            // Refreshes only the first item whose config ID matches. The loop stops at that item
            // even when its logic is null.
            if (m_ItemData == null)
            {
                return;
            }

            for (int i = 0; i < m_ItemData.Count; i++)
            {
                ActivityItemData item = m_ItemData[i];

                if (item.m_Cfg != null && iAcivityID == item.m_Cfg.ActID)
                {
                    if (item.Logic != null)
                    {
                        item.Logic.Refresh();
                    }
                    break;
                }
            }
        }
        #endregion

        #region 消息部分
        /// <summary>
        /// Stores both vitality values and fires the gift event. The red-point check afterwards
        /// runs even when the body is missing, using whatever values were cached before.
        /// </summary>
        protected void _OnRecvActivePointInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResGetActivityPointInfo info = msg.stBody.stCSResGetActivityPointInfo;
            if (info != null)
            {
                // dwGetGiftActPt is the last threshold already claimed; dwActPt is the current
                // total.
                m_uLastVitality = info.dwGetGiftActPt;
                m_uCurrentVitality = info.dwActPt;


                //获取活跃度礼包委托
                if (m_EventGiftUpdate != null)
                {
                    m_EventGiftUpdate();
                }
            }
            else
            {
                Debug.Error("協議不匹配");
            }

            //检测活动系统是否有可领取礼包
            if (m_EventCheckRedpoint != null)
            {
                // The same result goes into both arguments of the red-point event.
                bool bVip = ShouldShowRedPoint();

                m_EventCheckRedpoint(bVip, bVip);
            }
        }

        /// <summary>
        /// Finds the last key in list order that is not above the current vitality and reports true
        /// when the last claimed threshold is below it. Example: keys 20, 40, 60, current 45 and
        /// last claimed 20 give iValue 40, and 20 &lt; 40 gives true; if 40 was already claimed the
        /// result is false. If the current value is below every key, iValue stays 0 and the result
        /// is false. The key found is the highest one only when the keys come back ascending.
        /// </summary>
        private bool ShouldShowRedPoint()
        {
            uint iValue = 0;
            List<uint> allActivitList = GetVitalityForGift();

            if (allActivitList == null)
            {
                return false;
            }

            for (int i = 0; i < allActivitList.Count; ++i)
            {
                // A later qualifying key overwrites an earlier one, so list order decides which
                // threshold is compared.
                if (allActivitList[i] <= m_uCurrentVitality)
                {
                    iValue = allActivitList[i];
                }
            }

            // Strict less-than, so an already-claimed threshold equal to iValue gives no red
            // point.
            if (m_uLastVitality < iValue)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both vitality values are stored before the result is checked, so the cache follows the
        /// server even when the claim fails. A positive iResult shows the game text with that ID.
        /// Zero or a negative value fires the gift event. Any nonzero value logs an error. The
        /// red-point check then runs with the updated values.
        /// </summary>
        protected void _OnRecvActivePointGift(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResGetActivityPointGift gift = msg.stBody.stCSResGetActivityPointGift;
            if (gift != null)
            {
                m_uLastVitality = gift.dwGetGiftActPt;
                m_uCurrentVitality = gift.dwActPt;

                //提示奖励失败的相关原因
                if (gift.iResult > 0)
                {
                    //提示文字
                    IGameTextManager iGameText = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager));
                    // Without a text manager the handler returns here, which also skips the error
                    // log and the red-point check below.
                    if (iGameText == null) return;

                    // The positive result code is used directly as the game text ID to show.
                    iGameText.ShowGameText((ENMGameTextID)gift.iResult);
                }
                else
                {
                    //获取活跃度礼包委托
                    if (m_EventGiftUpdate != null)
                    {
                        m_EventGiftUpdate();
                    }
                }


                // A negative result goes through the success branch above and is also logged here.
                if (gift.iResult != 0)
                {
                    Debug.Error("獲取活躍度禮包失敗");
                }

                //检测活动系统是否有可领取礼包
                if (m_EventCheckRedpoint != null)
                {
                    bool bVip = ShouldShowRedPoint();

                    m_EventCheckRedpoint(bVip, bVip);
                }
            }
            else
            {
                Debug.Error("協議不匹配");
            }

        }

        #region 活动一键领取消息
        /// <summary>
        /// Replaces the one-click cache with the server's list. The old list is cleared before the
        /// body is checked, so a reply without a body leaves the cache empty and m_ItemDataKillLst
        /// untouched.
        /// </summary>
        protected void _OnRecvActKillInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            m_actKillList.Clear();
            net.CSResGetAllActkillInfo actKillInfo = msg.stBody.stCSResGetAllActkillInfo;
            if (actKillInfo != null)
            {
                // bActCnt says how many entries of astActkillInfo are valid; slots past it are
                // ignored.
                for (int i = 0; i < actKillInfo.bActCnt; i++)
                {
                    net.ActkillInfo info = actKillInfo.astActkillInfo[i];
                    // Each entry is copied into a new object, so later in-place updates in
                    // _OnRecvFinishOneAct change the cached copy and not the packet's array.
                    net.ActkillInfo s = new net.ActkillInfo();
                    s.bActID = info.bActID;
                    s.bCankillNum = info.bCankillNum;
                    s.bNoActKillReason = info.bNoActKillReason;
                    s.dwNeedActkillItemNum = info.dwNeedActkillItemNum;

                    m_actKillList.Add(s);
                }

                // Rebuilt only after the cache is complete, because FillKillList matches every
                // cached entry against m_ItemData.
                FillKillList();

                //一键领取活动
                if (m_EventActKillUpdate != null)
                {
                    m_EventActKillUpdate();
                }
            }
            else
            {
                Debug.Error("協議不匹配");
            }
        }

        /// <summary>
        /// Applies the result of a single one-click completion to the cache and then reports the
        /// activity ID through m_EventActKill. If the ID is not in the cache, an error is logged
        /// and no event fires.
        /// </summary>
        protected void _OnRecvFinishOneAct(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResFinishOneActkill actKillInfo = msg.stBody.stCSResFinishOneActkill;
            if (actKillInfo != null)
            {
                // Only -1 counts as failure here; any other code is handled as success.
                if (actKillInfo.iResult != -1)//0成功,-1失败
                {
                    net.ActkillInfo info = m_actKillList.Find(
                    delegate(net.ActkillInfo x) {
                        return x.bActID == actKillInfo.bActID;
                    }
                    );

                    if (info == null)
                    {
                        Debug.Error("秒掉的活動不在列表中：" + actKillInfo.bActID);
                    }
                    else
                    {
                        // The ID is captured before the entry may be removed below, so the event
                        // still receives it.
                        byte bActID = info.bActID;
                        // No uses left: the entry is dropped and the displayed one-click list is
                        // rebuilt without it.
                        if (actKillInfo.bCankillNum == 0)
                        {
                            m_actKillList.Remove(info);
                            FillKillList();
                        }
                        else
                        {
                            // Uses remain, so the entry stays in place with updated values.
                            // m_ItemDataKillLst is not rebuilt because the item still qualifies.
                            info.bCankillNum = actKillInfo.bCankillNum;
                            info.bNoActKillReason = actKillInfo.bNoActKillReason;
                        }

                        //领取单个活动
                        if (m_EventActKill != null)
                        {
                            m_EventActKill((uint)bActID);
                        }
                    }
                }
            }
            else
            {
                Debug.Error("協議不匹配");
            }
        }


        #endregion

        #region 多倍活动奖励消息
        /// <summary>
        /// 多倍活动领取奖励协议
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        protected void _OnRecvMultiRewardAct(CSMsgResult result, net.CSPKG msg)
        {
            // Handles the reply to ReqGetMultiAward. All work below, including the text prompt and
            // the state change, happens only while m_GetRewardEvent has a subscriber; without one
            // the reply is dropped.
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.ResGetMultiAwardActItem info = msg.stBody.stResGetMultiAwardActItem;
            if (info == null)
            {
                Debug.Error("多倍活動獲取獎勵協議內容錯誤");
                return;
            }

            if (m_GetRewardEvent != null)
            {
                //如果领取失败，显示tips
                if (info.iRetCode != 0)
                {
                    // A nonzero iRetCode is shown as the game text with that ID.
                    IGameTextManager iGameText = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager));
                    if (iGameText != null)
                        iGameText.ShowGameText((ENMGameTextID)info.iRetCode);
                }

                //如果领取成功更新下状态
                ActivityItemData data = GetActivityDataByID((uint)info.iActID);
                // Only a zero code marks the item Received. That removes it from
                // GetMultiAwardActivityList and ends its Getting/Finish priority in SortByDataCmp.
                if (data != null && info.iRetCode == 0)
                {
                    data.m_ExtraReward.iExtraRewardState = (int)eActivityExtraRewardState.Received;
                }

                // Subscribers get the activity ID and the raw return code whether the claim worked
                // or not.
                m_GetRewardEvent((uint)info.iActID, info.iRetCode);
            }
        }


        /// <summary>
        /// 获取领取状态不小于0且尚未领取的多倍活动列表
        /// </summary>
        /// <returns></returns>
        public List<ActivityItemData> GetMultiAwardActivityList()
        {
            // Builds a new list on each call. An item is kept when its extra-reward state is zero
            // or above and not Received.
            List<ActivityItemData> outlist = new List<ActivityItemData>();

            for (int i = 0; i < m_ItemData.Count; ++i)
            {
                ActivityItemData data = m_ItemData[i];

                if (data.m_ExtraReward.iExtraRewardState >= 0 && data.m_ExtraReward.iExtraRewardState != (int)eActivityExtraRewardState.Received)
                {
                    outlist.Add(data);
                }
            }
            return outlist;
        }

        /// <summary>
        /// 获取活动奖励对应的item信息
        /// </summary>
        /// <param name="iActivityID"></param>
        /// <param name="iRewardIndex"></param>
        /// <returns></returns>
        public uint GetActivityRewardItemNo(int iActivityID, int iRewardIndex)
        {
            // Reward index 1 to 4 selects RewardItem1 to RewardItem4 of the ActivityDetail row.
            // Any other index, a missing row or a missing data center returns 0. The string table
            // is fetched only as a readiness check.
            uint retItemNo = 0;

            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);

            if (dataCenter != null)
            {
                TableDataManager tabManager = dataCenter.GetTableManager();

                BinStringTable actConfTable = dataCenter.GetBinStringTable<ActivityDetail>();

                if (tabManager != null && actConfTable != null)
                {
                    ActivityDetail acitvityDetail = (ActivityDetail)dataCenter.GetTableData<ActivityDetail>((uint)iActivityID);
                    if (acitvityDetail != null)
                    {

                        switch (iRewardIndex)
                        {
                            case 1:
                                retItemNo = acitvityDetail.RewardItem1;
                                break;
                            case 2:
                                retItemNo = acitvityDetail.RewardItem2;
                                break;
                            case 3:
                                retItemNo = acitvityDetail.RewardItem3;
                                break;
                            case 4:
                                retItemNo = acitvityDetail.RewardItem4;
                                break;
                        }
                    }
                }
            }
            return retItemNo;

        }


        /// <summary>
        /// Server push of the full multi-reward state. Every item is first reset to NonSupport, so
        /// an activity left out of the push loses its earlier state. Pushed IDs not found in
        /// m_ItemData are skipped. Listeners are notified once at the end.
        /// </summary>
        protected void _OnNotifyMultiRewardAct(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.NotifyMultiAwardActInfo info = msg.stBody.stNotifyMultiAwardActInfo;

            if (info == null || info.astActInfo == null)
            {
                Debug.Error("多倍活動協議內容錯誤");
                return;
            }

            //首先全部所有倍奖励任务状态清空
            foreach (ActivityItemData item in m_ItemData)
            {
                // The reset covers every item in m_ItemData, not just the ones named in this push.
                item.m_ExtraReward.iExtraRewardState = (int)eActivityExtraRewardState.NonSupport;
            }

            //服务器推送消息
            for (int i = 0; i < info.bActNum; i++)
            {
                net.CSMultiAwardAct actItem = info.astActInfo[i];
                if (actItem != null)
                {
                    //更新活动状态和每一方的奖励信息
                    ActivityItemData item = GetActivityDataByID((uint)actItem.iActID);

                    if (item != null)
                    {
                        // The server's award status is stored as is; SortByDataCmp and
                        // GetMultiAwardActivityList read it.
                        item.m_ExtraReward.iExtraRewardState = actItem.bAwardStatus;
                        // Cleared before refilling so reward entries from an earlier push don't
                        // pile up.
                        item.m_ExtraReward.m_List.Clear();

                        if (actItem.astAwardItemInfo != null)
                        {
                            // bItemNum limits how many array slots are read.
                            for (int j = 0; j < actItem.bItemNum; ++j)
                            {
                                net.MultiAwardActItem dropItem = actItem.astAwardItemInfo[j];
                                ActivityExtraRewardItem extraItem = new ActivityExtraRewardItem();
                                extraItem.iItemNO = dropItem.iItemNO;
                                extraItem.bItemBindAttr = dropItem.bItemBindAttr;
                                extraItem.iItemCount = dropItem.iItemCount;
                                item.m_ExtraReward.m_List.Add(extraItem);
                            }
                        }
                    }
                }
            }

            //通知刷新界面信息
            if (m_MultRewardActListUpdate != null)
            {
                m_MultRewardActListUpdate();
            }
        }
        #endregion
        #endregion

        #region 活动列表部分

        /// <summary>
        /// 检查活动系统是否开启
        /// </summary>
        /// <returns></returns>
        public bool IsSystemOpen()
        {
            // Checks tab indices 0 to 19 and returns true at the first open one; false if none is
            // open.
            for (byte tabIndex = 0; tabIndex < 20; ++tabIndex)
            {
                if (IsTabOpen(tabIndex) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 检查活动标签是否开启
        /// </summary>
        /// <returns></returns>
        public bool IsTabOpen(byte tabIndex)
        {
            // A tab is open when its config row exists and the hero's level is at least cfg.Level.
            // A missing data center, row or actor manager counts as closed.
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter == null)
            {
                return false;
            }

            ActivityTabConfg cfg = dataCenter.GetTableData<ActivityTabConfg>((uint)tabIndex) as ActivityTabConfg;
            if (cfg == null)
            {
                return false;
            }

            int nHeroLevel = 0;
            //检查等级信息
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr == null)
            {
                return false;
            }

            SceneActor hero = actorMgr.GetHero();

            nHeroLevel = hero.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);

            // With cfg.Level 30, a level 29 hero gets false and a level 30 hero gets true.
            if (nHeroLevel < (int)cfg.Level)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取活动显示列表
        /// </summary>
        /// <returns></returns>
        public List<ActivityItemData> GetActivityList()
        {
            // Sorts the cached list in place on every call and returns that same list. The order
            // changes as activity states change, and List.Sort is unstable, so items with equal
            // weight may swap between calls.
            m_ItemData.Sort(SortByDataCmp);
            return m_ItemData;
        }

        /// <summary>
        /// 从活动列表获取活动信息
        /// </summary>                /// <returns></returns>
        public ActivityItemData GetActivityDataByID(uint uActID)
        {
            // Returns the first item whose config ActID matches, or null. FillList gives every
            // item a non-null config.
            return m_ItemData.Find(
                delegate(ActivityItemData t)
                { return t.m_Cfg.ActID == uActID; });
        }

        /// <summary>
        /// 推荐点击中
        /// </summary>
        /// <returns></returns>
        public bool IsRecommendListDone()
        {
            // Walks the freshly sorted list, clearing bRecommondFlag on each item it reaches. It
            // returns false at the first item with a RecommendID whose limit text is empty or
            // contains the 正在進行 literal after its first character; items after that point keep
            // their flag. Returns true when no recommended item stops the walk.
            List<ActivityItemData> list = GetActivityList();
            for (int i = 0; i < list.Count; ++i)
            {
                ActivityItemData item = list[i];
                //标记推进到这个活动不要推进其他活动了
                item.bRecommondFlag = false;

                //群雄会，无双会，英雄挑战，巅峰竞技推荐逻辑修改，等级任务没完成，任何一项没参与，并且不在时间区间，推荐
                if (item.m_Cfg.RecommendID > 0)
                {
                    string strText = item.GetLimitText();
                    // IndexOf > 0 ignores a match at position 0, so limit text that starts with
                    // the literal does not stop the walk.
                    if (string.IsNullOrEmpty(strText) || strText.IndexOf("正在進行") > 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 等级任务阻塞
        /// </summary>
        /// <returns></returns>
        public bool IsLevelTaskBlock()
        {
            // Returns true when any RecommendBlock row names a task that the task system knows and
            // whose TaskState is 2. Returns false otherwise, including when the tables are not
            // loaded.
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);

            if (dataCenter != null)
            {
                TableDataManager tabManager = dataCenter.GetTableManager();

                BinStringTable actConfTable = dataCenter.GetBinStringTable<RecommendBlock>();

                if (tabManager != null && actConfTable != null)
                {
                    TableData tableData = tabManager.GetTable<RecommendBlock>();
                    if (tableData != null)
                    {
                        List<uint> lstKeys = tableData.GetAllDictionaryKeys();
                        for (int i = 0; i < lstKeys.Count; ++i)
                        {
                            uint task = lstKeys[i];
                            RecommendBlock cfg = (RecommendBlock)tableData.GetData(task);
                            if (cfg != null)
                            {
                                TaskData data = null;
                                if (((ITaskSystem)GameKernel.Get(EServiceType.TaskSystem)).GetTaskDataByID(cfg.TaskID, out data))
                                {
                                    if (data.TaskState == 2)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// 特定的活动状态(次数限制)
        /// </summary>
        /// <param name="uActID"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool GetActivitystatusInfo(int uActID, out ActivitystatusInfo info)
        {
            // The int ID is cast to uint for the lookup. Returns false until the status reply for
            // that ID has arrived.
            return m_ActivitystatusInfoList.TryGetValue((uint)uActID, out info);
        }
        /// <summary>
        /// Returns true when the row is to be skipped. An empty platform string keeps the row for
        /// every platform. Otherwise the row is kept only if one comma-separated entry parses to
        /// the current platform: with "1,3", platform 3 keeps it and platform 2 skips it. Entries
        /// that don't parse are ignored; the default parse accepts surrounding spaces, so " 3"
        /// still matches.
        /// </summary>
        private bool FilterByPlatform(string platform)
        {
            if (string.IsNullOrEmpty(platform))
            {
                return false;
            }

            string[] platIDs = platform.Split(new Char[] { ',' });
            if (platIDs == null || platIDs.Length == 0)
            {
                return false;
            }

            for (int i = 0; i < platIDs.Length; i++)
            {
                int platId = 0;

                if (Int32.TryParse(platIDs[i], out platId) && platId == (int)EnterGameData.m_ePlatForm)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds one ActivityItemData per ActivityDetail row that passes the platform filter and
        /// gets a logic component. It appends to m_ItemData without clearing it; InitList is its
        /// only caller.
        /// </summary>
        private void FillList()
        {
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);

            if (dataCenter != null)
            {
                TableDataManager tabManager = dataCenter.GetTableManager();

                BinStringTable binStringTable = dataCenter.GetBinStringTable<ActivityDetail>();

                if (tabManager != null && binStringTable != null)
                {
                    TableData tableData = tabManager.GetTable<ActivityDetail>();
                    if (tableData != null)
                    {
                        List<uint> mapsKeyValues = tableData.GetAllDictionaryKeys();
                        for (int i = 0; i < mapsKeyValues.Count; i++)
                        {
                            uint key = mapsKeyValues[i];
                            ActivityDetail act = (ActivityDetail)tableData.GetData(key);
                            if (act != null)
                            {
                                // The row stores the platform list as an offset into the
                                // ActivityDetail string table.
                                string platform = binStringTable.GetStringByID(act.Platform);
                                if (FilterByPlatform(platform))
                                {
                                    continue;
                                }

                                // The logic component is added to the shared root, so CreateLogic
                                // needs InitList to have created the root first.
                                IActivity logic = CreateLogic(m_LogicRoot, act, binStringTable);

                                if (null == logic)
                                {
                                    Debug.Error("CreateLogic failed:" + act.ActID);
                                    continue;
                                }

                                ActivityItemData i_item = new ActivityItemData(logic, act);

                                m_ItemData.Add(i_item);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the displayed one-click list from m_actKillList, keeping the server's order. An
        /// ID with no item in m_ItemData is logged and skipped, and entries with no remaining uses
        /// are left out.
        /// </summary>
        private void FillKillList()
        {
            m_ItemDataKillLst.Clear();

            for (int i = 0; i < m_actKillList.Count; i++)
            {
                net.ActkillInfo ak = m_actKillList[i];
                ActivityItemData actData = m_ItemData.Find(
                delegate(ActivityItemData x) {
                    return x.m_Cfg.ActID == ak.bActID;
                }
                );

                if (actData == null)
                {
                    Debug.Error("秒掉的活動ID在活動信息表中找不到：" + ak.bActID);
                }
                else
                {
                    if (ak.bCankillNum > 0)
                    {
                        m_ItemDataKillLst.Add(actData);
                    }
                }
            }
        }

        /// <summary>
        /// The row's Logic column holds a component type name. Unity adds a component of that type
        /// to the root, and the explicit cast requires it to implement IActivity. The activity ID
        /// is set before Initialize so the component can use it there. Returns null and logs an
        /// error when the name is empty or nothing was added.
        /// </summary>
        private IActivity CreateLogic(GameObject logicRoot, ActivityDetail act, BinStringTable binStringTable)
        {
            string logic = string.Empty;

            logic = binStringTable.GetStringByID(act.Logic);

            if (string.IsNullOrEmpty(logic))
            {
                CyteTia.Debug.Error("配置表沒有配邏輯模塊");
                return null;
            }
            IActivity act_logic = (IActivity)logicRoot.AddComponent(logic);

            if (act_logic != null)
            {
                act_logic.m_ActivityID = act.ActID;
                // Each activity gets its own component instance, and Initialize runs once, here.
                act_logic.Initialize();
            }

            if (act_logic == null)
            {
                Debug.Error("添加活動邏輯出錯，沒有找到:" + logic);
                return null;
            }
            return act_logic;
        }

        /// <summary>
        /// Gives each side a weight and returns left minus right, so the lower weight sorts first.
        /// The base is 0; it becomes 10000 with limit text, or else 1000 with involve text.
        /// Completion conditions then raise it to 20000. A Getting or Finish extra-reward state
        /// overrides all of these with 100. SortID from the table is added last. Example: left in
        /// Getting with SortID 5 weighs 105; right with limit text and SortID 3 weighs 10003; the
        /// result is negative, so left comes first.
        /// </summary>
        protected int SortByDataCmp(ActivityItemData l, ActivityItemData r)
        {
            ActivityDetail aDetailL = l.m_Cfg;
            IActivity aLogic = l.Logic;
            int effectiveIndexL = 0;
            int effectiveIndexR = 0;
            ActivityDetail aDetailR = r.m_Cfg;
            IActivity rLogic = r.Logic;
            string strLimitL = l.GetLimitText();
            string strLimitR = r.GetLimitText();
            if (!string.IsNullOrEmpty(strLimitL))
            {
                effectiveIndexL = 10000;
            }
            else if (!string.IsNullOrEmpty(l.GetInvoleText()))
            {
                effectiveIndexL = 1000;
            }
            if (!string.IsNullOrEmpty(strLimitR))
            {
                effectiveIndexR = 10000;
            }
            else if (!string.IsNullOrEmpty(r.GetInvoleText()))
            {
                effectiveIndexR = 1000;
            }

            // Left side: the weight is 20000 when its positive limit count is used up. It is also
            // 20000 when the logic reports the completed text and the extra reward is Received or
            // negative, or when the linked daily task is Completed.
            if (aLogic.GetLimitTimes() >= aDetailL.LimitTimes && aDetailL.LimitTimes > 0)
            {
                effectiveIndexL = 20000;
            }
            else if ((l.m_ExtraReward.iExtraRewardState == (int)eActivityExtraRewardState.Received
                || l.m_ExtraReward.iExtraRewardState < 0)
                && (aLogic.GetInvoleText() == "已完成" || aLogic.GetCondition() == "已完成"))
            {
                effectiveIndexL = 20000;
            }
            else if (aDetailL.TaskID != 0)
            {
                eTaskAction eLState = DailyTask.GetTaskState((int)aDetailL.TaskID);

                if (eLState == eTaskAction.Completed)
                {
                    effectiveIndexL = 20000;
                }
            }

            // Right side: the weight is 20000 when its positive limit count is used up, when the
            // logic reports the completed text, or when the linked daily task is Completed.
            if (rLogic.GetLimitTimes() >= aDetailR.LimitTimes && aDetailR.LimitTimes > 0)
            {
                effectiveIndexR = 20000;
            }
            else if (rLogic.GetInvoleText() == "已完成" || rLogic.GetCondition() == "已完成")
            {
                effectiveIndexR = 20000;
            }
            else if (aDetailR.TaskID != 0)
            {
                eTaskAction eRState = DailyTask.GetTaskState((int)aDetailR.TaskID);

                if (eRState == eTaskAction.Completed)
                {
                    effectiveIndexR = 20000;
                }
            }

            // A Getting or Finish state replaces the weight with 100, so these items sort ahead of
            // all others no matter what was computed above.
            if (l.m_ExtraReward.iExtraRewardState == (int)eActivityExtraRewardState.Getting
                || l.m_ExtraReward.iExtraRewardState == (int)eActivityExtraRewardState.Finish)//状态为0，1，前置到最前面
            {
                effectiveIndexL = 100;
            }

            if (r.m_ExtraReward.iExtraRewardState == (int)eActivityExtraRewardState.Getting
                || r.m_ExtraReward.iExtraRewardState == (int)eActivityExtraRewardState.Finish)//状态为0，1，前置到最前面
            {
                effectiveIndexR = 100;
            }

            // Loads the table here if InitList could not, so sorting can still add SortID.
            if (m_tableData == null)
            {
                IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);

                if (dataCenter != null)
                {
                    TableDataManager tabManager = dataCenter.GetTableManager();

                    BinStringTable binStringTable = dataCenter.GetBinStringTable<ActivityDetail>();

                    if (tabManager != null && binStringTable != null)
                    {
                        m_tableData = tabManager.GetTable<ActivityDetail>();
                    }
                }
            }

            if (m_tableData != null)
            {
                // Looks up the row through the logic's m_ActivityID, which CreateLogic set from
                // the row's ActID; if no row is found, no SortID is added.
                ActivityDetail dAct = (ActivityDetail)m_tableData.GetData((uint)r.Logic.m_ActivityID);
                if (dAct != null)
                {
                    effectiveIndexR += (int)dAct.SortID;
                }

                dAct = (ActivityDetail)m_tableData.GetData((uint)aLogic.m_ActivityID);
                if (dAct != null)
                {
                    effectiveIndexL += (int)dAct.SortID;
                }
            }
            //ASC排序
            return effectiveIndexL - effectiveIndexR;
        }

        /// <summary>
        /// Creates the static logic root once and keeps it across scene loads, loads the
        /// ActivityDetail table if needed, and then fills m_ItemData. The root has to exist before
        /// FillList, because every logic component is added to it.
        /// </summary>
        private void InitList()
        {
            if (m_LogicRoot == null)
            {
                m_LogicRoot = new GameObject("Activity_LogicRoot");
                // Keeps the root and every activity logic component on it alive across scene
                // changes, until UnInitialize destroys it.
                UnityEngine.Object.DontDestroyOnLoad(m_LogicRoot);
            }

            if (m_tableData == null)
            {
                IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
                if (dataCenter != null)
                {
                    TableDataManager tabManager = dataCenter.GetTableManager();

                    BinStringTable binStringTable = dataCenter.GetBinStringTable<ActivityDetail>();

                    if (tabManager != null && binStringTable != null)
                    {
                        m_tableData = tabManager.GetTable<ActivityDetail>();
                    }
                }
            }

            FillList();
        }

        #endregion
    }
}
