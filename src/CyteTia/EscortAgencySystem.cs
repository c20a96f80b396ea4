/*
 * Client-side service for escort-agency features: public request methods build and send
 * game-server packets, and handlers registered in Initialize store the replies into cached
 * open-time, detail and escort-flag state that the getters expose. Initialize must run before
 * replies can be handled, since it registers the seven handlers and fills the
 * quality-to-effect-path tables; UnInitialize marks the service Shutdown and removes the same
 * seven handlers. Every handler drops a reply whose transport result is not NoError, leaving
 * cached state as it was. The family-open flag links two replies: a successful open reply sets it,
 * and the next detail reply hands it to eventOnResponseGetEscortAgencyDetail subscribers and then
 * clears it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using CyteTia.Framework;
using CyteTia;

using net;

namespace CyteTia
{
    class EscortAgencySystem : IInitializeable, IEscortAgencySystem
    {
        // 护送标识资源路径
        private const string m_cstrArmedEscortWhiteEffectResourcePath = "Resources/Effect/Common/H_biao_white.prefab";

        // 跳马车资源路径
        private const string m_cstrInsureWhiteEffectResourcePath = ("Resources/Effect/Common/H_bao_white.prefab");
        private const string m_cstrInsureBlueEffectResourcePath = ("Resources/Effect/Common/H_bao_blue.prefab");
        private const string m_cstrInsureYellowEffectResourcePath = ("Resources/Effect/Common/H_bao_yellow.prefab");
        private const string m_cstrInsureGreenEffectResourcePath = ("Resources/Effect/Common/H_bao_green.prefab");
        private const string m_cstrInsurePurpleEffectResourcePath = ("Resources/Effect/Common/H_bao_purple.prefab");

        /// <summary>
        /// Cached copy of the last king open-time reply; the handler gives it new arrays on each
        /// reply rather than resizing the old ones.
        /// </summary>
        private KingEscortAgencyOpenTime m_KingEscortAgencyOpenTime = new KingEscortAgencyOpenTime();
        /// <summary>
        /// Cached copy of the last detail reply; each reply replaces its list array with one sized
        /// to the new count.
        /// </summary>
        private EscortAgencyDetail m_EscortAgencyDetail = new EscortAgencyDetail();
        /// <summary>
        /// Set by a successful family-open reply and cleared by the next detail reply, which passes
        /// its value to subscribers first.
        /// </summary>
        private bool m_bFamilyOpenEscortAgency = false;
        private bool m_bKingEscortAgencyInputFunds = false;
        /// <summary>
        /// Read by IsFamilyEscortAgencyFundsDistributive; the handler in this class only ever
        /// writes false to it.
        /// </summary>
        private bool m_bFamilyEscortAgencyFundsDistributive = false;
        /// <summary>
        /// Both escort fields are overwritten by each escort-flag notify and zeroed by
        /// ResetArmedEscortInfo.
        /// </summary>
        private bool m_bArmedEscort = false;
        private int m_nArmedEscortSkillCD = 0;

        /// <summary>
        /// Only white is mapped here, so CreateArmedEscortEffect returns null for every other
        /// quality.
        /// </summary>
        private Dictionary<EnmColorQuality, string> m_dicArmedEscortEffectResourcePath = new Dictionary<EnmColorQuality, string>();
        /// <summary>
        /// Five qualities are mapped: white, blue, yellow, green and purple.
        /// </summary>
        private Dictionary<EnmColorQuality, string> m_dicInsureEffectResourcePath = new Dictionary<EnmColorQuality, string>();

        /// <summary>
        /// Raised after each successful detail reply with the family-open flag value; true only for
        /// the first detail reply after a successful family open.
        /// </summary>
        public event Action<bool> eventOnResponseGetEscortAgencyDetail;

        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Moves from None to Initialized in Initialize, and to Shutdown in UnInitialize.
        /// </summary>
        protected eServiceState m_eServiceState = eServiceState.None;

        /// <summary>
        /// Compared with the family-open reply's result code; on a match the same value is cast to
        /// a game text id and shown in a message box.
        /// </summary>
        private int strMoneyLack = 270075;
        /// <summary>
        /// Meant to be called once: Dictionary.Add throws on a duplicate key, so a second call
        /// would fail while filling the tables.
        /// </summary>
        public void Initialize()
        {
            _RegisterMsgHandlers();

            m_dicArmedEscortEffectResourcePath.Add(EnmColorQuality.ENM_COLOR_QUALITY_WHITE, m_cstrArmedEscortWhiteEffectResourcePath);

            m_dicInsureEffectResourcePath.Add(EnmColorQuality.ENM_COLOR_QUALITY_WHITE, m_cstrInsureWhiteEffectResourcePath);
            m_dicInsureEffectResourcePath.Add(EnmColorQuality.ENM_COLOR_QUALITY_BLUE, m_cstrInsureBlueEffectResourcePath);
            m_dicInsureEffectResourcePath.Add(EnmColorQuality.ENM_COLOR_QUALITY_YELLOW, m_cstrInsureYellowEffectResourcePath);
            m_dicInsureEffectResourcePath.Add(EnmColorQuality.ENM_COLOR_QUALITY_GREEN, m_cstrInsureGreenEffectResourcePath);
            m_dicInsureEffectResourcePath.Add(EnmColorQuality.ENM_COLOR_QUALITY_PURPLE, m_cstrInsurePurpleEffectResourcePath);

            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Only the handlers are removed; the effect-path tables and cached reply data are left in
        /// place.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            _UnRegisterMsgHandlers();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// No cached state is reset on disconnect or reconnect; stored data stays until the next
        /// reply replaces it.
        /// </summary>
        public void OnSrvDisConnected()
        {

        }

        public void OnSrvReConnected()
        {

        }

        /// <summary>
        /// 请求护送
        /// </summary>
        public void OnRequestInsure()
        {
            // The request carries no body fields; its reply goes to _OnResponseInsure, which
            // refreshes the convey UI on success.
            CSPKG msg = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_CARRY_REQ_INSURE_SILVERCAR);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求获取王家镖局护送开启时间
        /// </summary>
        public void OnRequestGetKingEscortAgencyTime()
        {
            // The reply fills m_KingEscortAgencyOpenTime and then asks the UI system to load the
            // king manager UI.
            CSPKG msg = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_BIAOJU_REQ_GET_KING_BIAOJU_TIME);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// 请求设置王家镖局护送开启时间
        /// </summary>
        public void OnRequestSetKingEscortAgencyTime(int nSetOpenTimeCount, int[] arrOpenTime)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_BIAOJU_REQ_SET_KING_BIAOJU_TIME);
            // The count is truncated to a byte, and arrOpenTime must hold at least
            // nSetOpenTimeCount entries; with a count of 3, indices 0 to 2 are copied into the
            // packet.
            msg.stBody.stCSReqSetKingBiaoJuTime.bKingBiaoJuTimeNum = (Byte)nSetOpenTimeCount;
            for (int i = 0; i < nSetOpenTimeCount; i++)
            {
                msg.stBody.stCSReqSetKingBiaoJuTime.astKingBiaoJuCarryTime[i] = (Int32)arrOpenTime[i];
            }
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// 请求获取护送详细信息
        /// </summary>
        public void OnRequestGetEscortAgencyDetail()
        {
            // The reply rebuilds m_EscortAgencyDetail and raises
            // eventOnResponseGetEscortAgencyDetail.
            CSPKG msg = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_BIAOJU_REQ_GET_BIAOJU_INFO);
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// 请求开启家族护送
        /// </summary>
        public void OnRequestFamilyOpenEscortAgency(int nCountryConveyOpenTime)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_BIAOJU_REQ_OPEN_FAMILY_BIAOJU);
            // Only one open time is sent per request.
            msg.stBody.stCSReqOpenFamilyBiaoJu.iBiaoJuCarryTime = nCountryConveyOpenTime;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求使用镖局标识技能
        /// </summary>
        public void OnRequestUseArmedEscortSkill()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_BIAOJU_REQ_USE_BIAOSHI_SKILL);

            // Starts empty so that when no actor manager is available the packet goes out with
            // zero car IDs.
            List<SceneActor> lstModel = new List<SceneActor>();
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                SceneActor hero = actorMgr.GetHero();
                // The cars around the hero are those within the NPCs' sight radius.
                float fPrepareRadius, fInstantiateRadius, fSightRadius;
                actorMgr.GetPolicy(eActorType.eNPC, out fPrepareRadius, out fInstantiateRadius, out fSightRadius);
                lstModel = actorMgr.GetAroundSilverCar(hero, hero.position, fSightRadius);
            }

            // At most four car IDs are sent, taken in the order the actor manager returns them:
            // six cars nearby send the first four, two cars send two.
            int npcCount = 4;
            npcCount = Mathf.Min(npcCount, lstModel.Count);

            for (int i = 0; i < npcCount; i++)
            {
                msg.stBody.stCSReqUseBiaoshiSkill.aiNpcID[i] = lstModel[i].serialID;
            }

            // The count matches the number of IDs written above, so the server reads only filled
            // slots.
            msg.stBody.stCSReqUseBiaoshiSkill.bNpcNum = (sbyte)npcCount;

            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 打开UI
        /// </summary>
        public void OpenEscortUI()
        {
            SocietyMainUI societyMainUI = SocietyMainUI.GetSocietyMainUI();
            if (societyMainUI != null)
            {
            }
        }
        /// <summary>
        /// Returns the live cached instance, whose arrays are replaced on each later king open-time
        /// reply.
        /// </summary>
        public KingEscortAgencyOpenTime GetKingEscortAgencyOpenTime()
        {
            return m_KingEscortAgencyOpenTime;
        }
        /// <summary>
        /// Returns the live cached instance, which each later detail reply rewrites.
        /// </summary>
        public EscortAgencyDetail GetEscortAgencyDetail()
        {
            return m_EscortAgencyDetail;
        }
        /// <summary>
        /// Formatting is delegated entirely to TextUtility.GetSilverStr.
        /// </summary>
        public string GetFundsString(int nFunds)
        {
            return TextUtility.GetSilverStr(nFunds);
        }
        public bool IsFamilyEscortAgencyFundsDistributive()
        {
            return m_bFamilyEscortAgencyFundsDistributive;
        }
        public bool IsArmedEscort()
        {
            return m_bArmedEscort;
        }
        public int GetArmedEscortSkillCD()
        {
            return m_nArmedEscortSkillCD;
        }
        /// <summary>
        /// Clears the escort flag and cooldown until the next escort-flag notify sets them again.
        /// </summary>
        public void ResetArmedEscortInfo()
        {
            m_bArmedEscort = false;
            m_nArmedEscortSkillCD = 0;
        }
        /// <summary>
        /// 创建护送标识资源
        /// </summary>
        public EffectObject CreateArmedEscortEffect(SceneActor actor, EnmColorQuality colorQuality)
        {
            EffectObject effectObj = null;
            string strEffectPath = "";
            // An unmapped quality leaves effectObj null, so callers must handle a null return.
            if (m_dicArmedEscortEffectResourcePath.TryGetValue(colorQuality, out strEffectPath))
            {
                EffectDesc desc = new EffectDesc();
                desc.m_EffectPrefabPath = strEffectPath;
                // The effect binds to the root dummy point, lives in world space, plays at once
                // and has manual destroy turned off.
                desc.m_eBindPos = eDummyPoint.DM_ROOT;
                desc.m_bInWorldSpace = true;
                desc.m_bManuallyDestroy = false;
                desc.m_bAutoPlay = true;
                effectObj = ((IEffectManager)GameKernel.Get(EServiceType.EffectManager)).CreateEffect(desc);
            }
            return effectObj;
        }

        /// <summary>
        /// 创建跳马车资源
        /// </summary>
        public EffectObject CreateInsureEffect(SceneActor actor, EnmColorQuality colorQuality)
        {
            EffectObject effectObj = null;
            string strEffectPath = "";
            // Same effect settings as the escort effect, but the lookup covers five qualities, so
            // only unmapped values return null.
            if (m_dicInsureEffectResourcePath.TryGetValue(colorQuality, out strEffectPath))
            {
                EffectDesc desc = new EffectDesc();
                desc.m_EffectPrefabPath = strEffectPath;
                desc.m_eBindPos = eDummyPoint.DM_ROOT;
                desc.m_bInWorldSpace = true;
                desc.m_bManuallyDestroy = false;
                desc.m_bAutoPlay = true;
                effectObj = ((IEffectManager)GameKernel.Get(EServiceType.EffectManager)).CreateEffect(desc);
            }
            return effectObj;
        }

        /// <summary>
        /// Each registration here is paired with an unregistration in _UnRegisterMsgHandlers; the
        /// command IDs and handlers in both lists must stay matched, or a handler stays registered
        /// after shutdown.
        /// </summary>
        private void _RegisterMsgHandlers()
        {
            NetworkSys.Instance.RegisterMsgHandler((int)net.EnmCmdID.CS_CARRY_RES_INSURE_SILVERCAR,this._OnResponseInsure, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_RES_GET_KING_BIAOJU_TIME,this._OnResponseGetKingEscortAgencyTime, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_RES_SET_KING_BIAOJU_TIME,this._OnResponseSetKingEscortAgencyTime, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_RES_GET_BIAOJU_INFO,this._OnResponseGetEscortAgencyDetail, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_RES_OPEN_FAMILY_BIAOJU,this._OnResponseFamilyOpenEscortAgency, eYlmConnectorType.GameSvr);
            // 镖局标识
            NetworkSys.Instance.RegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_REQ_NOTIFY_BIAOSHI_INFO, this._OnNotifyArmedEscortInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_RES_USE_BIAOSHI_SKILL, this._OnResponseUseArmedEscortSkill, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Mirrors _RegisterMsgHandlers entry for entry.
        /// </summary>
        private void _UnRegisterMsgHandlers()
        {
            NetworkSys.Instance.UnRegisterMsgHandler((int)net.EnmCmdID.CS_CARRY_RES_INSURE_SILVERCAR, this._OnResponseInsure, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_RES_GET_KING_BIAOJU_TIME, this._OnResponseGetKingEscortAgencyTime, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_RES_SET_KING_BIAOJU_TIME, this._OnResponseSetKingEscortAgencyTime, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_RES_GET_BIAOJU_INFO, this._OnResponseGetEscortAgencyDetail, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_RES_OPEN_FAMILY_BIAOJU, this._OnResponseFamilyOpenEscortAgency, eYlmConnectorType.GameSvr);
            // 镖局标识
            NetworkSys.Instance.UnRegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_REQ_NOTIFY_BIAOSHI_INFO, this._OnNotifyArmedEscortInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((int)net.EnmCmdID.CS_BIAOJU_RES_USE_BIAOSHI_SKILL, this._OnResponseUseArmedEscortSkill, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求护送回调
        /// </summary>
        private void _OnResponseInsure(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // Only result 0 refreshes the display; any other result code is ignored without a
            // message, and nothing is refreshed if the convey UI is not loaded.
            if (msg.stBody.stCSResInsureSilverCar.iResult == 0)
            {
                CountryConveyUI countryConveyUI = _GetCountryConveyUI();
                if (countryConveyUI != null)
                {
                    countryConveyUI.RefreshDisplay();
                }
            }
        }

        /// <summary>
        /// 请求获取王家镖局护送开启时间回调
        /// </summary>
        private void _OnResponseGetKingEscortAgencyTime(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // Both count fields set the array sizes, so a count of 0 yields an empty array rather
            // than null.
            CSResGetKingBiaoJuTime rsp = msg.stBody.stCSResGetKingBiaoJuTime;
            // 搬镖开启时间
            m_KingEscortAgencyOpenTime.m_nCountryConveyOpenTimeNumber = rsp.bCarryTimeNum;
            m_KingEscortAgencyOpenTime.m_arrCountryConveyOpenTime = new int[m_KingEscortAgencyOpenTime.m_nCountryConveyOpenTimeNumber];
            for (int i = 0; i < m_KingEscortAgencyOpenTime.m_nCountryConveyOpenTimeNumber; i++)
            {
                m_KingEscortAgencyOpenTime.m_arrCountryConveyOpenTime[i] = rsp.astCarryTime[i];
            }

            // 王家镖局开启时间
            m_KingEscortAgencyOpenTime.m_nKingEscortAgencyOpenTimeCount = rsp.bKingBiaoJuTimeNum;
            m_KingEscortAgencyOpenTime.m_arrKingEscortAgencyOpenTime = new int[m_KingEscortAgencyOpenTime.m_nKingEscortAgencyOpenTimeCount];
            for (int i = 0; i < m_KingEscortAgencyOpenTime.m_nKingEscortAgencyOpenTimeCount; i++)
            {
                m_KingEscortAgencyOpenTime.m_arrKingEscortAgencyOpenTime[i] = rsp.astKingBiaoJuCarryTime[i];
            }

            // 打开王家镖局管理界面
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            // The manager UI is requested only after both arrays are filled, so it reads the data
            // from this reply.
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_KingEscortAgencyManagerUI);
            }

        }
        /// <summary>
        /// 请求设置王家镖局护送开启时间回调
        /// </summary>
        private void _OnResponseSetKingEscortAgencyTime(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // Only result 0 shows the tip; every other result code is ignored silently.
            Int32 nRet = msg.stBody.stCSResSetKingBiaoJuTime.iResult;
            switch (nRet)
            {
                case 0:
                    {
                        IGameTextManager gameTextManger = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                        if(gameTextManger != null)
                        {
                            gameTextManger.ShowGameText(ENMGameTextID.TEXID_ESCORT_AGENCY_FUNDS_DISTRIBUTIVE_TIPS);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 请求获取护送详细信息回调
        /// </summary>
        private void _OnResponseGetEscortAgencyDetail(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            CSResGetBiaoJuInfo rsp = msg.stBody.stCSResGetBiaoJuInfo;
            m_EscortAgencyDetail.m_nDetailInfoNumber = rsp.bListCnt;
            m_EscortAgencyDetail.m_nCurrentTime = rsp.iNowCarryTime;
            // The stored count comes from bListCnt, and the loop copies exactly that many server
            // entries.
            m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo = new EscortAgencyDetailInfo[m_EscortAgencyDetail.m_nDetailInfoNumber];
            for (int i = 0; i < m_EscortAgencyDetail.m_nDetailInfoNumber; i++)
            {
                m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[i].m_nCountryConveyOpenTime = rsp.astCarryBiaoJuList[i].iCarryTime;
                m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[i].m_ullEscortAgencyFamilyGID = rsp.astCarryBiaoJuList[i].ullFamilyGID;
                // The family name arrives as UTF-8 bytes and is decoded into a string.
                m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[i].m_strEscortAgencyFamilyName = StringUtility.UTF8BytesToString(ref rsp.astCarryBiaoJuList[i].szBiaoJuFamilyName);
                // Any nonzero byte counts as a king agency.
                m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[i].m_bKingEscortAgency = rsp.astCarryBiaoJuList[i].bIsKingBiaoJu > 0 ? true : false;
                m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[i].m_nStartupFunds = rsp.astCarryBiaoJuList[i].iOpenMoney;
                m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[i].m_nDiscount = rsp.astCarryBiaoJuList[i].iOpenDiscount;
                m_EscortAgencyDetail.m_arrEscortAgencyDetailInfo[i].m_nSurplusFunds = rsp.astCarryBiaoJuList[i].iLeftMoney;
            }

            // The flag's value is kept for subscribers, then cleared for later replies.
            bool bFamilyOpenEscortAgency = m_bFamilyOpenEscortAgency;
            if (m_bFamilyOpenEscortAgency)
            {
                m_bFamilyOpenEscortAgency = false;
            }

            // With no subscribers the event is null, so this check prevents a
            // NullReferenceException.
            if (eventOnResponseGetEscortAgencyDetail != null)
            {
                eventOnResponseGetEscortAgencyDetail(bFamilyOpenEscortAgency);
            }

            return;
        }

        /// <summary>
        /// 请求开启家族国运护送回调
        /// </summary>
        private void _OnResponseFamilyOpenEscortAgency(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            // On success the flag is set before the follow-up requests, so the detail reply that
            // follows can report that the open came from this client.
            if (msg.stBody.stCSResOpenFamilyBiaoJu.iResult == 0)
            {
                // Set on success; the next detail reply passes it to listeners and then clears
                // it.
                m_bFamilyOpenEscortAgency = true;

                // 发出开启国运护送成功提示
                IGameTextManager gameTextManger = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if (gameTextManger != null)
                {
                    gameTextManger.ShowGameText(ENMGameTextID.TEXID_ESCORT_AGENCY_OPEN_TIPS);
                }

                // The activity's convey object is marked for automatic escort-info requests before
                // its info is requested.
                IActivitySystem activitySystem = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
                if (activitySystem != null)
                {
                    CountryConvey countryConvey = activitySystem.GetCountryConvey();
                    if (countryConvey != null)
                    {
                        countryConvey.SetAutoRequestEscortInfo();
                        countryConvey.RequestGetCountryConveyInfo();
                    }
                }

                // Refreshes the family fund display only if the society main UI exists.
                SocietyMainUI societyMainUI = SocietyMainUI.GetSocietyMainUI();
                if (societyMainUI != null)
                {
                    societyMainUI.RefreshFamilyFundDisplay();
                }
            }
            else
            {
                //检查额度是否充足，否则拉取消息匡
                if (msg.stBody.stCSResOpenFamilyBiaoJu.iResult == strMoneyLack)
                {
                    // The message box has an OK button; its callback opens the buy-fund tab so the
                    // player can add family funds.
                    if (Singleton<UISys>.Instance != null)
                        Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strMoneyLack, true, _TryOpenAddFamilyFundUI);
                }
                
            }
        }

        /// <summary>
        /// 尝试打开购买家族资金的UI界面
        /// </summary>
        private void _TryOpenAddFamilyFundUI(System.Object para)
        {
            // The callback argument is not used; the UI always opens on the buy-fund tab.
            FamilyManageFundUI.OpenUI(EnumFamilyManageFundUITab.eBuyFund);
        }

        /// <summary>
        /// 请求家族护送界面按钮回调(！废除)
        /// </summary>
        private void _OnResponseFamilyEscortAgencyFundsDistributive(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // Success in this handler only ever clears the distributive flag.
            m_bFamilyEscortAgencyFundsDistributive = false;
        }

        /// <summary>
        /// 接收护送标识信息
        /// </summary>
        private void _OnNotifyArmedEscortInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // Any nonzero byte marks the player as escorting, and the cooldown is replaced with
            // each notify.
            m_bArmedEscort = msg.stBody.stCSNotifyBiaoshiInfo.bIsBiaoshi > 0 ? true : false;
            m_nArmedEscortSkillCD = msg.stBody.stCSNotifyBiaoshiInfo.iBiaoshiSkillCDTime;
        }

        /// <summary>
        /// 使用护送标识技能回调
        /// </summary>
        private void _OnResponseUseArmedEscortSkill(CSMsgResult result, CSPKG msg)
        {
            // Transport errors return early, and a successful reply changes no state either.
            if (result != CSMsgResult.NoError)
            {
                return;
            }
        }

        /// <summary>
        /// 获取镖局详细信息界面
        /// </summary>
        private EscortAgencyDetailUI _GetEscortAgencyDetailUI()
        {
            EscortAgencyDetailUI escortAgencyDetailUI = null;
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                // Looks for Frame, then EscortAgencyDetailPanel, under the society main UI; null
                // is returned if the UI system or that UI is not loaded.
                GameObject goUI = uiSys.GetUI(UIID.UIID_SocietyMainUI);
                if (goUI != null)
                {

                    GameObject goFrame = goUI.transform.Find("Frame").gameObject;
                    if (goFrame != null)
                    {
                        GameObject goObject = goFrame.transform.Find("EscortAgencyDetailPanel").gameObject;
                        if (goObject != null)
                        {
                            escortAgencyDetailUI = goObject.GetComponent<EscortAgencyDetailUI>();
                        }
                    }
                }
            }
            return escortAgencyDetailUI;
        }
        /// <summary>
        /// 获取跳马车按钮
        /// </summary>
        private CountryConveyButton _GetCountryConveyButton()
        {
            CountryConveyButton countryConveyButton = null;
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                // Null is returned unless the UI system exists and the button UI is loaded.
                GameObject goUI = uiSys.GetUI(UIID.UIID_CountryConveyButton);
                if (goUI != null)
                {
                    countryConveyButton = goUI.GetComponent<CountryConveyButton>();
                }
            }
            return countryConveyButton;
        }
        /// <summary>
        /// 获取护送界面
        /// </summary>
        private CountryConveyUI _GetCountryConveyUI()
        {
            CountryConveyUI countryConveyUI = null;
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                // Null is returned unless the UI system exists and the convey UI is loaded.
                GameObject goUI = uiSys.GetUI(UIID.UIID_CountryConveyUI);
                if (goUI != null)
                {
                    countryConveyUI = goUI.GetComponent<CountryConveyUI>();
                }
            }
            return countryConveyUI;
        }
    }
}
