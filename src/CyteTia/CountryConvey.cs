using System;
using UnityEngine;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    /// <summary>
    /// State of the national convoy (silver car escort) as the carry messages report it: whether
    /// a carry is running and for how long, the player's silver car and its fees, insurance and
    /// daily counters, the escorting family, and the armed escort (biaoshi) role. Every change the
    /// server announces is answered by asking for the carry info again; new info refreshes the
    /// convoy button and screen.
    /// </summary>
    public class CountryConvey
    {
        /// <summary>
        /// Picked by GetJoinButtonState; NONE until the first carry info arrives.
        /// </summary>
        public enum JoinButtonState
        {
            NONE,
            JOIN_ENABLE,
            JOIN_DISABLE,
            INSURE_ENBALE,
            TRANSFER_ENBALE,
            TRANSFER_DISABLE,
        }

        /// <summary>
        /// Quality of the best silver car.
        /// </summary>
        private const byte MAX_QUALITY = 5;
        /// <summary>
        /// Seconds between info requests while automatic escort info is on.
        /// </summary>
        private const float AUTO_REQUEST_INTERVAL = 10f;
        /// <summary>
        /// Item sub type of the convoy tokens (镖运符); its colour is the quality of the car it calls.
        /// </summary>
        private const EnmPropsItemSubType CONVEY_TOKEN_SUB_TYPE = (EnmPropsItemSubType)2;

        /// <summary>
        /// Raised by the convoy button when it is shown or hidden.
        /// </summary>
        public FastEvent<Action<bool>> OnConveyBtnStatChange = new FastEvent<Action<bool>>();

        /// <summary>
        /// Last carry info from the server. It is null until the first reply and again after
        /// UnInit; every getter then falls back to 0, false or empty.
        /// </summary>
        private CSResGetCountryCarryInfo m_Info;
        /// <summary>
        /// Real time at which m_Info arrived; the left time in the info counts from this moment.
        /// </summary>
        private float m_fInfoTime;
        /// <summary>
        /// Set by the start notify or by info with bForceOpen or bDisplayBatton. Only the stop
        /// notify and UnInit clear it.
        /// </summary>
        private bool m_bCarryRunning;
        /// <summary>
        /// -1 until a start notify is seen. A carry known only from info keeps -1, so it never
        /// counts as another car's run.
        /// </summary>
        private float m_fCarryStartTime = -1f;
        private bool m_bBiaoShi;
        /// <summary>
        /// Latest hurt notice, kept until MarkBiaoShiSilverCarDataDirty clears it.
        /// </summary>
        private CSNotifyBiaoshiSilverCarHurted m_BiaoShiHurtData;
        private bool m_bConveyBtnShowing;
        /// <summary>
        /// Polling flag. It is cleared on disconnect and whenever info shows the player without a
        /// car.
        /// </summary>
        private bool m_bAutoRequestEscortInfo;
        /// <summary>
        /// Reset when polling is switched on, so the first poll waits a full interval.
        /// </summary>
        private float m_fLastAutoRequest;

        /// <summary>
        /// Notifies that only signal a change; each is answered by a fresh info request. Init and
        /// UnInit walk the same list, so an entry added here is both registered and removed.
        /// </summary>
        private static readonly uint[] ms_RefreshNotifies = new uint[]
        {
            (uint)EnmCmdID.CS_CARRY_RES_APPLY_SILVERCAR,
            (uint)EnmCmdID.CS_CARRY_RES_CHANGE_SILVERCAR,
            (uint)EnmCmdID.CS_CARRY_RES_TRANSPORT_TO_SILVERCAR_ORIGIN,
            (uint)EnmCmdID.CS_CARRY_NOTIFY_COUNTRY_CARRY_NEXT_BEGIN_TIME,
            (uint)EnmCmdID.CS_CARRY_NOTIFY_CAN_CHANGE_SILVERCAR,
            (uint)EnmCmdID.CS_CARRY_NOTIFY_SILVERCAR_APPLY_NUM_TODAY,
            (uint)EnmCmdID.CS_CARRY_NOTIFY_SILVERCAR_INFO,
            (uint)EnmCmdID.CS_CARRY_RES_INSURE_SILVERCAR,
            (uint)EnmCmdID.CS_BIAOJU_NOTIFY_NOW_CARRY_BIAOJU_OPEN,
        };

        /// <summary>
        /// Percentage from the info; 0 until info arrives.
        /// </summary>
        public int WeakBouns
        {
            get { return m_Info != null ? m_Info.iWeakCountryHPPercent : 0; }
        }

        /// <summary>
        /// Null when the UI service or the button is absent, so callers must check.
        /// </summary>
        public static CountryConveyButton GetCountryConveyButton()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            return uiSys != null ? uiSys.GetUI<CountryConveyButton>(UIID.UIID_CountryConveyButton) : null;
        }

        #region life
        /// <summary>
        /// All handlers go on the game server connector. UnInit must remove the same set with the
        /// same connector, or stale handlers stay registered.
        /// </summary>
        public void Init()
        {
            OnConveyBtnStatChange.RegisterHandler(_OnConveyBtnStatChange);
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_CARRY_NOTIFY_COUNTRY_CARRY_START, _OnCarryStart, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_CARRY_NOTIFY_COUNTRY_CARRY_STOP, _OnCarryStop, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_CARRY_RES_GET_COUNTRY_CARRY_INFO, _OnCarryInfo, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_CARRY_NOTIFY_SILVERCAR_REWARD, _OnSilverCarReward, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_BIAOJU_REQ_NOTIFY_BIAOSHI_INFO, _OnBiaoShiInfo, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((uint)EnmCmdID.CS_BIAOJU_REQ_NOTIFY_BIAOSHI_SILVERCAR_HURTED, _OnBiaoShiSilverCarHurted, eYlmConnectorType.GameSvr);
            for (int i = 0; i < ms_RefreshNotifies.Length; i++)
            {
                networkSys.RegisterMsgHandler(ms_RefreshNotifies[i], _OnCarryChanged, eYlmConnectorType.GameSvr);
            }
        }

        public void UnInit()
        {
            OnConveyBtnStatChange.UnregisterHandler(_OnConveyBtnStatChange);
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_CARRY_NOTIFY_COUNTRY_CARRY_START, _OnCarryStart, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_CARRY_NOTIFY_COUNTRY_CARRY_STOP, _OnCarryStop, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_CARRY_RES_GET_COUNTRY_CARRY_INFO, _OnCarryInfo, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_CARRY_NOTIFY_SILVERCAR_REWARD, _OnSilverCarReward, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_BIAOJU_REQ_NOTIFY_BIAOSHI_INFO, _OnBiaoShiInfo, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_BIAOJU_REQ_NOTIFY_BIAOSHI_SILVERCAR_HURTED, _OnBiaoShiSilverCarHurted, eYlmConnectorType.GameSvr);
            for (int i = 0; i < ms_RefreshNotifies.Length; i++)
            {
                networkSys.UnRegisterMsgHandler(ms_RefreshNotifies[i], _OnCarryChanged, eYlmConnectorType.GameSvr);
            }
            // Clearing the info after unregistering makes the getters report the empty state until
            // new info arrives.
            m_Info = null;
            m_bCarryRunning = false;
        }

        /// <summary>
        /// Called each frame. Real time is used, so polling continues while the time scale is
        /// paused.
        /// </summary>
        public void Update()
        {
            // Strictly greater: with the last poll at 100 s, the next goes out only after 110 s.
            if (m_bAutoRequestEscortInfo && Time.realtimeSinceStartup - m_fLastAutoRequest > AUTO_REQUEST_INTERVAL)
            {
                m_fLastAutoRequest = Time.realtimeSinceStartup;
                RequestGetCountryConveyInfo();
            }
        }

        /// <summary>
        /// Reconnecting does not restart polling; it sends a single info request.
        /// </summary>
        public void OnSrvDisConnected()
        {
            m_bAutoRequestEscortInfo = false;
        }

        public void OnSrvReConnected()
        {
            RequestGetCountryConveyInfo();
        }

        /// <summary>
        /// Keeps asking for the carry info while the player's car runs, so the escort family's
        /// part stays current.
        /// </summary>
        public void SetAutoRequestEscortInfo()
        {
            m_bAutoRequestEscortInfo = true;
            m_fLastAutoRequest = Time.realtimeSinceStartup;
        }
        #endregion

        #region requests
        /// <summary>
        /// The reply arrives in _OnCarryInfo; no state changes here.
        /// </summary>
        public void RequestGetCountryConveyInfo()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_CARRY_REQ_GET_COUNTRY_CARRY_INFO, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Joins with a silver car: bUseBindSilver 1 pays with bound silver; a convoy token at pos
        /// sets the car's quality to its colour.
        /// </summary>
        public void RequestJoinCountryConvey(byte bUseBindSilver = 0, byte bSilverCarQuality = 0, ItemPos pos = null)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_CARRY_REQ_APPLY_SILVERCAR, 0);
            msg.stBody.stCSReqApplySilverCar.bIsUseBindSilver = bUseBindSilver;
            msg.stBody.stCSReqApplySilverCar.bSilverCarQuality = bSilverCarQuality;
            // Without pos, the item position stays as BuildCSMsg set it.
            if (pos != null)
            {
                msg.stBody.stCSReqApplySilverCar.stItemPos.iBag = pos.iBag;
                msg.stBody.stCSReqApplySilverCar.stItemPos.iSlot = pos.iSlot;
            }
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void RequestChangeCountryConvey()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_CARRY_REQ_CHANGE_SILVERCAR, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void RequestTransportToOrigin()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_CARRY_REQ_TRANSPORT_TO_SILVERCAR_ORIGIN, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        public void RequestFollowSilverCar()
        {
            IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
            // Does nothing unless the player has a car; the car's NPC is followed by its GID.
            if (followSys != null && IsJoinNow())
            {
                followSys.ReqFollow(m_Info.ullNpcGID);
            }
        }

        /// <summary>
        /// A click on the convoy while other cars are on the road: the state is asked for again,
        /// since the run may have changed it.
        /// </summary>
        public void ClickWhenOtherCarRunTime()
        {
            RequestGetCountryConveyInfo();
        }

        public void TryLoadCountryConveyUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_CountryConveyUI);
            }
            // The info is requested even when the UI service is absent.
            RequestGetCountryConveyInfo();
        }
        #endregion

        #region state
        public bool IsJoinNow()
        {
            // GID 0 means the player has no car.
            return m_Info != null && m_Info.ullNpcGID != 0;
        }

        /// <summary>
        /// The player's car has left its origin: it can no longer be transported to.
        /// </summary>
        public bool IsSilverCarLeave()
        {
            return IsJoinNow() && m_Info.bCanTransport == 0;
        }

        public bool isSilverCarDamage()
        {
            return m_Info != null && m_Info.bIsTotalHurted != 0;
        }

        public byte GetNPCQuality()
        {
            return m_Info != null ? m_Info.bSilverCarQuality : (byte)0;
        }

        public long GetCost()
        {
            return m_Info != null ? m_Info.dwFeeSilver : 0;
        }

        public int GetBindSilverDiscount()
        {
            return m_Info != null ? m_Info.iUseBindSilverDiscount : 0;
        }

        public bool CanInsure()
        {
            return m_Info != null && m_Info.bCanInsure != 0;
        }

        public int GetInsureCost()
        {
            return m_Info != null ? (int)m_Info.dwInsureSilver : 0;
        }

        public int GetInsureExpFactor()
        {
            return m_Info != null ? m_Info.iInsureExpFactor : 0;
        }

        public int GetJoinedActivityNumber()
        {
            return m_Info != null ? m_Info.iApplyNumToday : 0;
        }

        public int GetRemainActivityNumber()
        {
            // Clamped at 0. For example, a maximum of 3 with 5 applied gives 0, not -2.
            return m_Info != null ? Math.Max(0, m_Info.iMaxApplyNumOneday - m_Info.iApplyNumToday) : 0;
        }

        public bool GetCanChangeCountryConvey()
        {
            return m_Info != null && m_Info.bCanChangeSilverCar != 0;
        }

        public int GetCurChangeCarNum()
        {
            return m_Info != null ? m_Info.iTodayChangeNum : 0;
        }

        public int GetMaxChangeCarNum()
        {
            return m_Info != null ? m_Info.iMaxChangeNumPerDay : 0;
        }

        /// <summary>
        /// A change is possible while the server allows it, changes are left today and the car is
        /// not of the best quality yet.
        /// </summary>
        public bool RealCanChange()
        {
            // With 2 of 3 changes used and quality 4 this is true; at quality 5 it is always
            // false.
            return GetCanChangeCountryConvey() && GetCurChangeCarNum() < GetMaxChangeCarNum() && GetNPCQuality() < MAX_QUALITY;
        }

        public ulong GetEscortAgencyFamilyGID()
        {
            return m_Info != null ? m_Info.ullBiaoJuFamilyGID : 0;
        }

        public bool HasBiaoJu()
        {
            // Family GID 0 means no escort family.
            return GetEscortAgencyFamilyGID() != 0;
        }

        public string GetEscortAgencyName()
        {
            // Decodes the UTF-8 name bytes on every call.
            return m_Info != null ? StringUtility.UTF8BytesToString(ref m_Info.szBiaoJuFamilyName) : string.Empty;
        }

        public bool IsBiaoShi()
        {
            return m_bBiaoShi;
        }

        public CSNotifyBiaoshiSilverCarHurted GetBiaoShiSilverCarHurtData()
        {
            return m_BiaoShiHurtData;
        }

        public void MarkBiaoShiSilverCarDataDirty()
        {
            // GetBiaoShiSilverCarHurtData returns null until the next hurt notice.
            m_BiaoShiHurtData = null;
        }

        public bool IsConveyBtnShowing()
        {
            return m_bConveyBtnShowing;
        }

        /// <summary>
        /// Seconds left of the running carry, counted down from the last info; 0 when no carry
        /// runs.
        /// </summary>
        public int GetIntCountDown()
        {
            if (m_Info == null || !m_bCarryRunning)
            {
                return 0;
            }
            // Elapsed time is cut to whole seconds. For example, 300 s left with the info 20.5 s
            // old gives 280; the result never drops below 0.
            return Math.Max(0, (int)m_Info.dwLeftLeaveTime - (int)(Time.realtimeSinceStartup - m_fInfoTime));
        }

        public bool GetCountdownEnd()
        {
            return GetIntCountDown() <= 0;
        }

        /// <summary>
        /// Time of day, in seconds, at which the next carry leaves.
        /// </summary>
        public int GetNextCarryLeaveTime()
        {
            return m_Info != null ? m_Info.iNextCarryLeaveTime : 0;
        }

        /// <summary>
        /// Seconds until the next carry leaves; 0 when it is due or none is set.
        /// </summary>
        public int GetNextStartTime()
        {
            if (m_Info == null || m_Info.iNextCarryLeaveTime <= 0)
            {
                return 0;
            }
            // Server seconds are used rather than the device clock. A leave time of 72000 at 19:30
            // gives 1800; a time earlier in the day than now gives 0.
            DateTime now = TimeUtility.GetDateTime((int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));
            return Math.Max(0, m_Info.iNextCarryLeaveTime - (int)now.TimeOfDay.TotalSeconds);
        }

        /// <summary>
        /// Today's convoy is over for the player: no run left and none of his in progress.
        /// </summary>
        public bool IsFin()
        {
            // With no info yet this reports false, not finished.
            return m_Info != null && GetRemainActivityNumber() <= 0 && !IsJoinNow();
        }

        /// <summary>
        /// Other cars are on the road: a carry the player is not part of started at most
        /// iSeconds ago.
        /// </summary>
        public bool IsInOtherSilverCarRunTime(int iSeconds)
        {
            // For example, a start 25 s ago with iSeconds 30 gives true.
            return m_bCarryRunning && !IsJoinNow() && m_fCarryStartTime >= 0f && Time.realtimeSinceStartup - m_fCarryStartTime <= iSeconds;
        }

        public JoinButtonState GetJoinButtonState()
        {
            // Order matters. Without a car, bCanJoin and the runs left decide; with a car,
            // insurance comes before transport.
            if (m_Info == null)
            {
                return JoinButtonState.NONE;
            }
            if (!IsJoinNow())
            {
                return (m_Info.bCanJoin != 0 && GetRemainActivityNumber() > 0) ? JoinButtonState.JOIN_ENABLE : JoinButtonState.JOIN_DISABLE;
            }
            if (CanInsure())
            {
                return JoinButtonState.INSURE_ENBALE;
            }
            return m_Info.bCanTransport != 0 ? JoinButtonState.TRANSFER_ENBALE : JoinButtonState.TRANSFER_DISABLE;
        }

        /// <summary>
        /// The best convoy token in the bag (the one of highest item id, as the bag picks it), or
        /// null when the bag holds none.
        /// </summary>
        public ConveyToken GetBestConveyToken()
        {
            IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            PackBag packBag = gamePropsSys != null ? gamePropsSys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag : null;
            // Receives the slot of the found token; it is -1 before the lookup.
            int iSlot = -1;
            GamePropsItem item = packBag != null ? packBag.GetPropsBySubType(CONVEY_TOKEN_SUB_TYPE, ref iSlot) : null;
            // A missing service or bag gives null, just like a bag without tokens.
            if (item == null)
            {
                return null;
            }
            ConveyToken token = new ConveyToken();
            token.itemID = item.ItemConfigID;
            token.guid = item.PropsID;
            token.name = item.PropsName;
            token.prop = item;
            token.color = item.Color;
            token.colorStr = TextUtility.GetChineseColorString((EnmColorQuality)item.Color);
            token.pos = new ItemPos();
            token.pos.iBag = (int)EnmBagType.BAG_TYPE_PROP;
            token.pos.iSlot = iSlot;
            return token;
        }
        #endregion

        #region handlers
        private void _OnConveyBtnStatChange(bool bShowing)
        {
            m_bConveyBtnShowing = bShowing;
        }

        private void _OnCarryStart(CSMsgResult result, CSPKG msg)
        {
            // A failed notify changes nothing. On success the button is loaded and the info
            // requested so it can be filled.
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            m_bCarryRunning = true;
            m_fCarryStartTime = Time.realtimeSinceStartup;
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_CountryConveyButton);
            }
            RequestGetCountryConveyInfo();
        }

        private void _OnCarryStop(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            m_bCarryRunning = false;
            m_fCarryStartTime = -1f;
            // The button is destroyed only when the notify asks; otherwise it stays.
            if (msg.stBody.stCSNotifyCountryCarryStop.bIsRemoveBatton != 0)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_CountryConveyButton);
                }
            }
            RequestGetCountryConveyInfo();
        }

        private void _OnCarryChanged(CSMsgResult result, CSPKG msg)
        {
            if (result == CSMsgResult.NoError)
            {
                RequestGetCountryConveyInfo();
            }
        }

        private void _OnCarryInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // The info is replaced as a whole and timestamped for the countdown.
            m_Info = msg.stBody.stCSResGetCountryCarryInfo;
            m_fInfoTime = Time.realtimeSinceStartup;
            // Info can switch the running state on but never off.
            if (m_Info.bForceOpen != 0 || m_Info.bDisplayBatton != 0)
            {
                m_bCarryRunning = true;
            }
            // Polling stops once the player has no car.
            if (!IsJoinNow())
            {
                m_bAutoRequestEscortInfo = false;
            }

            // Only screens already present are refreshed; nothing is loaded here.
            CountryConveyButton button = GetCountryConveyButton();
            if (button != null)
            {
                button.SetButtonsByStatus();
                button.SetSilverCarImg(GetNPCQuality());
            }
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            CountryConveyUI ui = uiSys != null ? uiSys.GetUI<CountryConveyUI>(UIID.UIID_CountryConveyUI) : null;
            if (ui != null)
            {
                ui.ReInitWhenDataChange();
                ui.RefreshDisplay();
            }
        }

        private void _OnSilverCarReward(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSNotifySilverCarReward reward = msg.stBody.stCSNotifySilverCarReward;
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // The callback uses the reward read from this notice once the screen is loaded.
                uiSys.ReqLoadUI(UIID.UIID_CountryConveyUI, (para, go) =>
                {
                    CountryConveyUI ui = go != null ? go.GetComponent<CountryConveyUI>() : null;
                    if (ui != null)
                    {
                        ui.InitForRewardUI(reward);
                    }
                });
            }
            RequestGetCountryConveyInfo();
        }

        private void _OnBiaoShiInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSNotifyBiaoshiInfo info = msg.stBody.stCSNotifyBiaoshiInfo;
            // The flag is stored even when the button is absent. The skill button gets its
            // cooldown only for a biaoshi.
            m_bBiaoShi = info.bIsBiaoshi != 0;
            CountryConveyButton button = GetCountryConveyButton();
            if (button != null)
            {
                if (m_bBiaoShi)
                {
                    button.EnableArmedEscortSkillButton();
                    button.SetArmedEscortSkillCD(info.iBiaoshiSkillCDTime);
                }
                else
                {
                    button.DisableArmedEscortSkillButton();
                }
            }
        }

        private void _OnBiaoShiSilverCarHurted(CSMsgResult result, CSPKG msg)
        {
            // Failed notices keep the previously stored data.
            if (result == CSMsgResult.NoError)
            {
                m_BiaoShiHurtData = msg.stBody.stCSNotifyBiaoshiSilverCarHurted;
            }
        }
        #endregion
    }
}
