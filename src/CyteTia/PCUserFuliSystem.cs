/*
 * Client side of the benefits tied to a bound desktop-game account. Initialize loads the
 * PCUserBene table asynchronously into m_DicDatas, keyed by OrderID, and registers the server
 * message handlers. Three things lead to ReqGetAllAwardStat: the reply to ReqGetBindState, a
 * server notification with a positive act number, and an ingot or total-charge change on the hero
 * while the account is bound. The full-state reply is stored in m_AllStateInfo, after which
 * m_evtUpdateFuliInfo subscribers and the FuliSys red button are refreshed. UnInitialize reverses
 * the registrations and drops the stored state.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using CyteTia.Framework;
using net;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    public class PCUserFuliSystem : Singleton<PCUserFuliSystem>, IInitializeable
    {
        /// <summary>
        /// Message IDs used both for handler registration and for BuildCSMsg. UnInitialize must
        /// pass the same ID and handler pairs that Initialize registered.
        /// </summary>
        private const uint MSGID_NOTIFY_BENEFIT_STAT = 9321;
        private const uint MSGID_REQ_BENEFIT_STAT = 9322;
        private const uint MSGID_RES_BENEFIT_STAT = 9323;
        private const uint MSGID_REQ_GET_BENEFIT = 9324;
        private const uint MSGID_RES_GET_BENEFIT = 9325;
        private const uint MSGID_REQ_BIND_STAT = 9326;
        private const uint MSGID_RES_BIND_STAT = 9327;

        protected eServiceState m_eServiceState;

        public uint uiServiceLevel
        {
            get;
            set;
        }

        public BinStringTable m_binStringTable;
        private Dictionary<int, pelnelix.PCUserBene> m_DicDatas = new Dictionary<int, pelnelix.PCUserBene>();
        /// <summary>
        /// Stays null until the first successful full-state reply, and UnInitialize sets it back to
        /// null, so readers check it first.
        /// </summary>
        public CSResGetXGameBenefitStat m_AllStateInfo;

        /// <summary>
        /// False until a bind-state reply reports 1. It gates OnMoneyValueChange and the bound or
        /// unbound layout of the UI.
        /// </summary>
        private bool m_BindState = false;

        /// <summary>
        /// Raised after each successful full-state reply; PCUserFuliUI subscribes to it to redraw.
        /// </summary>
        public event Action m_evtUpdateFuliInfo;

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void Initialize()
        {
            m_eServiceState = eServiceState.Initialized;

            //加载绑定端游可领取的奖励配置表
            BinFileLoader.LoadBinFileData<pelnelix.PCUserBene>("BinFile/benefit/c_PCUserBene.bin", LoadedTableDataFinished);

            // 注册一些网络消息处理回调
            NetworkSys net = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (net != null)
            {
                net.RegisterMsgHandler(MSGID_NOTIFY_BENEFIT_STAT, OnNotifyStat, eYlmConnectorType.GameSvr);
                net.RegisterMsgHandler(MSGID_RES_BENEFIT_STAT, OnGetAllState, eYlmConnectorType.GameSvr);
                net.RegisterMsgHandler(MSGID_RES_GET_BENEFIT, OnGetFuliStateResponse, eYlmConnectorType.GameSvr);
                net.RegisterMsgHandler(MSGID_RES_BIND_STAT, OnGetBindState, eYlmConnectorType.GameSvr);
            }

            // 添加充值事件的处理
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr != null && actorMgr.GetHero() != null)
            {
                // The hero handler is attached only if a hero exists when Initialize runs;
                // otherwise money changes never trigger a refresh.
                actorMgr.GetHero().Attribute.OnModifyLongAttributeEvent.RegisterHandler(OnMoneyValueChange);
            }
        }

        public void UnInitialize()
        {
            m_AllStateInfo = null;
            m_DicDatas.Clear();


            // 注销一些网络消息处理回调
            NetworkSys net = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (net != null)
            {
                net.UnRegisterMsgHandler(MSGID_NOTIFY_BENEFIT_STAT, OnNotifyStat, eYlmConnectorType.GameSvr);
                net.UnRegisterMsgHandler(MSGID_RES_BENEFIT_STAT, OnGetAllState, eYlmConnectorType.GameSvr);
                net.UnRegisterMsgHandler(MSGID_RES_GET_BENEFIT, OnGetFuliStateResponse, eYlmConnectorType.GameSvr);
                net.UnRegisterMsgHandler(MSGID_RES_BIND_STAT, OnGetBindState, eYlmConnectorType.GameSvr);
            }

            // 注销充值事件的处理
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr != null && actorMgr.GetHero() != null)
            {
                actorMgr.GetHero().Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnMoneyValueChange);
            }
        }

        private void OnMoneyValueChange(int iAttrType, long iOldValue, long iNewValue)
        {
            // Ignored while unbound, so money changes cause no requests until a bind reply has
            // arrived.
            if (!PcUserIsBind())
                return;
            if (iAttrType == (int)ActorAttribute.ENUM_LONG_ATTR.ENM_UATTR_YUANBAO_INGOT ||
               iAttrType == (int)ActorAttribute.ENUM_LONG_ATTR.ENM_UATTR_TOTAL_CHARGE)
            {
                ReqGetAllAwardStat();
            }
        }

        private void LoadedTableDataFinished(List<tsf4g_csharp_interface> listLoadedBinData,BinStringTable binStringTable,string error)
        {
            // On a load error the previous m_DicDatas and string table are kept unchanged.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            int itemCount = listLoadedBinData.Count;

            m_binStringTable = binStringTable;

            m_DicDatas.Clear();
            for (int i = 0; i < itemCount; i++)
            {
                var item = listLoadedBinData[i] as pelnelix.PCUserBene;
                if (item != null)
                {
                    // Add throws if two rows share an OrderID, which leaves the later rows
                    // unloaded.
                    m_DicDatas.Add(item.OrderID, item);
                }
            }
        }

        /// <summary>
        /// Returns null both when no table is loaded and when nID is not a known OrderID.
        /// </summary>
        public pelnelix.PCUserBene GetPcUserBene(int nID)
        {
            if (m_DicDatas == null)
            {
                return null;
            }
            pelnelix.PCUserBene itemdata = null;
            if (m_DicDatas.TryGetValue(nID, out itemdata))
            {
                return itemdata;
            }
            return null;
        }

        //网络消息的处理
        #region network message process
        private void OnNotifyStat(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            CSNotifyXGameBenefitStat stat = msg.stBody.stCSNotifyXGameBenefitStat;
            // Act number 0 is ignored. A state of 1 is written into the stored state at once, so
            // readers see it before the full refresh answer arrives.
            if (stat.bActNo > 0)
            {
                if (stat.bBenefitStat == 1)
                {
                    UpdateAState(stat.bActNo, stat.bBenefitStat);
                }
                ReqGetAllAwardStat();
            }
        }

        private void OnGetFuliStateResponse(CSMsgResult result, CSPKG msg)
        {

        }

        private void OnGetAllState(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // Replaces the stored state with what SysUtl.Clone returns for the response body;
            // UpdateAState and all readers then work on m_AllStateInfo.
            m_AllStateInfo = SysUtl.Clone(ref msg.stBody.stCSResGetXGameBenefitStat, CSResGetXGameBenefitStat.CURRVERSION);
            if (m_evtUpdateFuliInfo != null)
            {
                m_evtUpdateFuliInfo();
            }
            // Runs after the event, so the red button is recomputed from the same state the UI
            // just drew.
            RefreshRedPoint();
        }

        private void RefreshRedPoint()
        {
            FuliSys sys = GameKernel.Get(EServiceType.FuliSys)  as FuliSys;
            if(sys != null)
            {
                sys.RefreshFuliRedBtn();
            }
        }

        private void OnGetBindState(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // Only a value of exactly 1 counts as bound. Every successful reply then asks for the
            // full award state.
            m_BindState = msg.stBody.stCSResGetXGameBindStat.bBindStat == 1;

            ReqGetAllAwardStat();
        }
        #endregion

        //快速更新福利的进度
        private void UpdateAState(int iNo, byte state)
        {
            if (m_AllStateInfo == null)
            {
                return;
            }
            // Only the first bActNum entries are scanned and only the first match is changed. With
            // no match, or with no stored state yet, nothing changes.
            for (int i = 0; i < m_AllStateInfo.bActNum; i++)
            {
                if (m_AllStateInfo.astBenefitStat[i].bActNo == iNo)
                {
                    m_AllStateInfo.astBenefitStat[i].bGetStat = state;
                    return;
                }
            }
        }

        #region 请求协议相关函数
        //---------------------------------------------------------
        //领取福利
        public void ReqGetFuliAward(byte nActNo)
        {
            // If the network service is missing, the request is dropped without notice.
            var net = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (net == null)
            {
                return;
            }
            CSPKG msg = ProtocolUtility.BuildCSMsg(MSGID_REQ_GET_BENEFIT);
            // The body fields are filled after BuildCSMsg has set up the package for this message
            // ID.
            var stCSReqGetXGameBenefitAward = msg.stBody.stCSReqGetXGameBenefitAward;
            stCSReqGetXGameBenefitAward.bActNo = nActNo;
            net.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }
        //---------------------------------------------------------
        //获取绑定端游状态
        public void ReqGetBindState()
        {
            var net = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (net == null)
            {
                return;
            }
            CSPKG msg = ProtocolUtility.BuildCSMsg(MSGID_REQ_BIND_STAT);
            net.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }
        //---------------------------------------------------------
        //获取所有端游状态
        private void ReqGetAllAwardStat()
        {
            var net = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;

            if (net == null)
            {
                return;
            }
            CSPKG msg = ProtocolUtility.BuildCSMsg(MSGID_REQ_BENEFIT_STAT);
            net.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }
        #endregion

        //判断平台用户是否绑定端游
        public bool PcUserIsBind()
        {
            return m_BindState;
        }

        //获取充值的小太阳数量
        public long GetRecahrdMoney()
        {
            if (m_AllStateInfo == null)
            {
                return 0;
            }
            // Returns 0 until a full-state reply has been stored.
            return m_AllStateInfo.llTotalSaveCnt;
        }

        //获取是否有可领的红点提示
        public bool IsNeedShowRedPoint()
        {
            if (m_AllStateInfo == null)
                return false;

            // Returns true as soon as any of the first bActNum entries has bGetStat 0; null
            // entries are skipped.
            for (int i = 0; i < m_AllStateInfo.bActNum; i++)
            {
                XGameBenefitStat item = PCUserFuliSystem.Instance.m_AllStateInfo.astBenefitStat[i];
                if (item == null)
                    continue;
                if (item.bGetStat == 0)
                {
                    return true;
                }
            }
            return false;
        }
    }

}
