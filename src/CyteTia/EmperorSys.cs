/*
 * Tracks client-side state for the emperor war event and turns server messages into UI, timers and
 * events. Initialize hooks five game-server message handlers, three NPC talk actions, a
 * scene-change event and a dialog-click event, and UnInitialize removes the same registrations.
 * Each status notification overwrites the cached board status, the attacking and defending
 * countries and the apply, start and end times. That state drives the countdown timer, the board
 * or betting screen, the end-of-war crowned screen and a WarBtnStatus sent to
 * m_OnWarBtnStatusChanged listeners. Battle status notifications set the stage and feed the battle
 * status UI. The Req methods send requests whose replies come back through these handlers.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    /// <summary>
    /// Holds all cached emperor war state in instance fields. Reset clears most of it, and Reset
    /// runs only after an END status has been fully handled, so values from one event stay readable
    /// until that point.
    /// </summary>
    public class EmperorSys : IInitializeable, CyteTia.IEmperorSys
    {
        /// <summary>
        /// 预测等级
        /// </summary>
		public const int FORECAST_LEVEL = 35;

        //洛阳太守NPC
        public const uint NPCNO_LUO_YANG_TAI_SHOU = 50220;

        //皇城战图ID
        public const int ZHONGLIQU_MAP_ID = 19;

        //皇城战帮助界面Id
        public const uint EMPEROR_WAR_HELP_PAGE_ID = 203;

        #region Service

        /// <summary>
        /// Starts as None, becomes Initialized at the end of Initialize and Shutdown at the end of
        /// UnInitialize. GetServiceState returns it.
        /// </summary>
        private eServiceState m_eServiceState = eServiceState.None;
        public uint uiServiceLevel { get; set; }
        /// <summary>
        /// All five message handlers use the GameSvr connector. UnInitialize must pass the same
        /// delegate and connector to unregister each one.
        /// </summary>
        public void Initialize()
        {
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            //皇城战状态
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_EMPEROR_STATUS, _OnNotifyEmperorStatus, eYlmConnectorType.GameSvr);
            //查询报名皇城战
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_CHECK_BID_EMPEROR, _OnResCheckBidEmperor, eYlmConnectorType.GameSvr);
            //通知不能报名皇城战
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_SET_YUXI, _OnNotifySetYuXi, eYlmConnectorType.GameSvr);
            //皇城战动态信息
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_EMP_BATTLE_STATUS, _OnNotifyEmpBattleStatus, eYlmConnectorType.GameSvr);
            //返回皇城战税率
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_EMPEROR_RES_TAX_RATE, _OnResEmperorTaxRate, eYlmConnectorType.GameSvr);

            // All three talk event types route to _OnTalkActionEnrollClick, which tells them apart
            // by its first event ID.
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.EmperorWarEnroll, _OnTalkActionEnrollClick);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.EmperoRule, _OnTalkActionEnrollClick);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.EmperorWarBet, _OnTalkActionEnrollClick);

            // When the GameState singleton is not yet created, the scene-change hook is skipped,
            // so _OnSceneChanged will not run for this service.
            if (Singleton<GameState>.Instance != null)
                Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(_OnSceneChanged);

            if (Singleton<GameTextManager>.Instance != null)
                Singleton<GameTextManager>.Instance.mEventNtyDlgClickClick.RegisterHandler(mNtyDlgClickHander);

            // These flags are set to true only here and at field initialization. Reset does not
            // touch them, so the dragon and carriage events fire at most once per Initialize.
            m_DragonAppearFirstTime = true;
            m_CarriageApearFirstTime = true;
            m_eServiceState = eServiceState.Initialized;
        }
        /// <summary>
        /// Removes every registration made in Initialize. The NPC callbacks are removed by event
        /// type alone. No cached war state is cleared here.
        /// </summary>
        public void UnInitialize()
        {
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_EMPEROR_STATUS, _OnNotifyEmperorStatus, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_CHECK_BID_EMPEROR, _OnResCheckBidEmperor, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_SET_YUXI, _OnNotifySetYuXi, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_EMP_BATTLE_STATUS, _OnNotifyEmpBattleStatus, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_EMPEROR_RES_TAX_RATE, _OnResEmperorTaxRate, eYlmConnectorType.GameSvr);

            if (Singleton<GameState>.Instance != null)
                Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(_OnSceneChanged);

            if (Singleton<GameTextManager>.Instance != null)
                Singleton<GameTextManager>.Instance.mEventNtyDlgClickClick.UnregisterHandler(mNtyDlgClickHander);

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.EmperorWarEnroll);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.EmperoRule);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.EmperorWarBet);

            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        #endregion

        #region Emperor Data

        /// <summary>
        /// NONE and END both mean no running event. hasBoardStatus is false for either, OpenBoardUI
        /// does nothing, and a notification with either value tears down the war UI.
        /// </summary>
        private net.EnmEmpStatus m_BoardStatus = net.EnmEmpStatus.ENM_EMP_STATUS_NONE;
        /// <summary>
        /// Set only from battle status notifications and returned to NONE when an END status
        /// arrives. OpenBattleStatusUI and CloseBattleStatusUI both do nothing while it is NONE.
        /// </summary>
        private net.EnmEmpBatStage m_BatStage = net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_NONE;
        /// <summary>
        /// INVALID means the side is not known. foreCastWarInfo needs both sides valid, and an
        /// INVALID defender at END selects the crowned-without-fight text.
        /// </summary>
        private net.ENMCountryID m_AtkCountryId = net.ENMCountryID.ENM_CID_INVALID;
        private net.ENMCountryID m_DefCountryId = net.ENMCountryID.ENM_CID_INVALID;
        /// <summary>
        /// Overwritten only when a status message carries a nonzero bet ID, so a message with 0
        /// keeps the previous ID.
        /// </summary>
        private UInt64 m_BetId = 0;

        /// <summary>
        /// Latest battle status body, replaced on each battle notification. It is passed to
        /// UIEmperorBattleStatus.SetStatus. Reset does not clear it.
        /// </summary>
        private net.CSNotifyEmpBattleStatus m_BattleStatus = null;
        /// <summary>
        /// Null until the first tax-rate reply. Each later reply replaces it, and emperorTaxRate
        /// exposes it.
        /// </summary>
        private net.CSEmperorResTaxRate m_emperorTaxRate = null;

        /// <summary>
        /// These times are in server seconds, the same scale as GetServerSecond, and
        /// TimeUtility.GetDateTime turns them into dates.
        /// </summary>
        private int m_ApplyEndTime = 0;                 //报名时间(活动结束时间),秒（通过计算可精确到日）
        private int m_BattleEndTime = 0;                //活动结束时间
        private int m_BattleStartTime = 0;              //活动开始时间
        /// <summary>
        /// Filled only by a successful check-bid reply and shown, formatted as silver, in the bid
        /// UI.
        /// </summary>
        private int m_BidMinFund = 0;                   //竞标最低资金

        /// <summary>
        /// Raised on every status notification whose status is START, not only the first, so
        /// subscribers may see it more than once.
        /// </summary>
        public event Action m_OnEmperorBattleStart = null;
        public event Action m_OnDragonAppear = null;
        public event Action m_OnCarriageAppear = null;
        public event Action m_OnEmperorBattleEnd = null;
        private bool m_DragonAppearFirstTime = true;
        private bool m_CarriageApearFirstTime = true;
        /// <summary>
        /// Receives a freshly built WarBtnStatus at the end of every accepted status notification,
        /// including NONE and END.
        /// </summary>
        public event Action<WarBtnStatus> m_OnWarBtnStatusChanged = null;

        //接口
        public bool hasBoardStatus { get { return !(m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_NONE || m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_END); } }
        /// <summary>
        /// True whenever the status is START, whatever scene the hero is in. isInEmperorWar also
        /// requires the war map.
        /// </summary>
        public bool isInEmperorWarTime { get { return (m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_START); } }
        //是否在皇城战中
        public bool isInEmperorWar
        {
            get
            {
                // Both conditions are required: status START and the current scene equal to
                // ZHONGLIQU_MAP_ID (19). A missing scene manager gives false.
                if (m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_START)
                {
                    ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                    if (sceneMgr != null && sceneMgr.GetCurrentSceneID() == ZHONGLIQU_MAP_ID)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public net.EnmEmpBatStage battleStage { get { return m_BatStage; } }
        /// <summary>
        /// Gives the instruction text for the current stage, but only while the hero is inside the
        /// war. It returns null outside the war, for any stage not listed, and when the text
        /// manager is missing.
        /// </summary>
        public string cmdHintInfo
        {
            get
            {
                if (isInEmperorWar)
                {
                    ENMGameTextID textID = ENMGameTextID.TEXTID_INVALID;
                    switch (m_BatStage)
                    {
                        case net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_DRAGON:
                            textID = ENMGameTextID.TEXTID_EMPEROR_KILL_LONGZHU;
                            break;
                        case net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_MACHE:
                            textID = ENMGameTextID.TEXTID_EMPEROR_KILL_SHENLONG;
                            break;
                        case net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_MACHE_ATK:
                            // atkOrDef is worked out again on each read. A Neutral hero in the
                            // MACHE_ATK stage leaves textID invalid, so the result is null.
                            if (atkOrDef == eEmperorAtkOrDef.Atk)
                            {
                                textID = ENMGameTextID.TEXTID_EMPEROR_KILL_MACHE_ATK;
                            }
                            else if (atkOrDef == eEmperorAtkOrDef.Def)
                            {
                                textID = ENMGameTextID.TEXTID_EMPEROR_KILL_MACHE_DEF;
                            }
                            break;
                    }

                    if (textID != ENMGameTextID.TEXTID_INVALID)
                    {
                        IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        if (gameTextManager != null)
                        {
                            return gameTextManager.GetGameText(textID);
                        }
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// The attacker is checked first. A hero whose country is allied with both the attacking
        /// and defending countries is therefore reported as Atk. With no hero or country system the
        /// result is Neutral.
        /// </summary>
        public eEmperorAtkOrDef atkOrDef
        {
            get
            {
                ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
                // The actor manager itself is used without a null check. Only the returned hero is
                // tested below.
                SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();

                if (hero != null && countrySys != null)
                {
                    CountryRelation countryRelation = countrySys.GetCountryRelation();
                    // The hero's country is stored as a byte attribute and cast to ENMCountryID
                    // for the alliance checks.
                    net.ENMCountryID heroCountryID = (net.ENMCountryID)hero.Attribute.GetByteAttribute((int)ENMActorAttribute.ACTOR_ATTRIBUTE_COUNTRYID);

                    if (countryRelation.IsAlliance(heroCountryID, m_AtkCountryId, true))
                    {
                        return eEmperorAtkOrDef.Atk;
                    }
                    else if (countryRelation.IsAlliance(heroCountryID, m_DefCountryId, true))
                    {
                        return eEmperorAtkOrDef.Def;
                    }
                    return eEmperorAtkOrDef.Neutral;
                }
                return eEmperorAtkOrDef.Neutral;
            }
        }
        public net.CSEmperorResTaxRate emperorTaxRate { get { return m_emperorTaxRate; } }
        public int applyEndTime { get { return m_ApplyEndTime; } }
        /// <summary>
        /// Reads the server clock at call time, rounds it to whole seconds and clamps at zero.
        /// Example: end 1000 and server time 940.4 give 940, so 60 is returned. Any time past 1000
        /// returns 0.
        /// </summary>
        public int remainingBattleTime
        {
            get
            {
                int nowSeconds = Mathf.RoundToInt((float)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));
                int remainingTime = m_BattleEndTime - nowSeconds;
                return remainingTime <= 0 ? 0 : remainingTime;
            }
        }
        public WarInfoData foreCastWarInfo
        {
            get
            {
                // Built only when both countries are known, and a new object is returned on each
                // read. Otherwise the result is null.
                if (m_AtkCountryId != net.ENMCountryID.ENM_CID_INVALID && m_DefCountryId != net.ENMCountryID.ENM_CID_INVALID)
                {
                    WarInfoData wi = new WarInfoData();
                    wi.m_Atker = m_AtkCountryId;
                    wi.m_Defer = m_DefCountryId;
                    // The hero here is dereferenced without a null check, unlike in atkOrDef.
                    wi.m_SelfCountryId = (net.ENMCountryID)GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute.GetByteAttribute((int)ENMActorAttribute.ACTOR_ATTRIBUTE_COUNTRYID);
                    wi.m_Type = WarInfoData.eDataType.EmperorWar;
                    wi.m_DateTime = TimeUtility.GetDateTime(m_BattleStartTime);
                    wi.m_DisplayRes = false;     //是否显示资源追加
                    return wi;
                }
                return null;
            }
        }
        public List<WarInfoData> histroyWarInfo { get { return null; } }

        /// <summary>
        /// This is also the click handler of the war button. NONE or END does nothing, and being on
        /// the war map does nothing. The forecast statuses, and START while off the map, load the
        /// board UI. BID_OVER asks WarGambleMgr for the betting info of m_BetId. Any other status
        /// does nothing.
        /// </summary>
        public void OpenBoardUI(object para = null)
        {
            if (m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_NONE || m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_END)
            {
                return;
            }
            else if (isInEmperorWar)    //皇城战中不能打开布告栏
            {
                return;
            }
            else if (m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_KING_FORCAST || m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_SEAL_FORCAST || m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_START)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    // The board component is set up in _OnBoardUILoaded from m_BoardStatus as it
                    // stands when loading finishes.
                    uiSys.ReqLoadUI(UIID.UIID_EMPEROR_BOARD, _OnBoardUILoaded);
                }
            }
            else if (m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_BID_OVER)
            {
                // If no nonzero bet ID has arrived since the last Reset, m_BetId is still 0 here.
                WarGambleMgr.Instance.RequestBettingInfo(m_BetId);
            }
        }

        /// <summary>
        /// Loads the UI only once a battle notification has supplied both a stage other than NONE
        /// and a status body.
        /// </summary>
        public void OpenBattleStatusUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null && m_BatStage != net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_NONE && m_BattleStatus != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_EMPEROR_BATTLE_STATUS, _OnBattleStatusUILoaded);
            }
        }
        /// <summary>
        /// Uses the same guard as OpenBattleStatusUI. On END it is called before m_BatStage is set
        /// to NONE, which lets it still destroy the UI.
        /// </summary>
        public void CloseBattleStatusUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null && m_BatStage != net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_NONE && m_BattleStatus != null)
            {
                uiSys.DestroyUI(UIID.UIID_EMPEROR_BATTLE_STATUS);
            }
        }

        #endregion

        /// <summary>
        /// Sends the hero's country with the check request. The hero is not null-checked. A success
        /// reply opens the bid UI through _OnResCheckBidEmperor.
        /// </summary>
        public void ReqCheckBidEmperor()
        {
            net.CSPKG sndMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_CHECK_BID_EMPEROR, 0);
            net.CSReqCheckBidEmperor retObj = sndMsg.stBody.stCSReqCheckBidEmperor;

            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            retObj.iCountryID = hero.Attribute.GetByteAttribute((int)ENMActorAttribute.ACTOR_ATTRIBUTE_COUNTRYID);

            Singleton<NetworkSys>.Instance.SendCSMsg(ref sndMsg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Sends a CS_REQ_UPGRADE_YUXI request built with ID 0, with none of its body fields set.
        /// </summary>
        public void ReqWarBet()
        {
            net.CSPKG sndMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_UPGRADE_YUXI, 0);
            net.CSReqUpgradeYuXi retObj = sndMsg.stBody.stCSReqUpgradeYuXi;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref sndMsg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Sends the bid amount in iMoney together with the hero's country. No reply handler for
        /// this request is registered in Initialize.
        /// </summary>
        public void ReqBidEmperor(int bidPrice)
        {
            net.CSPKG sndMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_BID_EMPEROR, 0);
            net.CSReqBidEmperor retObj = sndMsg.stBody.stCSReqBidEmperor;
            retObj.iMoney = bidPrice;

            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            retObj.iCountryID = hero.Attribute.GetByteAttribute((int)ENMActorAttribute.ACTOR_ATTRIBUTE_COUNTRYID);

            Singleton<NetworkSys>.Instance.SendCSMsg(ref sndMsg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Sends an enter-battle request with an empty body.
        /// </summary>
        public void ReqEnterBattle()
        {
            net.CSPKG sndMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_EMP_ENTER_BATTLE, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref sndMsg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Puts carNO into iCarNO. No reply handler for this request is registered here.
        /// </summary>
        public void ReqSetYuXi(int carNO)
        {
            net.CSPKG sndMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_SET_YUXI, 0);
            net.CSReqSetYuXi retObj = sndMsg.stBody.stCSReqSetYuXi;
            retObj.iCarNO = carNO;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref sndMsg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// The reply goes to _OnResEmperorTaxRate, which caches it and opens the tax UI.
        /// </summary>
        public void ReqEmperorTaxRate()
        {
            net.CSPKG sndMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_EMPEROR_REQ_TAX_RATE, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref sndMsg, eYlmConnectorType.GameSvr);
        }
        public void ReqModifyEmperorTaxRate(net.CountryTax[] countryTax)
        {
            // A null or empty array sends nothing. Otherwise iCountryNum is the array length, for
            // example 3 for three entries, and the array itself is placed in the body.
            if (countryTax == null || countryTax.Length == 0)
            {
                return;
            }
            net.CSPKG sndMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_EMPEROR_REQ_MODIFY_TAX_RATE, 0);
            net.CSEmperorReqModifyTaxRate retObj = sndMsg.stBody.stCSEmperorReqModifyTaxRate;
            retObj.iCountryNum = countryTax.Length;
            retObj.astCountryTax = countryTax;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref sndMsg, eYlmConnectorType.GameSvr);
        }

        //------------------------------------message processer Begin------------------------------------
        /// <summary>
        /// 皇城战状态
        /// </summary>
        protected void _OnNotifyEmperorStatus(CyteTia.CSMsgResult result, net.CSPKG msg)
        {
            // A non-NoError result leaves every cached field unchanged.
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyEmperorStatus retObj = msg.stBody.stCSNotifyEmperorStatus;
            // Every field below is overwritten on each notification, including with zeros and
            // INVALID values.
            m_BoardStatus = (net.EnmEmpStatus)retObj.iStatus;
            m_AtkCountryId = (net.ENMCountryID)retObj.iAttackCountryID;
            m_DefCountryId = (net.ENMCountryID)retObj.iDefenceCountryID;
            m_BattleEndTime = retObj.iBattleEndTime;
            m_ApplyEndTime = retObj.iApplyEndTime;
            m_BattleStartTime = retObj.iBattleStartTime;
            // Registers only a nonzero bet ID with WarGambleMgr for the emperor war type.
            if (retObj.ullBetID > 0)
            {
                m_BetId = retObj.ullBetID;
                WarGambleMgr.Instance.AddWarGambleID2Dic(eWarGambleType.EmperorWar, m_BetId);
            }
            //更新倒计时
            if (m_BattleEndTime > 0)
            {
                // Any existing EmperorWar timer is removed before a new one is registered, so one
                // countdown remains. Example: end 5000 and server time 4700 register a 300-second
                // countdown. This runs before the END branch below, which removes the timer again.
                ITimerManager timerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if (timerMgr != null)
                {
                    timerMgr.UnRegisterTimer(EnmTimerID.EmperorWar);
                    timerMgr.RegistCountDownTimer(EnmTimerID.EmperorWar, null, null, remainingBattleTime, true, "皇城戰");
                }
            }

            // Only subscribed handlers are invoked. The check keeps a null event from being
            // called.
            if (m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_START && m_OnEmperorBattleStart != null)
            {
                m_OnEmperorBattleStart();
            }
            // NONE and END tear down the war button, the battle status UI, the timer and the bet
            // ID, and show the function list again. Only END goes on to the results screen and
            // Reset.
            if (m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_NONE ||
                m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_END)
            {
                SetEmperorWarBtnActive(false);

                // Must run before m_BatStage is set to NONE below, because CloseBattleStatusUI
                // skips destruction when the stage is NONE.
                CloseBattleStatusUI();

                ITimerManager timerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if (timerMgr != null)
                {
                    timerMgr.UnRegisterTimer(EnmTimerID.EmperorWar);
                }

                FunclistUI_Stable funcliseUI = FunclistUI_Stable.GetFunclistUI();
                if (funcliseUI != null) funcliseUI.ShowFunclist();

                // Uses the current m_BetId, which is 0 if no nonzero bet ID was received.
                WarGambleMgr.Instance.DelWarGambleID(eWarGambleType.EmperorWar, m_BetId);

                if (m_BoardStatus == net.EnmEmpStatus.ENM_EMP_STATUS_END)
                {
                    m_BatStage = net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_NONE;

                    //皇城战结束
                    net.ENMCountryID winCountryID = (net.ENMCountryID)retObj.iWinCountryID;
                    // The server sends 1 for an emperor win, which selects the crown text. Any
                    // other value selects the defence-win text.
                    bool bEmperorWin = retObj.bEmperorWin == 1 ? true : false;
                    string strEmperorName = StringUtility.UTF8BytesToString(ref retObj.szEmperorName);
                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (uiSys != null && gameTextManager != null)
                    {
                        string countryName = CountrySys.GetCountryNameByID(winCountryID);
                        ENMGameTextID txtID = bEmperorWin ? ENMGameTextID.TEXTID_EMPEROR_CROWN_DESC : ENMGameTextID.TEXTID_EMPEROR_DEFENCE_WIN_DESC;
                        string crownInfo = gameTextManager.GetGameText(txtID, new string[] { countryName, strEmperorName });
                        string descInfo = string.Empty;
                        // An INVALID defender means no fight took place. The winning country name
                        // fills two slots of that text.
                        if (m_DefCountryId == net.ENMCountryID.ENM_CID_INVALID)
                        {
                            descInfo = gameTextManager.GetGameText(ENMGameTextID.TEXTID_EMPEROR_CROWNED_NO_FIGHT, new string[] { countryName, countryName, strEmperorName });
                        }
                        else
                        {
                            // Integer division by 60. For example, 3725 gives 62, which fills the
                            // first slot of the crowned description.
                            int seconds = retObj.iBattleLastTime / 60;
                            descInfo = gameTextManager.GetGameText(ENMGameTextID.TEXTID_EMPEROR_CROWNED_DESC, new string[] { seconds.ToString(), countryName, countryName, strEmperorName });
                        }
                        EmperorCrownedInfo crownedInfo = new EmperorCrownedInfo();
                        crownedInfo.crownInfo = crownInfo;
                        crownedInfo.descInfo = descInfo;
                        crownedInfo.ifJoinedWar = false;
                        crownedInfo.ifJoinedWar = true; //根据策划需求，暂时屏蔽
                        // BuildShareInfo reads the cached times and countries, so it must run
                        // before Reset at the end of this branch.
                        crownedInfo.shareInfo = BuildShareInfo(retObj);
                        // crownedInfo travels as the load parameter and is cast back in
                        // _OnCrownedUILoaded.
                        uiSys.ReqLoadUI(UIID.UIID_EMPEROR_CROWNED, _OnCrownedUILoaded, crownedInfo);
                    }
                    // ShowCountryWarCmdBtn runs only when there are end-of-battle subscribers,
                    // right after they have been called.
                    if (m_OnEmperorBattleEnd != null)
                    {
                        m_OnEmperorBattleEnd();

                        //防止active
                        funcliseUI = FunclistUI_Stable.GetFunclistUI();
                        if (funcliseUI != null)
                        {
                            funcliseUI.ShowCountryWarCmdBtn();
                        }
                    }

                    // The side is read before Reset sets both countries to INVALID, which would
                    // make every hero Neutral. A sound plays only when the hero's side is the
                    // winning country. Neutral heroes hear nothing.
                    eEmperorAtkOrDef aod = atkOrDef;
                    if (aod == eEmperorAtkOrDef.Atk && winCountryID == m_AtkCountryId)
                    {
                        Singleton<AudioManager>.Instance.PlayEvent(83);
                    }
                    else if (aod == eEmperorAtkOrDef.Def && winCountryID == m_DefCountryId)
                    {
                        Singleton<AudioManager>.Instance.PlayEvent(84);
                    }

                    // Runs last, after every use of the cached state above, and returns the status
                    // to NONE.
                    Reset();
                }
            }
            else
            {
                // Any status other than NONE or END counts as active. Heroes of level
                // FORECAST_LEVEL (35) or higher who pass IsKing get the board opened at once.
                // countrySys and hero are not null-checked here.
                SetEmperorWarBtnActive(true);

                ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
                SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                int heroLevel = hero.Attribute.GetIntAttribute((int)ENMActorAttribute.ACTOR_ATTRIBUTE_LEV);
                if (heroLevel >= FORECAST_LEVEL && countrySys.IsKing(null))
                {
                    OpenBoardUI();
                }
            }

            // Maps the board status to a button state and target time. Statuses not listed, such
            // as NONE and END, give eNone with time 0.
            if (m_OnWarBtnStatusChanged != null)
            {
                eWarBattleStatus warStat = eWarBattleStatus.eNone;
                int time = 0;
                switch (m_BoardStatus)
                {
                    case net.EnmEmpStatus.ENM_EMP_STATUS_KING_FORCAST:
                        warStat = eWarBattleStatus.eInitial;
                        time = 0;
                        break;
                    case net.EnmEmpStatus.ENM_EMP_STATUS_SEAL_FORCAST:
                        DateTime applyTime = TimeUtility.GetDateTime(applyEndTime);
                        DateTime nowTime = TimeUtility.GetDateTime((int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));
                        // Only the day of the month is compared. Example: apply end at 20:00 on
                        // the 14th with server time on the 14th gives eSignUpOn, and time is
                        // applyEndTime. On the 13th it gives eInitial with time 0.
                        if (applyTime.Day == nowTime.Day)
                        {
                            warStat = eWarBattleStatus.eSignUpOn;
                            time = applyEndTime;
                        }
                        else
                        {
                            warStat = eWarBattleStatus.eInitial;
                            time = 0;
                        }
                        break;
                    case net.EnmEmpStatus.ENM_EMP_STATUS_BID_OVER:
                        warStat = eWarBattleStatus.eFightReady;
                        time = m_BattleStartTime;
                        break;
                    case net.EnmEmpStatus.ENM_EMP_STATUS_START:
                        warStat = eWarBattleStatus.eFighting;
                        time = m_BattleEndTime;
                        break;
                }

                // The button's click goes to OpenBoardUI. The country names come from the cached
                // IDs, which may be INVALID outside an event.
                WarBtnStatus warBtnStatus = new WarBtnStatus();
                warBtnStatus.m_iWarBattleType = (int)eWarBattleType.eEmperoeBattleType;
                warBtnStatus.m_iWarBattleStatus = (int)warStat;
                warBtnStatus.m_iTime = time;
                warBtnStatus.m_OnClickHandler = OpenBoardUI;
                warBtnStatus.m_OnCanShowHandler = CanWarButtonShow;
                warBtnStatus.m_bAttackerName = ActorUtility.GetCountryNameWithNoBracket(m_AtkCountryId);
                warBtnStatus.m_bDefenserName = ActorUtility.GetCountryNameWithNoBracket(m_DefCountryId);
                warBtnStatus.m_eGroupShowType = eWarBtnGroupShowType.eShowCountry;
                m_OnWarBtnStatusChanged(warBtnStatus);
            }
        }
        /// <summary>
        /// Copies the cached start and end times and the country IDs, narrowed to bytes, together
        /// with the winner from the message. It must be called before Reset clears those fields.
        /// </summary>
        private WarShareInfo BuildShareInfo(net.CSNotifyEmperorStatus retObj)
        {
            WarShareInfo warShareInfo = new WarShareInfo();
            warShareInfo.shareType = ShareType.HuangChengZhanShare;
            warShareInfo.startTime = TimeUtility.GetDateTime(m_BattleStartTime);
            warShareInfo.endTime = TimeUtility.GetDateTime(m_BattleEndTime);
            warShareInfo.attCountryID = (byte)m_AtkCountryId;
            warShareInfo.defCountryID = (byte)m_DefCountryId;
            warShareInfo.winCountryID = (byte)retObj.iWinCountryID;
            warShareInfo.myAssistNum = 1;
            warShareInfo.myKillNum = 1;
            return warShareInfo;
        }

        /// <summary>
        /// 查询不能报名皇城战原因
        /// </summary>
        protected void _OnResCheckBidEmperor(CyteTia.CSMsgResult result, net.CSPKG msg)
        {
            // Error results and failing iResult codes do nothing here.
            if (result != CSMsgResult.NoError)
                return;

            net.CSResCheckBidEmperor retObj = msg.stBody.stCSResCheckBidEmperor;
            if (retObj != null && retObj.iResult == (int)net.EnmBidEmperorRes.ENMERP_RES_SUCCESS)
            {
                // Both values must be stored before ReqLoadUI, because _OnBidUILoaded formats
                // m_BattleStartTime and m_BidMinFund into the bid text.
                m_BattleStartTime = retObj.iBattleStartTime;
                m_BidMinFund = retObj.iMinFund;
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.ReqLoadUI(UIID.UIID_EMPEROR_BID, _OnBidUILoaded);
                }
            }
        }

        /// <summary>
        /// 不能报名皇城战
        /// </summary>
        protected void _OnNotifySetYuXi(CyteTia.CSMsgResult result, net.CSPKG msg)
        {
            // The message body is not read. A successful notification only loads the set-YuXi UI,
            // without a load callback.
            if (result != CSMsgResult.NoError)
                return;

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_EMPEROR_SETYUXI);
            }
        }

        /// <summary>
        /// 返回皇城战税率
        /// </summary>
        protected void _OnResEmperorTaxRate(CyteTia.CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            // Cached through SysUtl.Clone with CURRVERSION before the UI is requested, so
            // emperorTaxRate already holds the new rates.
            m_emperorTaxRate = SysUtl.Clone<net.CSEmperorResTaxRate>(ref msg.stBody.stCSEmperorResTaxRate, net.CSEmperorResTaxRate.CURRVERSION);

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys) as IUISys;
            if (uiSys != null)
                uiSys.ReqLoadUI(UIID.UIID_EmperorChangeTaxUI);
        }

        //皇城战动态信息
        protected void _OnNotifyEmpBattleStatus(CyteTia.CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            // Every successful notification replaces the body and the stage, even when the stage
            // is unchanged.
            net.CSNotifyEmpBattleStatus retObj = msg.stBody.stCSNotifyEmpBattleStatus;
            m_BattleStatus = retObj;
            m_BatStage = (net.EnmEmpBatStage)m_BattleStatus.cStage;

            // Only the first DRAGON stage after Initialize raises the event. The flag is cleared
            // even when there are no subscribers.
            if (m_BatStage == net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_DRAGON && m_DragonAppearFirstTime == true)
            {
                if (m_OnDragonAppear != null)
                {
                    m_OnDragonAppear();
                }
                m_DragonAppearFirstTime = false;
            }

            // Works like the dragon check, for the first MACHE stage.
            if (m_BatStage == net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_MACHE && m_CarriageApearFirstTime == true)
            {
                if (m_OnCarriageAppear != null)
                {
                    m_OnCarriageAppear();
                }
                m_CarriageApearFirstTime = false;
            }


            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // An existing battle status UI is updated in place. Otherwise a load is requested,
                // and SetStatus runs in _OnBattleStatusUILoaded.
                UIEmperorBattleStatus uiEmperorBattleStatus = uiSys.GetUI<UIEmperorBattleStatus>(UIID.UIID_EMPEROR_BATTLE_STATUS);
                if (uiEmperorBattleStatus != null)
                {
                    uiEmperorBattleStatus.SetStatus(m_BattleStatus, atkOrDef);
                }
                else
                {//创建皇城战状态UI
                    OpenBattleStatusUI();

                    // The function list is hidden only for a real stage, which matches the guard
                    // inside OpenBattleStatusUI.
                    if (m_BatStage != net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_NONE)
                    {
                        FunclistUI_Stable funcliseUI = FunclistUI_Stable.GetFunclistUI();
                        if (funcliseUI != null) funcliseUI.HideFunclist();
                    }
                }
            }
        }
        //------------------------------------message processer End------------------------------------

        private void SetEmperorWarBtnActive(bool bActive)
        {
        }

        /// <summary>
        /// Clears the board status, stage, countries, bet ID and times. It leaves m_BattleStatus,
        /// m_emperorTaxRate and the first-time flags as they are.
        /// </summary>
        private void Reset()
        {
            m_BoardStatus = net.EnmEmpStatus.ENM_EMP_STATUS_NONE;
            m_BatStage = net.EnmEmpBatStage.ENM_EMP_BAT_STAGE_NONE;
            m_AtkCountryId = net.ENMCountryID.ENM_CID_INVALID;
            m_DefCountryId = net.ENMCountryID.ENM_CID_INVALID;
            m_BetId = 0;
            m_ApplyEndTime = 0;
            m_BattleEndTime = 0;
            m_BattleStartTime = 0;
            m_BidMinFund = 0;
        }

        #region UILoadCallback

        /// <summary>
        /// go is null when loading yields no object. In that case nothing is initialized.
        /// </summary>
        private void _OnBoardUILoaded(object para, GameObject go)
        {
            if (go == null)
                return;

            IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

            UIEmperorBoard uiComponent = go.GetComponent<UIEmperorBoard>();
            if (uiComponent != null && gameTextManager != null)
            {
                uiComponent.Init(m_BoardStatus);
            }
        }

        /// <summary>
        /// Builds the date text from m_BattleStartTime with the minute padded to two digits and the
        /// hour left unpadded. Example: 9:05 on March 14 renders the minute as "05" and the hour as
        /// "9".
        /// </summary>
        private void _OnBidUILoaded(object para, GameObject go)
        {
            if (go == null)
                return;

            IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            UIEmperorWarBid uiComponent = go.GetComponent<UIEmperorWarBid>();
            if (uiComponent != null && gameTextManager != null)
            {
                DateTime dateTime = TimeUtility.GetDateTime(m_BattleStartTime);
                string minute = dateTime.Minute >= 10 ? dateTime.Minute.ToString() : ("0" + dateTime.Minute);
                string time = dateTime.Month + "月" + dateTime.Day + "日" + dateTime.Hour + ":" + minute;
                uiComponent.m_InfoText.text = gameTextManager.GetGameText(ENMGameTextID.TEXTID_EMPEROR_BID, new string[] { time, TextUtility.GetSilverStr(m_BidMinFund) });
            }
        }

        /// <summary>
        /// Reads the current atkOrDef when loading finishes. It then passes the object to
        /// AttachToFuncList whether or not the component was found.
        /// </summary>
        private void _OnBattleStatusUILoaded(object para, GameObject go)
        {
            if (go == null)
                return;

            UIEmperorBattleStatus uiComponent = go.GetComponent<UIEmperorBattleStatus>();
            if (uiComponent != null)
            {
                uiComponent.SetStatus(m_BattleStatus, atkOrDef);
            }

            FunclistUI_Stable funcliseUI = FunclistUI_Stable.GetFunclistUI();
            if (funcliseUI != null)
            {
                funcliseUI.AttachToFuncList(go);
            }
        }

        /// <summary>
        /// para is the EmperorCrownedInfo passed from the END branch. The direct cast throws if
        /// some other object is passed.
        /// </summary>
        private void _OnCrownedUILoaded(object para, GameObject go)
        {
            if (go == null)
                return;

            UIEmperorCrowned uiComponent = go.GetComponent<UIEmperorCrowned>();
            if (uiComponent != null)
            {
                EmperorCrownedInfo crownedInfo = (EmperorCrownedInfo)para;
                uiComponent.SetInfo(crownedInfo);
            }
        }
        #endregion

        #region TalkActionCallback

        /// <summary>
        /// Branches only on nEventID1, and other IDs are ignored. Enrolment is checked only when
        /// the NPC number is NPCNO_LUO_YANG_TAI_SHOU (50220). The help and bet branches compare
        /// against values from other enums.
        /// </summary>
        private void _OnTalkActionEnrollClick(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (nEventID1 == (uint)eTalkEventType.EmperorWarEnroll)
            {//报名参加洛阳太守
                if (npcActor != null)
                {
                    if (npcActor.m_PropertyInfo != null && npcActor.m_PropertyInfo.NpcNO == NPCNO_LUO_YANG_TAI_SHOU)
                    {
                        ReqCheckBidEmperor();
                    }
                }
            }
            else if (nEventID1 == (uint)net.ENMDialogType.ENM_DIALOG_TYPE_HELP_EMPEROR_WAR_RULE)
            {//介绍皇城战
                IHelpSys helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
                if (helpSys != null)
                {
                    helpSys.ActiveHelpPage(EMPEROR_WAR_HELP_PAGE_ID);
                }
            }
            else if (nEventID1 == (uint)net.ENMCountryWarTextID.ENM_CountryCommandDlg_EmperorWarBet)
            {
                ReqWarBet();
            }
        }
        #endregion

        /// <summary>
        /// Any game-state change with a scene switch shows the function list again, undoing a hide
        /// made for the battle UI.
        /// </summary>
        private void _OnSceneChanged(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int curSceneId)
        {
            FunclistUI_Stable funcliseUI = FunclistUI_Stable.GetFunclistUI();
            if (funcliseUI != null)
            {
                funcliseUI.ShowFunclist();
            }
        }

        /// <summary>
        /// Only a Yes on the silver-not-enough dialog for the YuXi upgrade opens the treasury
        /// invest UI. All other dialogs and answers are ignored.
        /// </summary>
        private void mNtyDlgClickHander(net.ENMDialogType dlgType, bool isYes)
        {
            if (isYes)
            {
                if (dlgType == net.ENMDialogType.ENM_DIALOG_TYPE_UPDRADE_YUXI_COUNTRY_SILVER_NOT_ENOUGH)
                {
                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys) as IUISys;
                    if (uiSys != null)
                        uiSys.ReqLoadUI(UIID.UIID_CountryTreasuryInvestUI);
                }
            }
        }

        public bool CanWarButtonShow(int iType)
        {
            return true;
        }
    }
}
