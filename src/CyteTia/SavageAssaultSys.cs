/*
 * Client-side controller for the 南蛮 invasion event. It loads three config tables, wires network
 * handlers and NPC talk callbacks, and caches the server's phase, info, history and battle
 * messages. It then turns those messages into UI loads, prompts, timers and events for other
 * systems. Initialize registers everything and starts the three asynchronous table loads, and the
 * service reports Initialized only after all three callbacks have filled their dictionaries.
 * Requests go out through NetworkSys, and replies arrive in matching handlers that store the body
 * in a field (read back by public getters) and then raise FastEvent callbacks. The phase in
 * m_eNanmanStat is written by both the info reply and the phase notification, and it drives
 * remaining-time, window-opening and war-button logic.
 */
#define YLM_LOG_ERROR_ON

using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using System;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    // 南蛮入侵系统
	public class SavageAssaultSys : CyteTia.Framework.IInitializeable, CyteTia.Framework.IServerEventHandler, ISavageAssaultSys
	{
		#region 公共接口
        /// <summary>
        /// Multiplier between the price passed to ReqNanManWarKingBid and the Bid value that is
        /// sent and cached. A price of 5 goes out as 50000, and the same product is written into
        /// the cached bid table when the bid succeeds.
        /// </summary>
        private const int irate = 10000;

		/// <summary>
		/// Keeps its default value from construction until _OnBinLoaded finds all three tables,
		/// then becomes Initialized; UnInitialize sets Shutdown. A table whose load reports an
		/// error leaves this value unchanged.
		/// </summary>
		protected CyteTia.Framework.eServiceState m_eServiceState;
		#endregion

        /// <summary>
        /// Raised only through InvokeKuaFuEvent; subscribers receive the bool that caller passes
        /// in.
        /// </summary>
        private FastEvent<System.Action<bool>> m_OnKuaFuEvent = new FastEvent<System.Action<bool>>();
        public FastEvent<System.Action<bool>> onKuaFuEvent { get { return m_OnKuaFuEvent; } }


        /// <summary>
        /// Prefab paths chosen by CreateEffect for EnumEffectType.Effect_Musician and
        /// Effect_Treasure respectively.
        /// </summary>
        private const string STR_EFFECT_MUSICIAN = "Resources/Effect/Common/yueshitexiao.prefab";
        private const string STR_EFFECT_TREASURE = "Resources/Effect/Common/baokutexiao.prefab";

        /// <summary>
        /// Created on the first history reply and refilled in place by CloneNetBodyMsg on each
        /// later reply. Null means no history has arrived yet, which makes GetWarRecordDate request
        /// it.
        /// </summary>
        private net.CSResNanManHistory mNanManHistory;    

        //键为衣服的品质id， 此结构已经用表定义了
        private Dictionary<uint, pelnelix.ClientSavageClothesInfo> m_SavageClothesInfo;
        // 南蛮可采集npcid
        private Dictionary<uint, pelnelix.ClientSavageGatherNpc> m_SavageGatherNpcInfo;
        // 南蛮自动寻路配置表
        private Dictionary<uint, pelnelix.SavageAutoFindPathConf> m_SavageAutoFindPath;

        /// <summary>
        /// Last battle-info reply, set in _OnNotifyNanManBattleInfo and read back through
        /// GetCSResNanManBattleInfo.
        /// </summary>
        private net.CSResNanManBattleInfo _CSResNanManBattleInfo;
        /// <summary>
        /// Last invade-command notification, exposed by GetNotifyInvadeCommand.
        /// </summary>
        private net.CSNotifyInvadeCommand _CSNotifyInvadeCommand;
        /// <summary>
        /// Last phase notification. Besides the phase, it carries the end time, source and
        /// destination world ids, and the FinishOpt and HideNtyUI switches that
        /// _OnNotifyNanManStateWar reads.
        /// </summary>
        private net.CSNotifyNanmanStat _CSNotifyNanmanStat;
        /// <summary>
        /// Set when UpdateFightSAWarUI switches the task panel to its SAWar toggle. The panel is
        /// switched back to Task only once, and only if this class made that change.
        /// </summary>
        private bool mKuFuUILeftFlag;
        /// <summary>
        /// Set when UpdateFightSAWarUI requests the war guide UI during the fight phase, so that UI
        /// is destroyed later only if this class asked for it.
        /// </summary>
        private bool mKuFuUIGuidFlag;
        /// <summary>
        /// These four flags each let one phase prompt in _OnNotifyNanManStateWar appear once per
        /// cycle. Repeated notifications of the same phase skip the prompt, and a CLOSE
        /// notification resets all four.
        /// </summary>
        private bool mStateNoteKingBID;
        private bool mStateNoteSignUp;
        private bool mStateNotePreFight;
        private bool mStateNoteFight;
        /// <summary>
        /// Latest info reply. Its per-phase sub-records supply end times for GetRemainTime. The
        /// sign-up and bid replies edit them in place, so cached counts follow a successful action
        /// without another request.
        /// </summary>
        private net.CSResNanmanInfo _CSResNanmanInfo;
        /// <summary>
        /// Latest choose-target reply, kept even when its Result reports failure.
        /// </summary>
        private net.CSResNanmanKingChooseTarget _CSResNanmanKingChooseTarget;
        /// <summary>
        /// Current phase, written by _RecvNanManInfo, _OnNotifyNanManStateWar and
        /// NotifyChooseZoneLunKongEvent; whichever ran last wins.
        /// </summary>
        private net.EnmNanmanStat m_eNanmanStat;
        /// <summary>
        /// Price from the most recent bid request. The bid reply handler reuses it, because that
        /// handler does not read a price back from the message.
        /// </summary>
        private int iCurBIDPrice;
        /// <summary>
        /// World list from the last world-list reply, exposed by GetCSResNanmanWorldList for the
        /// zone chooser that the same reply loads.
        /// </summary>
        private net.CSResNanmanWorldList _CSResNanmanWorldList;

        private FastEvent<OnRecordChangedCallback> m_OnRecordChanged = new FastEvent<OnRecordChangedCallback>();
        private FastEvent<OnRecvNanManEventCallback> m_RecvNanManEventCallback = new FastEvent<OnRecvNanManEventCallback>();
        private FastEvent<OnNanManGuideEvent> m_NanManGuideEvent = new FastEvent<OnNanManGuideEvent>();
        private FastEvent<OnNanManStateChangeEvent> m_NanManStateChangeEvent = new FastEvent<OnNanManStateChangeEvent>();
        /// <summary>
        /// Maps world id to display name and is rebuilt wholesale by each group-world-name reply.
        /// GetSerVerNameByWorldID falls back to the login server list on a miss.
        /// </summary>
        private Dictionary<int, string> m_ServerNameList = new Dictionary<int, string>();
        /// <summary>
        /// Holds -1 until ReqNanManInfo first runs, then the hero's country id. The sign-up and bid
        /// replies compare cached entries against it, so they only find the hero's entry after
        /// ReqNanManInfo has set it.
        /// </summary>
        private int iHeroCountryID = -1;
        /// <summary>
        /// Holds -1 until a choose-target reply succeeds, then the chosen world id. It is passed
        /// along with every later choose-target event, including failed ones.
        /// </summary>
        private int iChooseZoneID = -1;

        /// <summary>
        /// String table delivered with the auto-find-path table; stays null until that load
        /// succeeds.
        /// </summary>
        private BinStringTable m_AutoFindPathBinStringTable;
        public BinStringTable AutoFindPathBinStringTable
        {
            get
            {
                return this.m_AutoFindPathBinStringTable;
            }
        }

        public uint uiServiceLevel { get; set; }

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// Returns a constant and ignores uiServiceLevel.
        /// </summary>
        public uint GetServiceLevel()
        {
            return 2;
        }

        /// <summary>
        /// The connection callbacks required by IServerEventHandler do nothing, so cached war state
        /// is left untouched across disconnects and reconnects.
        /// </summary>
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
        }

        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
        }

        /// <summary>
        /// Runs on every role login and re-requests the group world names, so m_ServerNameList is
        /// refreshed for the logged-in role.
        /// </summary>
        private void OnRoleLoginDelegateHandler()
        {
            RequestNanmanGroupWorldNameInfo();
        }

        /// <summary>
        /// Builds the clothes table keyed by QualityID. On a loader error it logs and returns with
        /// the dictionary still null. _OnBinLoaded then never reaches Initialized, and every method
        /// that reads this table would throw a NullReferenceException.
        /// </summary>
        private void OnSavageClothBinLoadedCallback(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_SavageClothesInfo = new Dictionary<uint, pelnelix.ClientSavageClothesInfo>();

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                // The as-cast skips rows of any other type without logging.
                pelnelix.ClientSavageClothesInfo info = listLoadedBinData[i] as pelnelix.ClientSavageClothesInfo;
                if (info != null)
                {
                    // For a duplicated QualityID, the first row stays and each later one is only
                    // logged.
                    if (m_SavageClothesInfo.ContainsKey(info.QualityID))
                    {
                        Debug.Error("南蛮圣衣表中配置了重复的品质ID【{0}】", info.QualityID);
                    }
                    else
                    {
                        m_SavageClothesInfo.Add(info.QualityID, info);
                    }
                }
            }

            _OnBinLoaded();
        }

        /// <summary>
        /// Same pattern for the gatherable NPC table, keyed by NpcNO. CanAddedToGatherList and
        /// IsSavageGatherNpc read it without a null check, so they need this load to have
        /// succeeded.
        /// </summary>
        private void OnSavageGatherNpcBinLoadedCallback(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_SavageGatherNpcInfo = new Dictionary<uint, pelnelix.ClientSavageGatherNpc>();

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                pelnelix.ClientSavageGatherNpc info = listLoadedBinData[i] as pelnelix.ClientSavageGatherNpc;
                if (info != null)
                {
                    if (m_SavageGatherNpcInfo.ContainsKey(info.NpcNO))
                    {
                        Debug.Error("南蛮可采集NPC表中配置了重复的NPCNO【{0}】", info.NpcNO);
                    }
                    else
                    {
                        m_SavageGatherNpcInfo.Add(info.NpcNO, info);
                    }
                }
            }

            _OnBinLoaded();
        }

        /// <summary>
        /// Keyed by BtnId. It also keeps the accompanying string table for
        /// AutoFindPathBinStringTable.
        /// </summary>
        private void OnSavageAutoFindPathBinLoadedCallback(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Stored before the rows are parsed, so the string table is available even if every
            // row turns out to be a duplicate or the wrong type.
            m_AutoFindPathBinStringTable = binStringTable;
            m_SavageAutoFindPath = new Dictionary<uint, pelnelix.SavageAutoFindPathConf>();

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                pelnelix.SavageAutoFindPathConf info = listLoadedBinData[i] as pelnelix.SavageAutoFindPathConf;
                if (info != null)
                {
                    if (m_SavageAutoFindPath.ContainsKey(info.BtnId))
                    {
                        Debug.Error("南蛮自动寻路表中有按钮id重复【{0}】", info.BtnId);
                    }
                    else
                    {
                        m_SavageAutoFindPath.Add(info.BtnId, info);
                    }
                }
            }

            _OnBinLoaded();
        }

        /// <summary>
        /// Called by each of the three load callbacks, which can finish in any order, so it waits
        /// until all three dictionaries exist. Example: with the clothes and NPC tables done and
        /// the path table pending, it returns; the path callback's later call flips the state.
        /// </summary>
        private void _OnBinLoaded()
        {            
            if ( m_SavageClothesInfo == null || m_SavageGatherNpcInfo == null || m_SavageAutoFindPath == null )
            {
                return;
            }
            
            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }
        
        /// <summary>
        /// Registers network handlers, hooks and talk callbacks first and starts the table loads
        /// last, so a message that arrives during loading already has a handler. The
        /// table-dependent getters still need the loads to finish.
        /// </summary>
        public void Initialize()
        {
            RegisterMsgHandlers();

            WarGambleMgr.Instance.Init();

            if (Singleton<GameState>.Instance != null)
            {
                // OnChangeScene runs at the end of each game-state change to refresh the war UI
                // and fire scene guide events.
                Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(this.OnChangeScene);
            }

            IBaseProtocalSys pSys = (IBaseProtocalSys)CyteTia.Framework.GameKernel.Get(EServiceType.BaseProtocalSys);
            // Removing before adding keeps a single subscription if Initialize is called again;
            // removing a delegate that is not subscribed has no effect.
            pSys.m_RoleLoginEventHandler -= new Action(OnRoleLoginDelegateHandler);
            pSys.m_RoleLoginEventHandler += new Action(OnRoleLoginDelegateHandler);

            // Each talk action is unregistered before it is registered for the same reason, so a
            // repeated Initialize does not stack callbacks.
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.SavageAssaultCommitMusician);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.SavageAssaultCommitMusician, OnReqCommitMusician);

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.SavageAssaultCommitTreasure);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.SavageAssaultCommitTreasure, OnReqCommitTreasure);

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.SavageAssaultReqMusicianAward);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.SavageAssaultReqMusicianAward, OnReqMusicianAward);

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.SavageAssaultReqTreasureAward);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.SavageAssaultReqTreasureAward, OnReqTreasureAward);

            // Phase, sign-up, king, history and world-name protocols live in a second registration
            // set, which UnRegisterNanManProtol undoes.
            RegisterNanManProtol();

			// The three loads are asynchronous; their callbacks fill the dictionaries and call
			// _OnBinLoaded.
			BinFileLoader.LoadBinFileData<pelnelix.ClientSavageClothesInfo>("BinFile/nanman/c_ClientSavageClothesInfo.bytes", OnSavageClothBinLoadedCallback);
			BinFileLoader.LoadBinFileData<pelnelix.ClientSavageGatherNpc>("BinFile/nanman/c_ClientSavageGatherNpc.bytes", OnSavageGatherNpcBinLoadedCallback);
            BinFileLoader.LoadBinFileData<pelnelix.SavageAutoFindPathConf>("BinFile/nanman/c_SavageAutoFindPathConf.bytes", OnSavageAutoFindPathBinLoadedCallback);
        }

        /// <summary>
        /// Reverses Initialize: marks the service Shutdown, drops hooks and handlers, and clears
        /// the cached sign material so it is reloaded after a later Initialize.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;

            IBaseProtocalSys pSys = (IBaseProtocalSys)CyteTia.Framework.GameKernel.Get(EServiceType.BaseProtocalSys);
            pSys.m_RoleLoginEventHandler -= new Action(OnRoleLoginDelegateHandler);

            NPCDialog.m_EventOnShowNPCDialog -= new NPCDialog.OnShowNPCDialogCallback(this._OnShowNpcDialog);

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.CityWarBid);
            UnRegisterMsgHandlers();

            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(this.OnChangeScene);
            }
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.SavageAssaultCommitMusician);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.SavageAssaultCommitTreasure);

            WarGambleMgr.Instance.UnInit();

            UnRegisterNanManProtol();

            m_nanmanSignMaterial = null;
        }
        /// <summary>
        /// Handlers for clothes purchase, battle info, phase notifications, commits, score updates
        /// and award replies, all on the game server connection.
        /// </summary>
        private void RegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_NANMAN_STAT, _OnNotifyNanManStateWar, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_BUY_CLOTHES, OnResBuyNanmanClothes, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_BATTLE_INFO, _OnNotifyNanManBattleInfo, eYlmConnectorType.GameSvr);
            // CS_NOTIFY_INVADE_COMMAND gets a second handler in RegisterNanManProtol. Storing the
            // command and loading its UI happen in _OnNotifyInvadeCommand, registered here.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_INVADE_COMMAND, _OnNotifyInvadeCommand, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_COMMIT_TREASURE, OnResCommitTreasure, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_COMMIT_MUSICIAN, OnResCommitMusician, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_NANMAN_SCORE_PLAT, OnNotifyNanmanScroePlat, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEFENCER_COUNTRY_NANMAN_INFO_CHANGE, OnNotifyDefencerCountryNanmanInfoChange, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_MUSICIAN_AWARD, OnResMusicianAward, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_TREASURE_AWARD, OnResTreasureAward, eYlmConnectorType.GameSvr);
        }

        private void UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_NANMAN_STAT, _OnNotifyNanManStateWar, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_BUY_CLOTHES, OnResBuyNanmanClothes, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_BATTLE_INFO, _OnNotifyNanManBattleInfo, eYlmConnectorType.GameSvr);  
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_INVADE_COMMAND, _OnNotifyInvadeCommand, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_COMMIT_TREASURE, OnResCommitTreasure, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_COMMIT_MUSICIAN, OnResCommitMusician, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_NANMAN_SCORE_PLAT, OnNotifyNanmanScroePlat, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_DEFENCER_COUNTRY_NANMAN_INFO_CHANGE, OnNotifyDefencerCountryNanmanInfoChange, eYlmConnectorType.GameSvr);            
        }

        #region 南蛮入侵

        /// <summary>
        /// Fired with true both when cached history is reused and when a history reply lands, so
        /// listeners read GetSavageAssaultHistoryData on either path.
        /// </summary>
        public FastEvent<OnRecordChangedCallback> OnRecordChanged
        {
            get { return m_OnRecordChanged; }
        }

        /// <summary>
        /// Carries an ERecvSAInfoType plus two ints whose meaning depends on the type. For example,
        /// EM_SA_KINGCHOOSETARGET passes the Result and the chosen world id.
        /// </summary>
        public FastEvent<OnRecvNanManEventCallback> RecvNanManEventCallback
        {
            get { return m_RecvNanManEventCallback; }
        }

        /// <summary>
        /// Guide triggers raised on scene entry and on score updates, each with a GuideEventID and
        /// two int arguments.
        /// </summary>
        public FastEvent<OnNanManGuideEvent> NanManGuideEvent
        {
            get { return m_NanManGuideEvent; }
        }

        /// <summary>
        /// Raised with the new phase after each phase notification.
        /// </summary>
        public FastEvent<OnNanManStateChangeEvent> NanManStateChangeEvent
        {
            get { return m_NanManStateChangeEvent; }
        }

        /// <summary>
        /// Visibility predicate handed to the war button; it returns true for every type.
        /// </summary>
        public bool CanWarButtonShow(int eType)
        {
            bool bResult = true;
            return bResult;
        }


        /// <summary>
        /// Picks the end timestamp of the current phase from the cached info reply, converts it to
        /// local time and subtracts the current server time. Only a positive gap produces text and
        /// updates iRemainTotalSecond. Otherwise the empty string is returned and the ref value is
        /// left as the caller passed it. Example: an end time 125 s ahead returns the formatted 125
        /// s and sets the ref to 125.
        /// </summary>
        public string GetRemainTime(ref int iRemainTotalSecond)
        {
            int iLefTime = 0;

            switch (this.CurNanmanStat)
            {
                // CLOSE, FIGHT and STOP, and any phase with no cached info, leave the timestamp at
                // 0 before conversion.
                case net.EnmNanmanStat.ENM_NANMAN_STAT_CLOSE:
                case net.EnmNanmanStat.ENM_NANMAN_STAT_FIGHT:
                    break;
                case net.EnmNanmanStat.ENM_NANMAN_STAT_KING_BID:
                    if (null != this._CSResNanmanInfo)
                    {
                        iLefTime = this._CSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.EndTime;
                    }
                    break;
                case net.EnmNanmanStat.ENM_NANMAN_STAT_SIGN_UP:
                    if (null != this._CSResNanmanInfo && null != this._CSResNanmanInfo.NanmanInfo.NanmanInfoSignUp)
                    {
                        iLefTime = this._CSResNanmanInfo.NanmanInfo.NanmanInfoSignUp.EndTime;
                    }
                    break;
                case net.EnmNanmanStat.ENM_NANMAN_STAT_PRE_FIGHT:
                    if (null != this._CSResNanmanInfo)
                    {
                        iLefTime = this._CSResNanmanInfo.NanmanInfo.NanmanInfoPreFight.EndTime;
                    }
                    break;
                case net.EnmNanmanStat.ENM_NANMAN_STAT_STOP:
                    break;
            }

            DateTime dt = TimeUtility.UtcTimeStampToLocalDateTime(iLefTime);
            TimeSpan ts = dt.Subtract(TimeUtility.GetServerCurrentDateTime());
            // Truncated to whole seconds, so a gap of 0.9 s becomes 0 and yields the empty string.
            iLefTime = (int)ts.TotalSeconds;
            string leftTimeStr = String.Empty;
            if (iLefTime > 0)
            {
                leftTimeStr = TimeUtility.GetLeftTimeString(iLefTime);
                iRemainTotalSecond = iLefTime;
            }
            return leftTimeStr;
        }
        public net.EnmNanmanStat CurNanmanStat
        {
            get { return this.m_eNanmanStat; }
        }

        /// <summary>
        /// Click and prompt target for the bid, sign-up and pre-fight phases. It defers to
        /// OpenCurSavageAssaultInfoUI, whose reply path decides which window appears.
        /// </summary>
        public void OpenKingBIDUI(object para = null)
        {
            this.OpenCurSavageAssaultInfoUI(para);
        }

        /// <summary>
        /// Acts on the cached phase. Outside FIGHT it requests fresh info, and _RecvNanManInfo
        /// opens the window for whatever phase the server reports. In FIGHT it requests battle
        /// info, whose reply opens the fight UI. CLOSE also shows a not-open popup before
        /// requesting.
        /// </summary>
        public void OpenCurSavageAssaultInfoUI(object para = null)
        {
            IGameTextManager pTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            switch (this.CurNanmanStat)
            {
                case net.EnmNanmanStat.ENM_NANMAN_STAT_CLOSE:
                    if( null != pTextMgr )
			        {
				        pTextMgr.ShowGameText("戰爭未開啓", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
			        }
                    this.ReqNanManInfo();
                    break;
                case net.EnmNanmanStat.ENM_NANMAN_STAT_KING_BID:
                case net.EnmNanmanStat.ENM_NANMAN_STAT_SIGN_UP:
                case net.EnmNanmanStat.ENM_NANMAN_STAT_PRE_FIGHT:
                case net.EnmNanmanStat.ENM_NANMAN_STAT_STOP:
                    this.ReqNanManInfo();
                    break;
                case net.EnmNanmanStat.ENM_NANMAN_STAT_FIGHT:
                    if (null != pTextMgr)
                    {
                        pTextMgr.ShowGameText("戰爭進行中...", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
                    }
                    this.OpenFightCallback();
                    break;
            }
        }

        #region 预言显示
        void ShowForecastUI()
        {
            // 预言UI
            IUISys pSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            if (pSys != null)
                pSys.ReqLoadUI(UIID.UIID_KINGSIGNUPSAVAGEASSAULTWAR);
        }
        #endregion
        /// <summary>
        /// 本方是否为南蛮跨服
        /// </summary>
        /// <returns></returns>
        public bool IsNanmanKuafu(SceneActor actor = null)
        {
            // Reads the given actor, or the hero when none is passed, and returns true only when
            // its NANMAN_STATE byte equals 1. With no actor manager or hero, it returns false.
            bool bResult = false;
            SceneActor pActor = null;
            if (actor == null)
            {
                IActorManager mrg = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                if (null != mrg)
                {
                    pActor = mrg.GetHero();
                }
            }
            else
            {
                pActor = actor;
            }

            if (null != pActor)
            {
                ActorAttribute at = pActor.Attribute;
                byte iInNanMan = at.GetByteAttribute((int)ACTOR_PROPERTY.ACTOR_PROP_NANMAN_STATE);
                if (iInNanMan == 1)
                {
                    // 西方玩家
                    bResult = true;
                }
            }
            return bResult;
        }

        public bool IsInKuaFuState(SceneActor actor = null)
        {
            // Resolves the actor the same way as IsNanmanKuafu but returns true for any
            // NANMAN_STATE other than ENM_NANMAN_COUNTRY_NONE. Example: a state of 2 makes this
            // true and IsNanmanKuafu false.
            bool bResult = false;
            SceneActor pActor = null;
            if (actor == null)
            {
                IActorManager mrg = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                if (null != mrg)
                {
                    pActor = mrg.GetHero();
                }
            }
            else
            {
                pActor = actor;
            }

            if (null != pActor)
            {
                ActorAttribute at = pActor.Attribute;
                byte iInNanMan = at.GetByteAttribute((int)ACTOR_PROPERTY.ACTOR_PROP_NANMAN_STATE);
                if (iInNanMan != (int)net.EnmNanmanCountry.ENM_NANMAN_COUNTRY_NONE)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        public bool IsNanmanLeader(SceneActor actor = null)
        {
            // True only when OFFICER_CG_POSITION is 1 on the resolved actor; false when no actor
            // can be found.
            bool bResult = false;
            SceneActor pActor = null;
            if (actor == null)
            {
                IActorManager mrg = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                if (null != mrg)
                {
                    pActor = mrg.GetHero();
                }
            }
            else
            {
                pActor = actor;
            }

            if (null != pActor)
            {
                ActorAttribute at = pActor.Attribute;
                int iPosition = at.GetIntAttribute((int)ACTOR_PROPERTY.ACTOR_PROP_OFFICER_CG_POSITION);
                if (iPosition == 1)
                {
                    bResult = true;
                }
            }
            return bResult;
        }
        #region 战况
        public void GetWarRecordDate(bool bSynchronous = false)
        {
            // With no cached history, or when bSynchronous is true, it asks the server, and the
            // reply fires OnRecordChanged. Otherwise it fires OnRecordChanged(true) at once with
            // the cache, so callers handle both cases through the same event.
            if (null == this.mNanManHistory || bSynchronous)
            {
                this.RequestHistoryData();
            }
            else
            {
                if (this.OnRecordChanged != null)
                {
                    this.OnRecordChanged.Invoke(true);
                }
            }
        }

        public net.CSResNanManHistory GetSavageAssaultHistoryData()
        {
            // Null until the first history reply; after that, always the same instance, refilled
            // on each reply.
            return this.mNanManHistory;
        }
		#endregion
        #endregion



        // 某一个npc是否能被添加到自动采集名单中
        public bool CanAddedToGatherList(NPCActor actor)
        {
            // Requires the gatherable NPC table to be loaded. An NPC qualifies only if its NpcNO
            // is in that table with NpcType 1 or 2 and the hero passes IsNanmanKuafu. Both types
            // use the same check, and any other type or an unlisted NPC returns false.
            bool bRtn = false;

            //npc-1初级资源, 是南蛮队伍
            uint npcNo = actor.m_PropertyInfo.NpcNO;
            if (m_SavageGatherNpcInfo.ContainsKey(npcNo))
            {
                if (m_SavageGatherNpcInfo[npcNo].NpcType == 1)
                {
                    if ( this.IsNanmanKuafu() )
                    {
                        bRtn = true;
                    }
                }
                else if (m_SavageGatherNpcInfo[npcNo].NpcType == 2)
                {
                    if (this.IsNanmanKuafu())
                    {
                        bRtn = true;
                    }
                }
            }

            return bRtn;
        }

        // 是否是可采集的npc
        public bool IsSavageGatherNpc(NPCActor actor)
        {
            // A pure membership test: any NpcNO present in the gather table counts, whatever its
            // NpcType or the hero's state.
            bool bRtn = false;
            uint npcNo = actor.m_PropertyInfo.NpcNO;
            if (m_SavageGatherNpcInfo.ContainsKey(npcNo))
            {
                bRtn = true;
            }

            return bRtn;
        }


        /* 获取王国现有国力 */
        public int GetCountrySilver(ref string SilvervalueStr)
        {
            // Follows country system, then base, then the hero's country data. If any link is null
            // it returns 0 and leaves SilvervalueStr as the caller passed it.
            int iSilver = 0;

            ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            if(countrySys != null)
            {
                CountryBase countryBase = countrySys.GetCountryBase();
                if (countryBase != null)
                {
                    CountryBaseData countryBaseData = countryBase.GetHeroCountryBaseData();
                    if (countryBaseData != null)
                    {
                        iSilver = countryBaseData.iCountrySilver;
                        SilvervalueStr = TextUtility.GetSilverStr(iSilver);
                    }
                }
            }
            
            return iSilver;
        }

        /* 可否展示购买圣衣入口 */
        public bool CanShowBuySavageClothEntrance()
        {
            // True only for IsNanmanKuafu heroes whose NANMAN_CLOTHES_TYPE attribute is below 3. A
            // value of 2 shows the entrance; 3 hides it.
            bool bResult = false;

            if ( this.IsNanmanKuafu() )
            {
                IActorManager pActorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                if (null != pActorMgr)
                {
                    SceneActor pActor = pActorMgr.GetHero();
                    if (null != pActor)
                    {
                        int NanManClothesLevel = pActor.Attribute.GetIntAttribute((int)ACTOR_PROPERTY.ACTOR_PROP_NANMAN_CLOTHES_TYPE);
                        if (NanManClothesLevel < 3)
                        {
                            bResult = true;
                        }
                    }
                }
            }

            return bResult;
        }

        /* 请求购买南蛮圣衣 */
        public void ReqBuyNanmanClothes(uint uiClothesQuality)
        {
            // Checks the hero's balance locally before sending, using the currency type of the
            // quality's row. Gold compares against bind gold and offers a recharge on shortfall.
            // Silver compares against silver and shows an OK-only box. Any other currency logs and
            // sends nothing. Example: price 200 with bind gold 150 gives a recharge prompt and no
            // request. The actor manager and hero must exist.
            if (m_SavageClothesInfo.ContainsKey(uiClothesQuality))
            {
                ActorAttribute pActorAttr = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute;

                // 购买圣衣时货币类型为1时是从绑定金币里扣，为3时是从储备金里扣, 其它不管
                if (m_SavageClothesInfo[uiClothesQuality].CurrencyType == (int)ActorAttribute.PropType.GOLD)
                {
                    long iBindGlod = pActorAttr.GetLongAttribute((int)ACTOR_PROPERTY.ACTOR_PROP_BIND_GOLD);
                    if (iBindGlod < m_SavageClothesInfo[uiClothesQuality].Price)
                    {
                        GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                                    ENMGameTextID.TEXTID_NOT_ENOUGH_GOLD_TO_BUT_SAVAGE_CLOTH,
                                                    true, NotEnoughGoldToBuySavageClothCallback);
                        return;
                    }
                }
                else if (m_SavageClothesInfo[uiClothesQuality].CurrencyType == (int)ActorAttribute.PropType.SILVER)
                {
                    long iBindSilver = pActorAttr.GetLongAttribute((int)ACTOR_PROPERTY.ACTOR_PROP_SILVER);
                    if (iBindSilver < m_SavageClothesInfo[uiClothesQuality].Price)
                    {
                        GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK,
                                                ENMGameTextID.TEXTID_NOT_ENOUGH_SILVER_TO_BUT_SAVAGE_CLOTH,
                                                true);
                        return;
                    }
                }
                else
                {
                    Debug.Error("Currency Type 【{0}】not support when bug Savage Cloth", m_SavageClothesInfo[uiClothesQuality].CurrencyType);
                    return;
                }

                // do request
                net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_BUY_CLOTHES, 0);
                // The request carries only the quality id; the local balance check above does not
                // travel with it.
                pkg.stBody.stCSReqBuyNanManClothes.iQualityID = (int)uiClothesQuality;

                Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
            }
            else
            {
                Debug.Error("Savage Cloth ID 【{0}】 is invalid", uiClothesQuality);
            }
        }


        /* 圣衣请求的服务端消息回复 */
        void OnResBuyNanmanClothes(CSMsgResult result, net.CSPKG msg)
        {
            // A transport failure only logs. A non-zero iResult is itself shown as a game text id,
            // so server result codes index the text table; zero shows the purchase-success text.
            if (result != CSMsgResult.NoError)
            {
                Debug.Error("OnResBuyNanmanClothes error");
                return;
            }

            net.CSResBuyNanManClothes body = msg.stBody.stCSResBuyNanManClothes;
            if (body.iResult != 0)
            {
                GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).ShowGameText((ENMGameTextID)body.iResult);
            }
            else
            {
                GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).ShowGameText((ENMGameTextID)ENMGameTextID.TEXTID_BUY_SAVAGE_CLOTH_SUCCESS);
            }
        }

        /* 获取南蛮圣衣的名字 */
        public string GetSavageClothName( uint uiClothesQuality)
        {
            // Returns the empty string for an unknown quality or a missing props system. Otherwise
            // the hero's gender picks ManEquipID for male and WomanEquipID for any other value,
            // and the equipment's name is returned.
            string strName = string.Empty;
            if (m_SavageClothesInfo.ContainsKey(uiClothesQuality))
            {
                byte gender = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute.GetByteAttribute((int)ACTOR_PROPERTY.ACTOR_PROP_GENDER);
                int iEquipID = gender == (int)ACTOR_PROPERTY.MALE ? m_SavageClothesInfo[uiClothesQuality].ManEquipID : m_SavageClothesInfo[uiClothesQuality].WomanEquipID;

                IGamePropsSys propsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                if (propsSys != null)
                {
                    ClientEquipBaseInfo equipInfo = propsSys.GetPropsEquipBaseAttrByItemID((uint)iEquipID);
                    strName = equipInfo.EquipName;
                }
            }

            return strName;
        }

        public pelnelix.SavageAutoFindPathConf GetSavageAutoFindPathByBtnId(uint btnid)
        {
            // Returns null and logs on a miss, so callers must handle null.
            pelnelix.SavageAutoFindPathConf ret = null;
            if (!m_SavageAutoFindPath.TryGetValue(btnid, out ret))
            {
                Debug.Error("南蛮自动寻路表中不存在按钮id【{0}】", btnid);
            }
            return ret;
        }

        /* 获取南蛮圣衣的效果 */
        public string GetSavageClothEffectDesc(uint uiClothesQuality)
        {
            // Same gender-based equipment lookup as GetSavageClothName, but returns the equipment
            // description.
            string strDesc = string.Empty;
            if (m_SavageClothesInfo.ContainsKey(uiClothesQuality))
            {
                byte gender = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute.GetByteAttribute((int)ACTOR_PROPERTY.ACTOR_PROP_GENDER);
                int iEquipID = gender == (int)ACTOR_PROPERTY.MALE ? m_SavageClothesInfo[uiClothesQuality].ManEquipID : m_SavageClothesInfo[uiClothesQuality].WomanEquipID;

                IGamePropsSys propsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                if (propsSys != null)
                {
                    ClientEquipBaseInfo equipInfo = propsSys.GetPropsEquipBaseAttrByItemID((uint)iEquipID);
                    strDesc = equipInfo.Describe ;
                }
            }

            return strDesc;
        }

        /* 获取南蛮圣衣的价格 */
        public string GetSavageClothPrice(uint uiClothesQuality)
        {
            // Formats the row's price through the currency system for that currency type and
            // appends 金 only for the gold type. An unknown quality gives the empty string.
            string strPrice = string.Empty;
            if (m_SavageClothesInfo.ContainsKey(uiClothesQuality))
            {
                System.Text.StringBuilder clientMoneyStr = new System.Text.StringBuilder();
                int iValue = m_SavageClothesInfo[uiClothesQuality].Price;
                int iCurrencyType = m_SavageClothesInfo[uiClothesQuality].CurrencyType;

                clientMoneyStr.Append(GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys).GetCurrencyShowedString(iValue, (enmClientMoneyType)iCurrencyType));
                if (iCurrencyType == (int)ActorAttribute.PropType.GOLD)
                {
                    clientMoneyStr.Append("金");
                }

                strPrice = clientMoneyStr.ToString();
            }

            return strPrice;
        }

        /* 获取南蛮圣衣的价格对应的货币类型 */ 
        public Sprite GetSavageClothCurrencyIcon(uint uiClothesQuality)
        {
            Sprite sprIcon = null;
			
            // Null for an unknown quality; otherwise the icon the currency system returns for the
            // row's currency type.
            if (m_SavageClothesInfo.ContainsKey(uiClothesQuality))
            {
                int iType = m_SavageClothesInfo[uiClothesQuality].CurrencyType;
                sprIcon = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys).GetCurrencyIcon((enmClientMoneyType)iType);
            }

            return sprIcon;
        }

        /// <summary>
        /// Confirm callback of the not-enough-gold box; opens the recharge window.
        /// </summary>
        void NotEnoughGoldToBuySavageClothCallback(object para)
        {
            // do charge.
            RechargeUI.Show();
        }

        /// <summary>
        /// Second registration set, covering sign-up, king convene, world list, target choice,
        /// bidding, info, war statements, history and group world names.
        /// </summary>
        private void RegisterNanManProtol()
        {
            // 预言+选王
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_SIGN_UP, _RecvSignUpNanManWar, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_KING_CONVENE, _RecvNanManWarKingConvene, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_WORLD_LIST, _RecvOpenNanManWarKingChooseTarget, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_KING_CHOOSE_TARGET, _RecvNanManWarKingChooseTarget, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_KING_BID, _RecvNanManWarKingBid, eYlmConnectorType.GameSvr);
            // Shares CS_NOTIFY_INVADE_COMMAND with the _OnNotifyInvadeCommand registration in
            // RegisterMsgHandlers; storing the command and loading its UI happen there.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_INVADE_COMMAND, _RecvNotifyKingCommand, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_INFO, _RecvNanManInfo, eYlmConnectorType.GameSvr);

            // Attacker and defender statements open separate result windows.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NANMAN_NOTIFY_INVADER_STATEMENTS, _RecvSAFinishInfo_AttackSide, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NANMAN_NOTIFY_DEFENDER_STATEMENTS, _RecvSAFinishInfo_DefendSide, eYlmConnectorType.GameSvr);

            // 战况保存
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_HISTORY, _OnNotifyHistoryData, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_GROUP_WORLD_NAME_INFO, _RecvNanmanGroupWorldNameInfo, eYlmConnectorType.GameSvr);
        }
        
        private void UnRegisterNanManProtol()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_SIGN_UP, _RecvSignUpNanManWar, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_KING_CONVENE, _RecvNanManWarKingConvene, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_KING_CHOOSE_TARGET, _RecvNanManWarKingChooseTarget, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_KING_BID, _RecvNanManWarKingBid, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_INVADE_COMMAND, _RecvNotifyKingCommand, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_INFO, _RecvNanManInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_WORLD_LIST, _RecvOpenNanManWarKingChooseTarget, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NANMAN_NOTIFY_INVADER_STATEMENTS, _RecvSAFinishInfo_AttackSide, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NANMAN_NOTIFY_DEFENDER_STATEMENTS, _RecvSAFinishInfo_DefendSide, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_HISTORY, _OnNotifyHistoryData, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_NANMAN_GROUP_WORLD_NAME_INFO, _RecvNanmanGroupWorldNameInfo, eYlmConnectorType.GameSvr);
        }

        // 王者宣言消息
        void _NotifyNanManWarKingConvene(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            if (msg == null) return;

            net.CSNotifyNanmanKingConvene body = msg.stBody.stCSNotifyNanmanKingConvene;
            if (null == body) return;

            if (this.m_RecvNanManEventCallback != null)
            {
                this.m_RecvNanManEventCallback.Invoke(ERecvSAInfoType.EM_SA_KINGCONVENE, body.TextID, 0);
            }
        }


 

        // 请求南蛮组队服务器名称
        private void RequestNanmanGroupWorldNameInfo()
        {
            // Sent on every role login; the reply replaces m_ServerNameList.
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_GROUP_WORLD_NAME_INFO, 0);

            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
        }

        // 服务器回复 南蛮组队服务器名称响应
        void _RecvNanmanGroupWorldNameInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            if (msg == null) return;

            net.CSResNanmanGroupWorldNameInfo body = msg.stBody.stCSResNanmanGroupWorldNameInfo;
            if (null == body) return;

            // The map is cleared first, so world ids missing from this reply disappear. Only the
            // first body.Count entries of WorldList are read. Dictionary.Add throws
            // ArgumentException if one reply lists the same WorldID twice.
            this.m_ServerNameList.Clear();
            for (int i = 0; i < body.Count; i++)
            {
                this.m_ServerNameList.Add(body.WorldList[i].WorldID, StringUtility.UTF8BytesToString(ref body.WorldList[i].WorldName));
            }
        }


        // 请求预言
        // 注意!!!! 使用的时候 只需要请求一次就可以!!!!!
        public void ReqNanManInfo()
        {
            // The hero's country is cached once here for the later sign-up and bid replies; -1
            // marks it as not yet read.
            if (-1 == this.iHeroCountryID)
                this.iHeroCountryID = ActorUtility.GetHeroCountryID();

            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_INFO, 0);

            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
        }

        public net.CSResNanmanInfo GetNanmanInfo()
        {
            return this._CSResNanmanInfo;
        }

        // 服务器回复 预言信息
        void _RecvNanManInfo(CSMsgResult result, net.CSPKG msg)
        {
            // Stores the whole reply, takes the phase from it, then opens the matching window. The
            // waiting window is destroyed first in every case, so a CLOSE reply reloads it and any
            // other phase leaves it closed.
            if (result != CSMsgResult.NoError) return;
            if (msg == null) return;

            this._CSResNanmanInfo = msg.stBody.stCSResNanmanInfo;
            if (null == this._CSResNanmanInfo) return;

            this.m_eNanmanStat = (net.EnmNanmanStat)this._CSResNanmanInfo.NanManStat;

            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys == null) return;

            uiSys.DestroyUI(UIID.UIID_SAVAGE_WAITTINGNEXTWARUI, false);

            switch (this.m_eNanmanStat)
            {
                case net.EnmNanmanStat.ENM_NANMAN_STAT_CLOSE:
                    {
                        // 倒计时
                        uiSys.ReqLoadUI(UIID.UIID_SAVAGE_WAITTINGNEXTWARUI);                       
                    }
                    break;
                case net.EnmNanmanStat.ENM_NANMAN_STAT_KING_BID:
                case net.EnmNanmanStat.ENM_NANMAN_STAT_SIGN_UP:
                case net.EnmNanmanStat.ENM_NANMAN_STAT_PRE_FIGHT:
                case net.EnmNanmanStat.ENM_NANMAN_STAT_STOP:
                    {
                        // Destroying before loading forces the sign-up window to rebuild from the
                        // new info.
                        uiSys.DestroyUI(UIID.UIID_KINGSIGNUPSAVAGEASSAULTWAR, false);
                        uiSys.ReqLoadUI(UIID.UIID_KINGSIGNUPSAVAGEASSAULTWAR);                       
                    }
                    break;
                case net.EnmNanmanStat.ENM_NANMAN_STAT_FIGHT:
                    {
                        uiSys.DestroyUI(UIID.UIID_KINGSIGNUPSAVAGEASSAULTWAR, false);

                        IGameTextManager pTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                        // Without a text manager this returns before OpenFightCallback, so no
                        // battle info is requested.
                        if (null == pTextMgr) return;
                        pTextMgr.ShowGameText("戰爭進行中", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
                        this.OpenFightCallback();
                    }
                    break;
                default:
                    {
                        uiSys.DestroyUI(UIID.UIID_KINGSIGNUPSAVAGEASSAULTWAR, false);
                    }
                    break;
            }

        }



        /// <summary>
        /// The reply is handled by _OnNotifyHistoryData.
        /// </summary>
        public void RequestHistoryData()
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_HISTORY, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Serializes org into a 10240-byte scratch buffer and decodes those bytes into
        /// mNanManHistory. start is reset to 0 between pack and unpack so decoding reads from the
        /// beginning. Returns without work when either argument is null.
        /// </summary>
        private void CloneNetBodyMsg<T>( T org, ref T kCloneResult)where T : net.tsf4g_csharp_interface
        {
            if (null == org || null == kCloneResult) return;
            
            byte[] data = new byte[10240];
			int start = 0;
            org.pack(ref data, data.Length, ref start, 0);
			start = 0;
            mNanManHistory.unpack(ref data, data.Length, ref start, 0);       
        }

        void _OnNotifyHistoryData(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            if (msg == null) return;

            // Created lazily so CloneNetBodyMsg has an object to decode into; its null check on
            // kCloneResult would otherwise stop the copy.
            if (null == this.mNanManHistory)
            {
                this.mNanManHistory = new net.CSResNanManHistory();
            }

            this.CloneNetBodyMsg(msg.stBody.stCSResNanManHistory, ref this.mNanManHistory);

            if (this.m_OnRecordChanged != null)
            {
                this.m_OnRecordChanged.Invoke(true);
            }
        }


        /// <summary>
        /// The reply goes to _RecvSignUpNanManWar.
        /// </summary>
        public void ReqSignUpNanManWar()
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_SIGN_UP, 0);

            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
        }

        void _RecvSignUpNanManWar(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            if (msg == null) return;

            net.CSResNanmanSignup body = msg.stBody.stCSResNanmanSignup;
            if (null == body) return;

            // On success, the hero country's sign-up count in the cached info rises by one, on the
            // first matching entry only, so the UI shows the new count without another info
            // request. Example: Num 4 becomes 5. Without cached info or sign-up data, nothing is
            // edited.
            if (0 == body.Result)
            {
                net.NanmanInfoSignUp signupInfo = (null == this._CSResNanmanInfo) ? null : this._CSResNanmanInfo.NanmanInfo.NanmanInfoSignUp;
                if (null != signupInfo)
                {
                    int signUpCount = signupInfo.SignUpInfo.Length;
                    for (int i = 0; i < signUpCount; i++)
                    {
                        if (iHeroCountryID == signupInfo.SignUpInfo[i].CountryID)
                        {
                            signupInfo.SignUpInfo[i].Num += 1;
                            break;
                        }
                    }
                }
            }

            // The event is raised for failures too, carrying the server Result.
            if (this.m_RecvNanManEventCallback != null)
            {
                this.m_RecvNanManEventCallback.Invoke(ERecvSAInfoType.EM_SA_SIGNUPWAR, body.Result, 0);
            }
        }

        public void ReqNanManWarKingConvene(int iDestWorldID)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_KING_CONVENE, 0);

            // The id is sent as given; no range check is made here.
            pkg.stBody.stCSReqNanmanKingConvene.DestWorldID = iDestWorldID;


            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
        }

        void _RecvNanManWarKingConvene(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            if (msg == null) return;

            net.CSResNanmanKingConvene body = msg.stBody.stCSResNanmanKingConvene;
            if (null == body) return;

            // Forwards Result as an EM_SA_KINGCONVENE event; nothing is cached.
            if (this.m_RecvNanManEventCallback != null)
            {
                this.m_RecvNanManEventCallback.Invoke(ERecvSAInfoType.EM_SA_KINGCONVENE, body.Result, 0);
            }
        }

        public void ReqNanManWarKingChooseTarget(int iDestWorldID)
        {
            // Only positive world ids go to the server; 0 or a negative id shows a local popup
            // instead.
            if (iDestWorldID > 0)
            {
                net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_KING_CHOOSE_TARGET, 0);
                pkg.stBody.stCSReqNanmanKingChooseTarget.DestWorldID = iDestWorldID;

                Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
            }
            else
            {
                IGameTextManager pTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if (null == pTextMgr) return;
                pTextMgr.ShowGameText("選中的目標服務器ID為0", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
            }
        }

        void _RecvNanManWarKingChooseTarget(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            if (msg == null) return;

            // Kept even when Result is non-zero; only a zero Result updates iChooseZoneID.
            this._CSResNanmanKingChooseTarget = msg.stBody.stCSResNanmanKingChooseTarget;
            if (null == this._CSResNanmanKingChooseTarget) return;

            if (0 == _CSResNanmanKingChooseTarget.Result)
            {
                this.iChooseZoneID = _CSResNanmanKingChooseTarget.DestWorldID;
            }


            if (this.m_RecvNanManEventCallback != null)
            {
                // The third argument is iChooseZoneID. After a failure, listeners get the
                // previously chosen id, or -1 if no choice has succeeded yet.
                this.m_RecvNanManEventCallback.Invoke(ERecvSAInfoType.EM_SA_KINGCHOOSETARGET, _CSResNanmanKingChooseTarget.Result, this.iChooseZoneID);
            }
        }

        void _RecvNotifyKingCommand(CSMsgResult result, net.CSPKG msg)
        {
        }


        public void ReqNanManWarKingBid(int iPrice)
        {
            // Remembers the price for the reply handler and sends price × irate, so a price of 3
            // is sent as 30000.
            this.iCurBIDPrice = iPrice;
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_KING_BID, 0);
            pkg.stBody.stCSReqNanmanKingBid.Bid = iPrice * irate;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
        }

        void _RecvNanManWarKingBid(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            if (msg == null) return;

            net.CSResNanmanKingBid body = msg.stBody.stCSResNanmanKingBid;
            if (null == body) return;

            if (0 == body.Result)
            {
                // On success, every cached bid entry of the hero's country is overwritten with the
                // latest requested price × irate. With no cached info, the loop runs zero times.
                int bidCount = (null == this._CSResNanmanInfo) ? 0 : this._CSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.Count;
                for (int i = 0; i < bidCount; i++)
                {
                    if (iHeroCountryID == this._CSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.BidInfo[i].CountryID)
                    {
                        this._CSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.BidInfo[i].Bid = this.iCurBIDPrice * irate;
                    }
                }
            }


            if (this.m_RecvNanManEventCallback != null)
            {
                this.m_RecvNanManEventCallback.Invoke(ERecvSAInfoType.EM_SA_KINGBID, body.Result, 0);
            }
        }


        public void ReqOpenNanManWarKingChooseTarget()
        {
            // The reply stores the world list and opens the zone chooser.
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_WORLD_LIST, 0);


            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
        }

        public net.CSResNanmanWorldList GetCSResNanmanWorldList()
        {
            return this._CSResNanmanWorldList;
        }

        void _RecvOpenNanManWarKingChooseTarget(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            if (msg == null) return;

            this._CSResNanmanWorldList = msg.stBody.stCSResNanmanWorldList;
            if (null == this._CSResNanmanWorldList) return;


            // The list is stored before this event fires and before the chooser UI is requested,
            // so both listeners and the UI can read GetCSResNanmanWorldList.
            if (this.m_RecvNanManEventCallback != null)
            {
                this.m_RecvNanManEventCallback.Invoke(ERecvSAInfoType.EM_SA_REFRESHWORLDLIST, 0, 0);
            }

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (null == uiSys)
                return;
            uiSys.ReqLoadUI(UIID.UIID_SAVAGEASSULTCHOOSEZONE);
        }

        public void RequestWarServer()
        {
            // Asks to enter the battle field; no reply handler for this request is registered in
            // this class.
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_ENTER_BATTLE_FIELD, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
        }
        public void RequestLeaveWarServer()
        {
            // Asks for confirmation first; LeaveWarServer sends the leave request only from the
            // confirm callback.
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "是否返回本服", true, LeaveWarServer);
        }
        private void LeaveWarServer(object para)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_LEAVE_BATTLE_FIELD, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 离开南蛮战场
        /// </summary>
        public void ReqLeaveNanManBattleField()
        {
            // Sends the same leave request as LeaveWarServer, without a confirmation.
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_LEAVE_BATTLE_FIELD, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
        }

        void _OnNotifyForecastWar(CSMsgResult result, net.CSPKG msg)
        {

        }
        void _OnNotifyEndForecastCityWar(CSMsgResult result, net.CSPKG msg)
        {

        }
        void _OnNotifyApplyForecastCityWar(CSMsgResult result, net.CSPKG msg)
        {

        }

        public net.CSNotifyNanmanStat GetNotifyNanmanStat()
        {
            return this._CSNotifyNanmanStat;
        }

        public string GetSerVerNameByWorldID(int uiWorldID)
        {
            string serverName = "Nil";
            // TryGetValue sets serverName to null on a miss, so the "Nil" default never survives; an
            // unknown id falls back to the login server list.
            if (!m_ServerNameList.TryGetValue(uiWorldID, out serverName))
            {
                serverName = EnterGameData.GetSerVerNameByWorldID(uiWorldID);
            }
            return serverName;
        }

        void _OnNotifyNanManStateWar(CSMsgResult result, net.CSPKG msg)
        {
            // Central phase push. It stores the notification and phase and refreshes the task and
            // guide UI. It rebuilds the war button only if something subscribed to
            // m_OnWarBtnStatusChanged. It then raises the phase-change and EM_SA_NOTIFYNANMANSTAT
            // events.
            if (result != CSMsgResult.NoError) return;

            this._CSNotifyNanmanStat = msg.stBody.stCSNotifyNanmanStat;
            this.m_eNanmanStat = (net.EnmNanmanStat)this._CSNotifyNanmanStat.NanManStat;

            UpdateFightSAWarUI();
            if (null != this.m_OnWarBtnStatusChanged)
            {
                WarBtnStatus sInfo = new WarBtnStatus();
                sInfo.m_bAttackerName = string.Empty;
                sInfo.m_bDefenserName = string.Empty;
                GCloud.TdirTreeNode TreeNode;
                // A world id of 0, or one missing from the login node dictionary, leaves the name
                // empty.
                if (this._CSNotifyNanmanStat.SrcWorldID != 0 && EnterGameData.m_dicNodeDictionry.TryGetValue(this._CSNotifyNanmanStat.SrcWorldID, out TreeNode))
                {
                    sInfo.m_bAttackerName = TreeNode.name;
                }
                if (this._CSNotifyNanmanStat.DestWorldID != 0 && EnterGameData.m_dicNodeDictionry.TryGetValue(this._CSNotifyNanmanStat.DestWorldID, out TreeNode))
                {
                    sInfo.m_bDefenserName = TreeNode.name;
                }
                sInfo.m_eGroupShowType = eWarBtnGroupShowType.eShowServer;
                sInfo.m_iWarBattleType = (int)EnumSceneMainBottomButtonType.SAVAGE;
                // The end time is passed as the raw timestamp from the notification.
                sInfo.m_iTime = this._CSNotifyNanmanStat.EndTime;
                sInfo.m_OnCanShowHandler = CanWarButtonShow;
                sInfo.m_ClickPara = null;
                switch (this.m_eNanmanStat)
                {
                    case net.EnmNanmanStat.ENM_NANMAN_STAT_CLOSE:
                        {
                            // CLOSE drops any fight countdown and clears the four note flags, so
                            // the next cycle shows each phase prompt again.
                            sInfo.m_iWarBattleStatus = (int)eSavageAssaultStatus.SAVAGEASSAULT_STAT_UN_OPEN;

                            ITimerManager pTimerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                            if (null != pTimerMgr)
                            {
                                if (pTimerMgr.isHaveTimer(EnmTimerID.SAFight, null))
                                {
                                    pTimerMgr.UnRegisterTimer(EnmTimerID.SAFight, null);
                                }
                            }
                            this.mStateNoteKingBID = false;
                            this.mStateNoteSignUp = false;
                            this.mStateNotePreFight = false;
                            this.mStateNoteFight = false;
                        }
                        break;
                    case net.EnmNanmanStat.ENM_NANMAN_STAT_KING_BID:
                        {
                            sInfo.m_iWarBattleStatus = (int)eSavageAssaultStatus.SAVAGEASSAULT_STAT_TINGSHU;
                            sInfo.m_OnClickHandler = OpenKingBIDUI;

                            // During bidding only the king gets an active button; other players
                            // see it as not open, with no click handler.
                            ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
                            if (countrySys != null && countrySys.IsKing(null))
                            {
                                sInfo.m_iWarBattleStatus = (int)eSavageAssaultStatus.SAVAGEASSAULT_STAT_TINGSHU;
                                // The flag is set even when FinishOpt is non-zero, so a king who
                                // has already acted gets no prompt for the rest of this phase.
                                if (this.mStateNoteKingBID == false)
                                {
                                    if (0 == this._CSNotifyNanmanStat.FinishOpt)
                                    {
                                        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                                        if (uiSys != null)
                                            uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_SAWAR_NOTE_STAT_KING_BID, true, OpenKingBIDUI);
                                    }
                                    this.mStateNoteKingBID = true;
                                }
                            }
                            else
                            {
                                sInfo.m_iWarBattleStatus = (int)eSavageAssaultStatus.SAVAGEASSAULT_STAT_UN_OPEN;
                                sInfo.m_OnClickHandler = null;
                            }
                        }
                        break;
                    case net.EnmNanmanStat.ENM_NANMAN_STAT_SIGN_UP:
                        {
                            // A non-zero FinishOpt turns the sign-up button off; the prompt shows
                            // once per cycle, and only while FinishOpt is zero.
                            if (0 == this._CSNotifyNanmanStat.FinishOpt)
                            {
                                sInfo.m_iWarBattleStatus = (int)eSavageAssaultStatus.SAVAGEASSAULT_STAT_SIGNING;
                                sInfo.m_OnClickHandler = OpenKingBIDUI;

                                if (false == this.mStateNoteSignUp)
                                {
                                    IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                                    if (uiSys != null)
                                        uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_SAWAR_NOTE_STAT_SIGN_UP, true, OpenKingBIDUI);
                                    this.mStateNoteSignUp = true;
                                }
                            }
                            else
                            {
                                sInfo.m_iWarBattleStatus = (int)eSavageAssaultStatus.SAVAGEASSAULT_STAT_UN_OPEN;
                                sInfo.m_OnClickHandler = null;
                            }
                        }
                        break;
                    case net.EnmNanmanStat.ENM_NANMAN_STAT_PRE_FIGHT:
                        {
                            sInfo.m_iWarBattleStatus = (int)eSavageAssaultStatus.SAVAGEASSAULT_STAT_PRE_FIGHT;
                            sInfo.m_OnClickHandler = OpenKingBIDUI;

                            IGameTextManager pTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                            if (null != pTextMgr)
                            {
                                // Prompts once per cycle unless HideNtyUI is non-zero. The text
                                // gets the end time's day, two-digit hour and two-digit minute,
                                // for example 7, 09, 05. The flag is set only inside this branch,
                                // so a suppressed prompt can still appear on a later notification.
                                if (false == this.mStateNotePreFight && 0 == this._CSNotifyNanmanStat.HideNtyUI)
                                {
                                    DateTime dt = TimeUtility.GetDateTime(this._CSNotifyNanmanStat.EndTime);
                                    pTextMgr.SetCustomStringData(1, dt.Day.ToString());
                                    pTextMgr.SetCustomStringData(2, dt.Hour.ToString("D2"));
                                    pTextMgr.SetCustomStringData(3, dt.Minute.ToString("D2"));
                                    string sText = String.Empty;
                                    pTextMgr.GetGameText(ENMGameTextID.TEXTID_SAWAR_NOTE_STAT_PRE_FIGHT, out sText);
                                    IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                                    if (uiSys != null)
                                        uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, sText, true, OpenKingBIDUI);
                                    this.mStateNotePreFight = true;
                                }
                            }
                        }
                        break;
                    case net.EnmNanmanStat.ENM_NANMAN_STAT_FIGHT:
                        {
                            sInfo.m_iWarBattleStatus = (int)eSavageAssaultStatus.SAVAGEASSAULT_STAT_FIGHTING;
                            sInfo.m_OnClickHandler = OpenFightCallback;

                            if (false == this.mStateNoteFight)
                            {
                                IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                                if (uiSys != null)
                                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_SAWAR_NOTE_STAT_FIGHT, true, OpenFightCallback);
                                this.mStateNoteFight = true;
                            }

                            // The countdown is set to EndTime minus the current server time in
                            // whole seconds, updating an existing SAFight timer or registering a
                            // new one. Example: an end 600 s away gives 600.
                            ITimerManager pTimerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                            if (null != pTimerMgr)
                            {
                                int iLefTime = this._CSNotifyNanmanStat.EndTime;
                                DateTime dt = TimeUtility.UtcTimeStampToLocalDateTime(iLefTime);
                                TimeSpan ts = dt.Subtract(TimeUtility.GetServerCurrentDateTime());
                                iLefTime = (int)ts.TotalSeconds;
                                if (pTimerMgr.isHaveTimer(EnmTimerID.SAFight, null))
                                {
                                    pTimerMgr.SetCurrLeftTime(EnmTimerID.SAFight, iLefTime, null);
                                }
                                else
                                {
                                    pTimerMgr.RegistCountDownTimer(EnmTimerID.SAFight, null, null, iLefTime, true, "南蠻戰爭");
                                }
                            }
                        }
                        break;
                    default:
                        {
                            sInfo.m_iWarBattleStatus = (int)eSavageAssaultStatus.SAVAGEASSAULT_STAT_UN_OPEN;
                        }
                        break;
                }
                // Invoked only inside the subscriber check above, with the button state built for
                // this phase.
                this.m_OnWarBtnStatusChanged(sInfo);
            }

            if (this.m_NanManStateChangeEvent != null)
            {
                this.m_NanManStateChangeEvent.Invoke(this.CurNanmanStat);
            }

            if (this.m_RecvNanManEventCallback != null)
            {
                this.m_RecvNanManEventCallback.Invoke(ERecvSAInfoType.EM_SA_NOTIFYNANMANSTAT, 0, 0);
            }
        }
        /// <summary>
        /// Only transport errors are handled; the reply body is not read.
        /// </summary>
        void OnResCommitTreasure(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Debug.Error("OnResBuyNanmanClothes error");
                return;
            }
        }

        /// <summary>
        /// Same handling as OnResCommitTreasure.
        /// </summary>
        void OnResCommitMusician(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Debug.Error("OnResBuyNanmanClothes error");
                return;
            }
        }

        /// <summary>
        /// Talk callback. It acts only when the first event id is 126: it sends the commit request
        /// and closes the NPC dialog. Other ids do nothing.
        /// </summary>
        public void OnReqCommitTreasure(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (nEventID1 == 126)
            {
                net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_COMMIT_TREASURE, 0);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
                NPCDialog dialog = NPCDialog.GetNpcDialog();
                if (dialog != null)
                {
                    dialog.CloseDlg();
                }
            }
        }

        /// <summary>
        /// Same pattern as OnReqCommitTreasure, with first event id 125, for the musician commit.
        /// </summary>
        public void OnReqCommitMusician(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (nEventID1 == 125)
            {
                net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_COMMIT_MUSICIAN, 0);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
                NPCDialog dialog = NPCDialog.GetNpcDialog();
                if (dialog != null)
                {
                    dialog.CloseDlg();
                }
            }
        }
        /// <summary>
        /// With first event id 127, sends the musician award request carrying the NPC's serial id,
        /// then closes the dialog.
        /// </summary>
        public void OnReqMusicianAward(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (nEventID1 == 127)
            {
                net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_MUSICIAN_AWARD, 0);
                pkg.stBody.stCSPlayerDoMusicianReq.NpcID = (uint)npcActor.serialID;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
                NPCDialog dialog = NPCDialog.GetNpcDialog();
                if (dialog != null)
                {
                    dialog.CloseDlg();
                }
            }
        }
        /// <summary>
        /// With first event id 128, sends the treasure award request carrying the NPC's serial id,
        /// then closes the dialog.
        /// </summary>
        public void OnReqTreasureAward(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (nEventID1 == 128)
            {
                net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_TREASURE_AWARD, 0);
                pkg.stBody.stCSPlayerDoTreasureAltarReq.NpcID = (uint)npcActor.serialID;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, CyteTia.eYlmConnectorType.GameSvr);
                NPCDialog dialog = NPCDialog.GetNpcDialog();
                if (dialog != null)
                {
                    dialog.CloseDlg();
                }
            }
        }

        /// <summary>
        /// A non-zero Retcode is shown as a game text id; success shows nothing.
        /// </summary>
        void OnResMusicianAward(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Debug.Error("OnResMusicianAward error");
                return;
            }
            net.CSPlayerDoMusicianRes body = msg.stBody.stCSPlayerDoMusicianRes;
            if (body.Retcode != 0)
            {
                GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).ShowGameText((ENMGameTextID)body.Retcode);
                return;
            }

        }

        void OnResTreasureAward(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Debug.Error("OnResTreasureAward error");
                return;
            }
            // A non-zero Retcode is shown as a text id. On success, a fixed text id is shown with
            // the bind silver amount as its argument.
            net.CSPlayerDoTreasureAltarRes body = msg.stBody.stCSPlayerDoTreasureAltarRes;
            if (body.Retcode != 0)
            {
                GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).ShowGameText((ENMGameTextID)body.Retcode);
                return;
            }
            else
            {
                GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).ShowGameText((ENMGameTextID)100107, new string[1] { body.BindSilver.ToString() });
            }
        }
        public net.CSNotifyInvadeCommand GetNotifyInvadeCommand()
        {
            return this._CSNotifyInvadeCommand;
        }
        /// <summary>
        /// Stores the command for GetNotifyInvadeCommand before requesting its UI, so the stored
        /// value is in place when that UI loads.
        /// </summary>
        void _OnNotifyInvadeCommand(CSMsgResult result, net.CSPKG msg)
        { 
             if (result != CSMsgResult.NoError)
             {
                 return;
             }

             this._CSNotifyInvadeCommand = msg.stBody.stCSNotifyInvadeCommand;

             IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys == null)
                return;

            uiSys.ReqLoadUI(UIID.UIID_SA_InvadeCommand);
                      
        }
        // 获取南蛮战斗信息
        public net.CSResNanManBattleInfo GetCSResNanManBattleInfo()
        {
            return this._CSResNanManBattleInfo;
        }
        // 收到南蛮战斗信息
        void _OnNotifyNanManBattleInfo(CSMsgResult result, net.CSPKG msg)
        {
            // Second half of OpenFightCallback's round trip: the reply is stored before the fight
            // UI is requested.
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            this._CSResNanManBattleInfo = msg.stBody.stCSResNanManBattleInfo;

            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys == null)
                return;

            // 打开南蛮战斗UI
            uiSys.ReqLoadUI(UIID.UIID_FightInfSavageAssaultWar);
        }
        /// <summary>
        /// Used as a click handler, a prompt callback and a direct call; the para argument is
        /// ignored.
        /// </summary>
        public void OpenFightCallback(object para = null)
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_NANMAN_BATTLE_INFO, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }

        public void RequestWarInfo()
        {

        }

        void _OnResWarInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSResCityWarInfo body = msg.stBody.stCSResCityWarInfo;
            // 本服审核阶段,可能会开启,所以不显示入口
            if (body.iLeftTime != 0)
            {
            }
        }
        void _OnShowNpcDialog(NPCActor npc)
        {

        }
        void _ShowCityWarBidUI(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (nEventID1 == 100)
            {
            }
        }
        void _OnCityWarBidUILoaded(object para, GameObject go)
        {
            CityWarBidUIPara cityWarBidUIPara = para as CityWarBidUIPara;

            if (go != null)
            {
                CityWarBidUI cityWarBidUI = go.GetComponent<CityWarBidUI>();

                cityWarBidUI.SetData(cityWarBidUIPara);
            }
        }

        /// <summary>
        /// Null if the task UI is not loaded, in which case callers skip task-panel updates.
        /// </summary>
        public TaskUI_Stable GetTaskStableUI()
        {
            GameObject task = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_TaskUI);
            if (task != null)
            {
                return task.GetComponent<TaskUI_Stable>();
            }
            return null;
        }


        /// <summary>
        /// Built and raised only by _OnNotifyNanManStateWar, and only when it has subscribers.
        /// </summary>
        public event System.Action<WarBtnStatus> m_OnWarBtnStatusChanged;

        /// <summary>
        /// After each game-state change, refreshes the war UI. Then, for IsNanmanKuafu heroes only,
        /// raises a guide event keyed on the current scene id; other scenes raise nothing.
        /// </summary>
        private void OnChangeScene(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int para)
        {
            UpdateFightSAWarUI();

            if (this.IsNanmanKuafu())
            {
                ISceneMgr pSceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                if (pSceneMgr != null)
                {
                    int iSceneID = pSceneMgr.GetCurrentSceneID();
                    if (iSceneID == 30)     // 通衢城
                    {
                        // 触发"点击通衢城入口"
                        if (this.m_NanManGuideEvent != null)
                        {
                            this.m_NanManGuideEvent.Invoke(GuideEventID.NanMan_TongQue, 0, 0);
                        }
                    }
                    else if (iSceneID == 19)        // 洛阳城
                    {
                        // 触发进入 洛阳城触发事件
                        if (this.m_NanManGuideEvent != null)
                        {
                            this.m_NanManGuideEvent.Invoke(GuideEventID.NanMan_LuoYang, 0, 0);

                            SceneActor pActor = null;
                            IActorManager mrg = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                            if (null != mrg)
                            {
                                pActor = mrg.GetHero();
                            }

                            if (null != pActor)
                            {
                                // The resource warning fires if the musician attribute is
                                // positive, or failing that, if the treasure attribute is.
                                // Example: musician 0 and treasure 2 fires it.
                                int iType = pActor.Attribute.GetIntAttribute((int)ACTOR_PROPERTY.ACTOR_PROP_NANMAN_MUSICIAN);
                                if (iType <= 0)
                                {
                                    iType = pActor.Attribute.GetIntAttribute((int)ACTOR_PROPERTY.ACTOR_PROP_NANMAN_TREASURE);
                                }
                                if (iType > 0)
                                {
                                    // 触发 洛阳城2级牌提示事件
                                    this.m_NanManGuideEvent.Invoke(GuideEventID.NanMan_ZiYuanLimit, 0, 0);
                                }
                            }
                        }
                    }
                    else if (iSceneID == 9)     // 南蛮营帐
                    {
                        // 触发 进入南蛮营帐事件
                        if (this.m_NanManGuideEvent != null)
                        {
                            this.m_NanManGuideEvent.Invoke(GuideEventID.NanMan_BianJing, 0, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the task panel and guide UI in step with the hero state and phase, using the two
        /// flags so it only reverts changes it made itself.
        /// </summary>
        private void UpdateFightSAWarUI()
        {
            TaskUI_Stable pTask = this.GetTaskStableUI();
            if (null != pTask)
            {
                if (this.IsNanmanKuafu())
                {
                    pTask.ShowLeftToggle(TaskUI_Stable.eLeftToggle.SAWar);
                    mKuFuUILeftFlag = true;
                }
                else
                {
                    if (mKuFuUILeftFlag)
                    {
                        pTask.ShowLeftToggle(TaskUI_Stable.eLeftToggle.Task);
                        mKuFuUILeftFlag = false;
                    }
                }
            }

            // During FIGHT the guide UI is loaded if absent or refreshed if present. Outside FIGHT
            // it is destroyed only when this class loaded it.
            if (net.EnmNanmanStat.ENM_NANMAN_STAT_FIGHT == this.CurNanmanStat)
            {
                SavageAssaultWarGuideUI ui = SavageAssaultWarGuideUI.GetSavageAssaultWarGuideUI();
                if (null == ui)
                {
                    IUISys pSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (null != pSys)
                    {
                        pSys.ReqLoadUI(UIID.UIID_SA_SavageAssaultWarGuideUI);
                    }
                    mKuFuUIGuidFlag = true;
                }
                else
                {
                    ui.UpdatePlane();
                }
            }
            else
            {
                if (mKuFuUIGuidFlag)
                {
                    IUISys pSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (null != pSys)
                    {
                        pSys.DestroyUI(UIID.UIID_SA_SavageAssaultWarGuideUI);
                    }
                    mKuFuUIGuidFlag = false;
                }
            }
        }
        void OnNotifyNanmanScroePlat(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Debug.Error("OnNotifyNanmanScroePlat error");
                return;
            }

            net.CSNotifyNanmanScroePlat body = msg.stBody.stCSNotifyNanmanScroePlat;
            if(null == body)
            {
                Debug.Error("OnNotifyNanmanScroePlat error null");
                return;
            }

            // Attacker-side players also update the left panel and get guide events with their
            // robbed musician and treasure counts. They get a kill-all-guard event too when
            // bRevivePointOccupied is 1.
            if (net.EnmNanmanSide.ENM_NANMAN_SIDE_ATTACKER == (net.EnmNanmanSide)body.bPlayerSide)
            {
                SALeftPlanel planel = SALeftPlanel.GetSALeftPlanel();
                if (null != planel)
                {
                    planel.UpdateData(body.stPlayerInfo.stAttackerInfo);
                }

                // 南蛮队 通知宝箱特效 音石特效
                if (this.m_NanManGuideEvent != null)
                {
                    this.m_NanManGuideEvent.Invoke(GuideEventID.NanMan_YueShi, (int)body.stPlayerInfo.stAttackerInfo.dwRobMusicianNum, 0);
                    this.m_NanManGuideEvent.Invoke(GuideEventID.NanMan_BaoZang, (int)body.stPlayerInfo.stAttackerInfo.dwRobTreasureNum, 0);
                    if (1 == body.stPlayerInfo.stAttackerInfo.bRevivePointOccupied)
                    {
                        this.m_NanManGuideEvent.Invoke(GuideEventID.NanMan_KillAllGuard, 0, 0);
                    }
                }
            }

            // The guide UI, when open, receives the full score body for either side.
            SavageAssaultWarGuideUI ui = SavageAssaultWarGuideUI.GetSavageAssaultWarGuideUI();
            if (null != ui)
            {
                ui.UpdateDataNanmanScroePlat(body);
            }
        }
        void OnNotifyDefencerCountryNanmanInfoChange(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Debug.Error("OnNotifyDefencerCountryNanmanInfoChange error");
                return;
            }

            net.CSNotifyDefencerCountryNanmanInfoChange body = msg.stBody.stCSNotifyDefencerCountryNanmanInfoChange;
            if (null == body)
            {
                Debug.Error("OnNotifyDefencerCountryNanmanInfoChange error null");
                return;
            }
            // Forwarded only to an open guide UI; with the UI closed, the update is dropped.
            SavageAssaultWarGuideUI ui = SavageAssaultWarGuideUI.GetSavageAssaultWarGuideUI();
            if (null != ui)
            {
                ui.UpdateDataDefencerCountryNanmanInfoChange(body);
            }
        }
  
        void OnEnterCityWarMapCallback(object para)
        {

        }

        void OnHandleStartWar(int iLeftTime)
        {
            IDungeonManager dgMgr = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
            if (dgMgr != null && dgMgr.GetDungeonID() != (int)eMapDataID.MapID_CityAndFightWar)
            {
                GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK_CANCEL, "爭奪戰已經開啓，請進入戰場",
                                                                            false,
                                                                            OnEnterCityWarMapCallback);
            }

            ITimerManager pTimerMgr = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
            if (pTimerMgr != null)
            {
                string strText = string.Empty;
            }
        }

        void OnHandleEndWar()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
			if( null != uiSys )
			{
				uiSys.DestroyUI(UIID.UIID_WarBattleGuide);
			}

            // 关闭Map图标ui！
            Map uiMap = Map.GetMapUI();
            if (uiMap != null)
            {
                uiMap.Close();
            }

            ITimerManager pTimerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            {
                pTimerMgr.UnRegisterTimer(EnmTimerID.CityWarEnd, null);
            }

            // 清除外敌入侵的命令状态
            ICmdSys pCmdSys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
            if (pCmdSys != null)
            {
                pCmdSys.ClearCmdInfo();
            }
        }

        void _RecvSAFinishInfo_AttackSide(CSMsgResult result, net.CSPKG msg)
        {
            // Opens the attacker result window only for a successful message with a body.
            if ( result == CSMsgResult.NoError && null != msg && null != msg.stBody)
                SA_FinishUI_AttackSide.OpenSAFinishUI_AttackSide( msg.stBody.stCSNotifyNanManInvaderStatement );
        }

        void _RecvSAFinishInfo_DefendSide(CSMsgResult result, net.CSPKG msg)
        {
            if (result == CSMsgResult.NoError && null != msg && null != msg.stBody)
                SA_FinishUI_DefendSide.OpenSAFinishUI_DefendSide(msg.stBody.stCSNotifyNanManDefenderStatement);

        }

        /// <summary>
        /// Maps the effect type to a prefab and creates a world-space, auto-playing effect that is
        /// not manually destroyed. An unknown type or a missing effect manager yields null. The
        /// actor and count are not used here.
        /// </summary>
        EffectObject CreateEffect(SceneActor actor, int num, EnumEffectType effectType)
        {
            string effectName = string.Empty;

            switch (effectType)
            {
                case EnumEffectType.Effect_Musician:
                    effectName = STR_EFFECT_MUSICIAN; break;
                case EnumEffectType.Effect_Treasure:
                    effectName = STR_EFFECT_TREASURE; break; 
                default: break;
            }

            if (!string.IsNullOrEmpty(effectName))
            {
                EffectDesc effectDesc = new EffectDesc();
                effectDesc.m_EffectPrefabPath = effectName;
                effectDesc.m_eBindPos = eDummyPoint.DM_ROOT;
                effectDesc.m_bInWorldSpace = true;
                effectDesc.m_bManuallyDestroy = false;
                effectDesc.m_bAutoPlay = true;

                IEffectManager effMgr = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
                if (effMgr != null)
                    return effMgr.CreateEffect( effectDesc, null, true );
                return null;
            }

            return null;
        }

        public void CreateOrUpdateEffect(int iNewValue, EnumEffectType effectType, SceneActor actor, bool bIsHero)
        {
            // A non-zero value creates a new effect, sets it as the actor's name label of the
            // matching kind and shows the value on it. The effect goes on the UI layer for the
            // hero or the Default layer otherwise. Zero removes that label. Example: musician
            // value 3 on the hero gives label text 3 on the UI layer.
            EffectObject effObj = null;
            NameLabelType labelType = NameLabelType.YUESHI_EFFECT;
            switch (effectType)
            {
                case EnumEffectType.Effect_Musician:
                    labelType = NameLabelType.YUESHI_EFFECT; break;
                    case EnumEffectType.Effect_Treasure:
                    labelType = NameLabelType.BAOZANG_EFFECT; break;
            }

            if (iNewValue != 0)
            {
                effObj = this.CreateEffect(actor, iNewValue, effectType);
                NamelabelData namelabelData = new NamelabelData();
                namelabelData.labelType = labelType;
                namelabelData.sourceType = NameLabelSourceType.EFFECT;
                namelabelData.Para = effObj;
                UINameLabelManager.GetInstance().SetLabelName(actor.serialID, namelabelData);

                // The label is set even when effect creation returned null; only the text and
                // layer steps are skipped then.
                if (effObj != null && effObj.m_GameObject != null)
                {
                    EffectTextHelper effTextHelper = effObj.m_GameObject.GetComponent<EffectTextHelper>();
                    if (effTextHelper != null)
                    {
                        effTextHelper.SetText(iNewValue.ToString(), bIsHero);
                    }

                    effObj.m_GameObject.SetActive(true);
                    if (bIsHero)
                        Scene.SetGameObjectLayer(effObj.m_GameObject, LayerDef.UI);
                    else
                        Scene.SetGameObjectLayer(effObj.m_GameObject, LayerDef.Default);
                }
            }
            else
            {
                UINameLabelManager.GetInstance().RemoveNameLabel(actor.serialID, labelType);
            }
        }

        private Material m_nanmanSignMaterial = null;
        public void CreateNanmanSignHeadWearing(SceneActor actor, bool isKing = false)
        {
            // Adds the sign image label only for actors passing IsNanmanKuafu; the king flag picks
            // the other sprite. The material is loaded once and reused, and UnInitialize clears
            // it.
            if (!this.IsNanmanKuafu(actor))
                return;

            NamelabelData imageLabelData = new NamelabelData();
            imageLabelData.labelType = NameLabelType.SA_SIGN;
            

            ImageNameLabelData imageData = new ImageNameLabelData();
            string spriteName = "man_RGB";
            if (isKing) spriteName = "manwang_RGB";
            ISpriteManager spMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            // Without a sprite manager, the label is still set, with empty image data.
            if (null != spMgr)
            {
                Sprite sprite = spMgr.LoadSingleSpriteInMultipleSprite("Resources/UI/Texture/NanManSign/NanManSign_rgbs/NanManSign_RGB_32", spriteName);
                imageData.m_sprite = sprite;
                if(null == m_nanmanSignMaterial)
                    m_nanmanSignMaterial = Resources.Load("UI/Texture/NanManSign/NanManSign_mats/NanManSign") as Material;
                imageData.m_Material = m_nanmanSignMaterial;
            }

            imageLabelData.Para = imageData;
            imageLabelData.sourceType = NameLabelSourceType.IMAGE;
            UINameLabelManager.GetInstance().SetLabelName(actor.serialID, imageLabelData);
        }

        public void NotifyChooseZoneLunKongEvent()
        {
            // Forces the local phase to STOP without a server message and raises EM_SA_LUNKONG;
            // the next info reply or phase notification overwrites it.
            m_eNanmanStat = net.EnmNanmanStat.ENM_NANMAN_STAT_STOP;
            if (this.m_RecvNanManEventCallback != null)
            {
                this.m_RecvNanManEventCallback.Invoke(ERecvSAInfoType.EM_SA_LUNKONG, 0, 0);
            }
        }

        public void InvokeKuaFuEvent(bool bGotoKuaFu)
        {
            // Passes bGotoKuaFu straight to onKuaFuEvent subscribers.
            if (m_OnKuaFuEvent != null)
            {
                m_OnKuaFuEvent.Invoke(bGotoKuaFu);
            }
        }

        /// <summary>
        /// Selects both the effect prefab in CreateEffect and the name label kind in
        /// CreateOrUpdateEffect.
        /// </summary>
        public enum EnumEffectType
        {
            Effect_Musician = 0,
            Effect_Treasure = 1,
        }
	}
}
