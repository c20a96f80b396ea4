/*
 * Tracks city wars on the client. It keeps a table linking war NPCs to map IDs, a list of forecast
 * (betting) records for announced wars, and the map, type and family names of the current war.
 * Initialize hooks NPC dialog events, game-server message handlers and scene changes, then starts
 * loading the map table; UnInitialize removes those hooks. Server messages drive every change:
 * forecast messages add or replace records by bet ID, end-forecast removes them, and war start and
 * end set and reset the current war. Each phase raises events and pushes a WarBtnStatus to
 * subscribers; map 8 means WangCheng and any other map LingDi.
 */
namespace CyteTia
{
    using System;
    using System.Collections.Generic;
    using tsf4g_tdr_csharp;
    using UnityEngine;
    using CyteTia.Framework;
    using bralevan;

    /// <summary>
    /// Reports its state through GetServiceState. The state becomes Initialized once the map table
    /// callback has run, whether the load succeeded or not.
    /// </summary>
    public class CityWarMgr : IInitializeable, IServerEventHandler, ICityWarMgr
    {
        // CityWar
        public const int WANGCHENG_MAP_ID = 8;  //王城戰的地圖ID
        public const int WOLONG_MAP_ID = 1;
        /// <summary>
        /// isInCityWarMap compares the current dungeon against this one value, so both war types
        /// share the dungeon and only m_iMapID tells them apart.
        /// </summary>
        public const uint CITY_WAR_DUNGEON_ID = 16;  //王城戰和領地戰的副本ID
        /// <summary>
        /// Set by _HandleStartCityWar and reset to 0 at the very end of _HandleEndCityWar, after
        /// the end event and the button update have read it.
        /// </summary>
        private int m_iMapID = 0;   //正在進行戰爭的地圖ID

        /// <summary>
        /// Filled only from the start notification; _HandleStartCityWar falls back to these fields
        /// when it is called without names.
        /// </summary>
        private string m_szAttackName;  //戰爭開始後，進攻方和防守方家族名稱
        private string m_szDefenseName;

        /// <summary>
        /// Not reset when a war ends, so onCityWarEnd and later readers of cityWarType still get
        /// the type of the last war.
        /// </summary>
        private ENMCityWarType m_eCityWarType = ENMCityWarType.None; //戰爭類型

        private int m_iBidMapID; //預約城戰的mapid
        /// <summary>
        /// Keeps its default until _OnBinLoaded sets Initialized or UnInitialize sets Shutdown.
        /// </summary>
        protected eServiceState m_eServiceState;
        /// <summary>
        /// Holds one record per announced war, unique by ullWarGambleID. A forecast with a known
        /// bet ID replaces the stored record, end-forecast removes it, and a reconnect login clears
        /// the whole list.
        /// </summary>
        private List<CityWarForecastInfo> m_lstCityWarForecastInfo = new List<CityWarForecastInfo>();
        /// <summary>
        /// Rows of the map table, each linking an NPC number (uiNpcNO) to a map ID (iMapID); rows
        /// are only ever appended, in _OnBinLoaded.
        /// </summary>
        private List<bralevan.CityWarMap> m_lstCityWarMap = new List<bralevan.CityWarMap>();

        //此事件狀態從false切換到true會觸發
        [field: NonSerialized]
        public event Action<ENMCityWarType> onCityWarStart;
        /// <summary>
        /// Raised by _HandleEndCityWar with the type of the last war. This includes the reset that
        /// runs on reconnect, even when no war was running.
        /// </summary>
        [field: NonSerialized]
        public event Action<ENMCityWarType> onCityWarEnd;
        /// <summary>
        /// Raised on each scene change that lands the player in the city-war dungeon.
        /// </summary>
        [field: NonSerialized]
        public event Action<ENMCityWarType> eventOnEnterCityWarMap;

        /// <summary>
        /// Raised for every forecast message, including one that replaces an existing record.
        /// </summary>
        [field: NonSerialized]
        public event Action<ENMCityWarType> onCityWarForecastStart;
        /// <summary>
        /// Raised once per end-forecast message, whether or not a matching record is stored. On
        /// reconnect it is raised once per stored record.
        /// </summary>
        [field: NonSerialized]
        public event Action<ENMCityWarType> onCityWarForecastEnd;

        /// <summary>
        /// Subscribers get one state per phase. Forecast carries family names and start time;
        /// application end carries the end time; battle carries the time left. When a forecast or
        /// war ends they get a bare record holding only the battle type and show handler.
        /// </summary>
        [field: NonSerialized]
        public event Action<WarBtnStatus> m_OnWarBtnStatusChanged;

        //os所在場景當前是否是城戰
        public bool bIsInCityWar { get; set; }

        public int mapID { get { return m_iMapID; } }

        /// <summary>
        /// Returns the list field itself, so a caller that changes the list changes the manager's
        /// records.
        /// </summary>
        public List<CityWarForecastInfo> lstCityWarForecastInfo
        {
            get { return m_lstCityWarForecastInfo; }
        }

        /// <summary>
        /// Asks the dungeon manager on each read instead of caching. It therefore reflects the
        /// scene the player is in now, independent of bIsInCityWar.
        /// </summary>
        public bool isInCityWarMap
        {
            get
            {
                IDungeonManager dm = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
                return dm.GetDungeonID() == CITY_WAR_DUNGEON_ID;
            }
        }

        public ENMCityWarType cityWarType { get { return m_eCityWarType; } }
        public List<bralevan.CityWarMap> cityWarMapList { get { return m_lstCityWarMap; } }

        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// The dialog hooks and message handlers are in place before the table load starts. An NPC
        /// dialog shown before the table arrives finds no matching row and sends no state request.
        /// </summary>
        public void Initialize()
        {
            NPCDialog.m_EventOnShowNPCDialog += _OnShowNpcDialog;

            NPCDialog.RegisterTalkActionCallback(eTalkEventType.CityWarBid, _ShowCityWarBidUI);

            RegisterMsgHandlers();

            WarGambleMgr.Instance.Init();

            // When no GameState instance exists yet, the scene-change handler is not registered
            // and OnChangeScene never runs.
            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(OnChangeScene);
            }

            // Loading finishes through _OnBinLoaded, the only place that moves the service to
            // Initialized.
            BinFileLoader.LoadBinFileData<bralevan.CityWarMap>("BinFile/citywar/c_citywarmap.bytes", _OnBinLoaded);
        }

        /// <summary>
        /// Undoes each registration made in Initialize. The map table and forecast list are left as
        /// they are.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            NPCDialog.m_EventOnShowNPCDialog -= _OnShowNpcDialog;

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.CityWarBid);

            UnRegisterMsgHandlers();

            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(OnChangeScene);
            }

            WarGambleMgr.Instance.UnInit();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
            }
        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
        }

        /// <summary>
        /// Only a game-server re-login resets state. Stored forecasts and the current war are
        /// dropped first, raising their end events, so the fresh city-war info request answers onto
        /// empty state.
        /// </summary>
        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                _ClearCityWarInfo();
                CityWarMsgSender.RequestCityWarInfo();
            }
        }

        /// <summary>
        /// Every outcome ends at Initialized: an error, a null list or success. A failed load
        /// leaves the map table empty, and NPC dialogs then never trigger state requests.
        /// </summary>
        private void _OnBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                CyteTia.Debug.Error(error);
                m_eServiceState = eServiceState.Initialized;
                return;
            }
            if (listLoadedBinData == null)
            {
                //Bin file empty
                m_eServiceState = eServiceState.Initialized;
                return;
            }
            int nCount = listLoadedBinData.Count;
            for (int i = 0; i < nCount; i++)
            {
                // Entries that are not CityWarMap rows are skipped without a message.
                bralevan.CityWarMap prepData = listLoadedBinData[i] as bralevan.CityWarMap;
                if (prepData != null)
                {
                    m_lstCityWarMap.Add(prepData);
                }
            }
            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// All ten handlers listen on the game-server connection. UnRegisterMsgHandlers lists the
        /// same command, handler and connector triples, and any change here must be mirrored there.
        /// </summary>
        private void RegisterMsgHandlers()
        {
            // register msg handle
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_CITY_WAR_START, _OnNotifyCityWarStart, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_CITY_WAR_END, _OnNotifyCityWarEnd, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_GET_CITY_WAR_STATE, _OnResGetCityWarState, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_CHECK_BID_CITY_WAR, _OnResCheckBidCityWar, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_DOOR_LEFT_TIME, _OnNotifyDoorLeftTime, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_FORECAST_CITY_WAR, _OnNotifyForecastCityWar, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_END_FORECAST_CITY_WAR, _OnNotifyEndForecastCityWar, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_CITY_WAR_TOUKAO_LIST, _OnResCityWarTouKaoList, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_CITY_WAR_TOUKAO, _OnResCityWarTouKao, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((ushort)net.EnmCmdID.CS_APPLY_FORECAST_CITY_WAR, _OnNotifyApplyForecastCityWar, eYlmConnectorType.GameSvr);
        }

        private void UnRegisterMsgHandlers()
        {
            // unregister msg handle
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_CITY_WAR_START, _OnNotifyCityWarStart, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_CITY_WAR_END, _OnNotifyCityWarEnd, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_GET_CITY_WAR_STATE, _OnResGetCityWarState, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_CHECK_BID_CITY_WAR, _OnResCheckBidCityWar, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_DOOR_LEFT_TIME, _OnNotifyDoorLeftTime, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_FORECAST_CITY_WAR, _OnNotifyForecastCityWar, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_END_FORECAST_CITY_WAR, _OnNotifyEndForecastCityWar, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_CITY_WAR_TOUKAO_LIST, _OnResCityWarTouKaoList, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_CITY_WAR_TOUKAO, _OnResCityWarTouKao, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_APPLY_FORECAST_CITY_WAR, _OnNotifyApplyForecastCityWar, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Linear search that returns the record with the given bet ID, or null when none matches.
        /// Bet IDs are unique in the list, so the first match is the only one.
        /// </summary>
        public CityWarForecastInfo GetCityWarForecastInfoByWarGambleID(UInt64 ullWarGambleID)
        {
            CityWarForecastInfo cityWarForecastInfo = null;
            int nCount = m_lstCityWarForecastInfo.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (m_lstCityWarForecastInfo[i].ullWarGambleID == ullWarGambleID)
                {
                    cityWarForecastInfo = m_lstCityWarForecastInfo[i];
                    break;
                }
            }
            return cityWarForecastInfo;
        }

        /// <summary>
        /// 根据战争对应的地图ID取得下注信息
        /// </summary>
        public CityWarForecastInfo GetCityWarForecastInfoByMapID(int iMapID)
        {
            // Nothing stops two records from sharing a map ID; in that case the earliest added
            // record wins.
            CityWarForecastInfo cityWarForecastInfo = null;
            int nCount = m_lstCityWarForecastInfo.Count;
            for (int i = 0; i < nCount; i++)
            {
                if (m_lstCityWarForecastInfo[i].iMapID == iMapID)
                {
                    cityWarForecastInfo = m_lstCityWarForecastInfo[i];
                    break;
                }
            }
            return cityWarForecastInfo;
        }

        /// <summary>
        /// Returns true when the player's family is attacker or defender in any forecast record,
        /// writing that war's start time and map into the refs. On false the refs are untouched,
        /// including when the family system is missing or the player has no family.
        /// </summary>
        public bool IsMyFamilyBiding(ref int iTime, ref int iMap)
        {
            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null && familySys.IfHasFamily())
            {
                for (int i = 0; i < m_lstCityWarForecastInfo.Count; i++)
                {
                    CityWarForecastInfo forecastInfo = m_lstCityWarForecastInfo[i];
                    // Slot 0 of astForecastFamilyInfo is the attacker and slot 1 the defender, as
                    // filled by _OnNotifyForecastCityWar.
                    for (int j = 0; j < forecastInfo.astForecastFamilyInfo.Length; j++)
                    {
                        if (forecastInfo.astForecastFamilyInfo[j].ullFamilyGID == familySys.familyGID)
                        {
                            iTime = forecastInfo.iStartWarTime;
                            iMap = forecastInfo.iMapID;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #region notify
        /// <summary>
        /// Keeps the converted family names in fields before passing them on, so the shared start
        /// handling has them either way.
        /// </summary>
        private void _OnNotifyCityWarStart(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSNotifyCityWarStart rsp = msg.stBody.stCSNotifyCityWarStart;
            m_szAttackName = StringUtility.UTF8BytesToString(ref rsp.szAttackFamilyName);
            m_szDefenseName = StringUtility.UTF8BytesToString(ref rsp.szDefenceFamilyName);
            _HandleStartCityWar(rsp.iMapID, rsp.iLeftTime, m_szAttackName, m_szDefenseName);
        }

        /// <summary>
        /// Click handler for the start prompt and the battle button. Both pass the boxed map ID as
        /// para, and it is unboxed as int.
        /// </summary>
        private void _EnterCityWarMapCallback(object para)
        {
            CityWarMsgSender.RequestEnterCityWar((int)para);
        }

        /// <summary>
        /// Chooses between two audio events, then runs the same end handling as a reconnect,
        /// passing the notification.
        /// </summary>
        private void _OnNotifyCityWarEnd(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSNotifyCityWarEnd rsp = msg.stBody.stCSNotifyCityWarEnd;
            var heroActor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            // The notification's bCamp is compared with the hero's country byte attribute. A match
            // plays event 83, any other value 84.
            if (rsp.bCamp == heroActor.Attribute.GetByteAttribute((int)TintColorEffectManager.TINT_COLOR_ATTRIBUTE.BELONG_COUNTRY))
            {
                Singleton<AudioManager>.Instance.PlayEvent(83);
            }
            else
            {
                Singleton<AudioManager>.Instance.PlayEvent(84);
            }

            _HandleEndCityWar(rsp);
        }

        /// <summary>
        /// Reply to the state request sent from _OnShowNpcDialog. The rule and battle texts are
        /// joined with a newline and written into the NPC dialog. This happens only if the dialog
        /// is open, its NPC is in the map table and it has a conversation text; otherwise the reply
        /// is dropped.
        /// </summary>
        private void _OnResGetCityWarState(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResGetCityWarState rsp = msg.stBody.stCSResGetCityWarState;
            IGameTextManager gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (gameTextMgr != null)
            {
                string szText = gameTextMgr.GetServerText(rsp.stRuleInfo) + Environment.NewLine + gameTextMgr.GetServerText(rsp.stBattleInfo);

                GameObject go = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_NPCDialog);
                if (go != null)
                {
                    NPCDialog ui = go.GetComponent<NPCDialog>();
                    if ((ui != null) && 
                        (m_lstCityWarMap.FindIndex(t => t.uiNpcNO == ui.m_npcActor.npcNO) != -1) &&
                        (ui.m_ConversationText != null))
                    {
                        ui.m_ConversationText.text = szText;
                    }
                }
            }
        }

        /// <summary>
        /// Reply to the bid check; it opens the bid UI with the server's war start time.
        /// </summary>
        private void _OnResCheckBidCityWar(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResCheckBidCityWar rsp = msg.stBody.stCSResCheckBidCityWar;
            CityWarBidUIPara para = new CityWarBidUIPara();
            para.iWarStartTime = rsp.iWarStartTime;
            // The map ID comes from what CityWarMsgSender remembered when it sent the check, not
            // from this reply.
            para.iMapID = CityWarMsgSender.sendCheckMapID;
            ((IUISys)GameKernel.Get(EServiceType.UISys)).ReqLoadUI(UIID.UIID_CityWarBidUI, _OnCityWarBidUILoaded, para);
        }

        /// <summary>
        /// Starts the door countdown with the server's remaining time and a fixed label.
        /// </summary>
        private void _OnNotifyDoorLeftTime(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSNotifyDoorLeftTime rsp = msg.stBody.stCSNotifyDoorLeftTime;
            ((ITimerManager)GameKernel.Get(EServiceType.TimerManager)).RegistCountDownTimer(EnmTimerID.CityWarDoorLeftTime, null, null, rsp.iLeftTime, true, "開戰");
        }

        /// <summary>
        /// Builds a forecast record from the message, stores it by bet ID, registers the bet with
        /// the gamble manager, then notifies button subscribers and forecast-start listeners.
        /// </summary>
        private void _OnNotifyForecastCityWar(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSForecastCityWar stResponse = msg.stBody.stCSForecastCityWar;
            CityWarForecastInfo info = new CityWarForecastInfo();
            info.iCountryID = stResponse.iCountryID;
            info.iMapID = stResponse.iCityID;
            info.bIs2v2 = stResponse.bIs2v2 != 0;
            info.iStartWarTime = stResponse.iWarStartTime;
            info.astForecastFamilyInfo[0].ullFamilyGID = stResponse.ullAttackFamilyGID;
            info.astForecastFamilyInfo[0].szFamilyName = StringUtility.UTF8BytesToString(ref stResponse.szAttackFamilyName);
            // A support family counts as present when its GID is nonzero. Its name is converted
            // either way.
            info.astForecastFamilyInfo[0].bHasTouKao = stResponse.ullAttackSupportFamilyGID != 0;
            info.astForecastFamilyInfo[0].szTouKaoFamilyName = StringUtility.UTF8BytesToString(ref stResponse.szAttackSupportFamilyName);
            info.astForecastFamilyInfo[1].ullFamilyGID = stResponse.ullDefenceFamilyGID;
            info.astForecastFamilyInfo[1].szFamilyName = StringUtility.UTF8BytesToString(ref stResponse.szDefenceFamilyName);
            info.astForecastFamilyInfo[1].bHasTouKao = stResponse.ullDefenceSupportFamilyGID != 0;
            info.astForecastFamilyInfo[1].szTouKaoFamilyName = StringUtility.UTF8BytesToString(ref stResponse.szDefenceSupportFamilyName);
            info.ullWarGambleID = stResponse.ullBetID;
            // Map 8 registers the bet ID under the WangCheng gamble type and every other city
            // under LingDi. The end-forecast handler uses the same test to remove it.
            if (stResponse.iCityID == WANGCHENG_MAP_ID)
            {
                info.eType = ENMCityWarType.WangChengWar;
                WarGambleMgr.Instance.AddWarGambleID2Dic(eWarGambleType.WangChengWar, stResponse.ullBetID);
            }
            else
            {
                info.eType = ENMCityWarType.LingDiWar;
                WarGambleMgr.Instance.AddWarGambleID2Dic(eWarGambleType.LingDiWar, stResponse.ullBetID);
            }

            // Upsert by bet ID. A second forecast with bet ID 42 overwrites the stored record at
            // the same position, while an unseen ID is appended. The replacement is a new object,
            // so a bIfTouKao flag set on the old record is not carried over.
            int nCount = m_lstCityWarForecastInfo.Count;
            bool bIsIn = false;
            for (int i = 0; i < nCount; ++i)
            {
                if (m_lstCityWarForecastInfo[i].ullWarGambleID == info.ullWarGambleID)
                {
                    m_lstCityWarForecastInfo[i] = info;
                    bIsIn = true;
                    break;
                }
            }

            if (!bIsIn)
            {
                m_lstCityWarForecastInfo.Add(info);
            }

            eWarBattleType warBattleType = eWarBattleType.eCityWar;
            if (stResponse.iCityID != WANGCHENG_MAP_ID)
            {
                warBattleType = eWarBattleType.eManorWar;
            }

            if (m_OnWarBtnStatusChanged != null)
            {
                // Clicking opens betting through _OpenWarGambleUICallback, which looks the record
                // up again by city ID.
                WarBtnStatus warBtnStatus = new WarBtnStatus
                {
                    m_eGroupShowType = eWarBtnGroupShowType.eShowFamily,
                    m_bAttackerName = info.astForecastFamilyInfo[0].szFamilyName,
                    m_bDefenserName = info.astForecastFamilyInfo[1].szFamilyName,
                    m_iWarBattleType = (int)warBattleType,
                    m_iWarBattleStatus = (int)eWarBattleStatus.eForcast,
                    m_iTime = stResponse.iWarStartTime,
                    m_OnClickHandler = _OpenWarGambleUICallback,
                    m_ClickPara = stResponse.iCityID,
                    m_OnCanShowHandler = CanWarButtonShow,
                };

                m_OnWarBtnStatusChanged(warBtnStatus);
            }

            // The forecast-start event passes the type of the forecast just received.
            if (onCityWarForecastStart != null)
            {
                onCityWarForecastStart(info.eType);
            }
        }

        /// <summary>
        /// para is the boxed city ID from the forecast button. If no record has that map ID any
        /// more, no betting request is sent.
        /// </summary>
        private void _OpenWarGambleUICallback(object para = null)
        {
            CityWarForecastInfo cityWarForecastInfo = GetCityWarForecastInfoByMapID((int)para);
            if (cityWarForecastInfo != null)
            {
                WarGambleMgr.Instance.RequestBettingInfo(cityWarForecastInfo.ullWarGambleID);
            }    
        }

        /// <summary>
        /// Removes the bet ID from the gamble manager and raises onCityWarForecastEnd even when no
        /// local record exists. The button reset and list removal happen only when a record with
        /// that bet ID is stored.
        /// </summary>
        private void _OnNotifyEndForecastCityWar(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSEndForecastCityWar stResponse = msg.stBody.stCSEndForecastCityWar;

            if(stResponse.iMapID == WANGCHENG_MAP_ID)
            {
                WarGambleMgr.Instance.DelWarGambleID(eWarGambleType.WangChengWar, stResponse.ullBetID);
            }
            else
            {
                WarGambleMgr.Instance.DelWarGambleID(eWarGambleType.LingDiWar, stResponse.ullBetID);
            }

            ENMCityWarType cityWarForecastEnd = ENMCityWarType.None;
            if (stResponse.iMapID == WANGCHENG_MAP_ID)
            {
                cityWarForecastEnd = ENMCityWarType.WangChengWar;
            }
            else
            {
                cityWarForecastEnd = ENMCityWarType.LingDiWar;
            }

            if (onCityWarForecastEnd != null)
            {
                onCityWarForecastEnd(cityWarForecastEnd);
            }


            CityWarForecastInfo info = GetCityWarForecastInfoByWarGambleID(stResponse.ullBetID);
            if (info != null)
            {
                eWarBattleType warBattleType = eWarBattleType.eCityWar;
                if (stResponse.iMapID != WANGCHENG_MAP_ID)
                {
                    warBattleType = eWarBattleType.eManorWar;
                }


                if (m_OnWarBtnStatusChanged != null)
                {
                    // The button update carries only the battle type and show handler, which
                    // replaces the forecast details the subscriber holds.
                    WarBtnStatus warBtnStatus = new WarBtnStatus
                    {
                        m_iWarBattleType = (int)warBattleType,
                        m_OnCanShowHandler = CanWarButtonShow,
                    };

                    m_OnWarBtnStatusChanged(warBtnStatus);
                }

                // Removes the first match only, which is enough because the list never holds two
                // records with one bet ID.
                for (int i = 0; i < m_lstCityWarForecastInfo.Count; ++i)
                {
                    if (m_lstCityWarForecastInfo[i].ullWarGambleID == stResponse.ullBetID)
                    {
                        m_lstCityWarForecastInfo.RemoveAt(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Application-phase notice. It pushes a button state with the application end time, and
        /// clicking shows a fixed text note instead of opening betting. The forecast list is not
        /// touched.
        /// </summary>
        private void _OnNotifyApplyForecastCityWar(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSApplyForecastCityWar stResponse = msg.stBody.stCSApplyForecastCityWar;

            eWarBattleType warBattleType = eWarBattleType.eCityWar;
            if (stResponse.iCityID != WANGCHENG_MAP_ID)
            {
                warBattleType = eWarBattleType.eManorWar;
            }

            if (m_OnWarBtnStatusChanged != null)
            {
                WarBtnStatus warBtnStatus = new WarBtnStatus
                {
                    m_iWarBattleType = (int)warBattleType,
                    m_iWarBattleStatus = (int)eWarBattleStatus.eApplyEnd,
                    m_iTime = stResponse.iApplyEndTime,
                    m_OnClickHandler = _ShowForecastTextNote,
                    m_OnCanShowHandler = CanWarButtonShow,
                };

                m_OnWarBtnStatusChanged(warBtnStatus);
            }

        }

        private void _ShowForecastTextNote(object para = null)
        {
            IGameTextManager gameTextMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (gameTextMgr != null)
            {
                gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_CITYWAR_FORECAST_NOTE);
            }
        }

        /// <summary>
        /// Copies the first iCnt entries of the support-application list into client records;
        /// iPermit equal to 1 means permitted. An open list UI is updated directly. Otherwise the
        /// UI is loaded, with the list passed as the load parameter to _OnTouKaoListUILoaded.
        /// </summary>
        private void _OnResCityWarTouKaoList(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResCityWarTouKaoList rsp = msg.stBody.stCSResCityWarTouKaoList;
            List<FamilyTouKaoInfo> lstInfo = new List<FamilyTouKaoInfo>();
            // An iCnt of 0 yields an empty list, which still reaches the UI and clears it.
            for (int i = 0; i < rsp.iCnt; ++i)
            {
                net.FamilyTouKaoInfo stServerKaoInfo = rsp.astTouKaoList[i];
                FamilyTouKaoInfo info = new FamilyTouKaoInfo();
                info.ullFamilyGID = stServerKaoInfo.ullFamilyGID;
                info.szFamilyName = StringUtility.UTF8BytesToString(ref stServerKaoInfo.szFamilyName);
                info.szMasterName = StringUtility.UTF8BytesToString(ref stServerKaoInfo.szMasterName);
                info.iProsperity = stServerKaoInfo.iProps;
                info.bPermit = (1 == stServerKaoInfo.iPermit);
                lstInfo.Add(info);
            }

            TouKaoListUI ui = TouKaoListUI.GetTouKaoListUI();
            if (ui != null)
            {
                ui.UpdateTouKaoList(lstInfo);
            }
            else
            {
                IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (uiSys != null)
                {
                    uiSys.ReqLoadUI(UIID.UIID_TouKaoListUI, null, null, UILayer.UILayer_Illegal, _OnTouKaoListUILoaded, lstInfo);
                }
            }
        }

        /// <summary>
        /// para is the list handed to ReqLoadUI. A missing object, component or list leaves the UI
        /// unfilled.
        /// </summary>
        private void _OnTouKaoListUILoaded(object para, GameObject go)
        {
            if (go != null)
            {
                TouKaoListUI touKaoListUI = go.GetComponent<TouKaoListUI>();
                if (touKaoListUI != null)
                {
                    List<FamilyTouKaoInfo> lstInfo = para as List<FamilyTouKaoInfo>;
                    if (lstInfo != null)
                    {
                        touKaoListUI.UpdateTouKaoList(lstInfo);
                    }
                }
            }
        }

        /// <summary>
        /// A nonzero family ID sets bIfTouKao on the first forecast record where that family is
        /// attacker or defender. The betting UI, if open, is refreshed on every successful reply,
        /// even for ID 0.
        /// </summary>
        private void _OnResCityWarTouKao(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSResCityWarTouKao rsp = msg.stBody.stCSResCityWarTouKao;
            if (rsp.ullFamilyID > 0)
            {
                int nCount = m_lstCityWarForecastInfo.Count;
                for (int i = 0; i < nCount; i++)
                {
                    var cityWarForecastInfo = m_lstCityWarForecastInfo[i];
                    if (cityWarForecastInfo.astForecastFamilyInfo[0].ullFamilyGID == rsp.ullFamilyID
                        || cityWarForecastInfo.astForecastFamilyInfo[1].ullFamilyGID == rsp.ullFamilyID)
                    {
                        // The record is a class instance taken from the list, so setting the flag
                        // changes the stored record.
                        cityWarForecastInfo.bIfTouKao = true;
                        break;
                    }
                }
            }
            WarGambleUI ui = WarGambleUI.GetWarGambleUI();
            if (ui != null)
            {
                ui.UpdateUI();
            }
        }
        #endregion

        #region logic
        /// <summary>
        /// Raises onCityWarForecastEnd once per stored record and clears the gamble IDs for that
        /// record's type, again for each further record of the same type. It then empties the list
        /// and runs the war end path without a notification. That path also fires onCityWarEnd even
        /// when no war was running.
        /// </summary>
        private void _ClearCityWarInfo()
        {
            for (int i = 0; i < m_lstCityWarForecastInfo.Count; i++)
            {
                ENMCityWarType cityWarType = m_lstCityWarForecastInfo[i].eType;

                if (cityWarType == ENMCityWarType.WangChengWar)
                {
                    WarGambleMgr.Instance.ClearWarGambleID(eWarGambleType.WangChengWar);
                }
                else if (cityWarType == ENMCityWarType.LingDiWar)
                {
                    WarGambleMgr.Instance.ClearWarGambleID(eWarGambleType.LingDiWar);
                }

                if (onCityWarForecastEnd != null)
                {
                    onCityWarForecastEnd(cityWarType);
                }
            }

            m_lstCityWarForecastInfo.Clear();
            _HandleEndCityWar(null);
        }

        /// <summary>
        /// Stores the map and derives the type: map 8 gives WangCheng, anything else LingDi.
        /// bIsInCityWar is set before onCityWarStart fires, so handlers and CanWarButtonShow
        /// already see it.
        /// </summary>
        private void _HandleStartCityWar(int iMapID, int iLeftTime, string szAttackName = null, string szDefenceName = null)
        {
            m_iMapID = iMapID;
            if (m_iMapID == WANGCHENG_MAP_ID)
            {
                m_eCityWarType = ENMCityWarType.WangChengWar;
            }
            else
            {
                m_eCityWarType = ENMCityWarType.LingDiWar;
            }

            bIsInCityWar = true;

            IDungeonManager dm = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
            // Players outside the war dungeon get an OK/Cancel prompt naming the scene, and its
            // callback requests entry with iMapID. Players already inside, or with no dungeon
            // manager available, get no prompt.
            if (dm != null && dm.GetDungeonID() != CITY_WAR_DUNGEON_ID)
            {
                GameKernel.Get<IUISys>(EServiceType.UISys)
                    .NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                        Scene.GetSceneNameByID(iMapID) + "爭奪戰已經開啓，請進入戰場", 
                        false,
                        _EnterCityWarMapCallback,
                        iMapID);
            }


            ITimerManager timerManager = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
            if (timerManager != null)
            {
                string szText = string.Empty;
                if (m_iMapID == WANGCHENG_MAP_ID)
                {
                    szText = "王城戰";
                }
                else
                {
                    szText = "領地戰";
                }

                // Starts the CityWarEnd countdown from the server's remaining time with a label
                // for the war type. _HandleEndCityWar unregisters it.
                timerManager.RegistCountDownTimer(EnmTimerID.CityWarEnd, null, null, iLeftTime, true, szText);
            }

            if (onCityWarStart != null)
            {
                onCityWarStart(m_eCityWarType);
            }

            eWarBattleType warBattleType = eWarBattleType.eCityWar;
            if (iMapID != WANGCHENG_MAP_ID)
            {
                warBattleType = eWarBattleType.eManorWar;
            }

            if (m_OnWarBtnStatusChanged != null)
            {
                // Null name arguments fall back to the stored fields; coming from the start
                // notification, both hold the same strings.
                WarBtnStatus warBtnStatus = new WarBtnStatus
                {
                    m_eGroupShowType = eWarBtnGroupShowType.eShowFamily,
                    m_bAttackerName = szAttackName == null ? m_szAttackName : szAttackName,
                    m_bDefenserName = szDefenceName == null ? m_szDefenseName : szDefenceName,
                    m_iWarBattleType = (int)warBattleType,
                    m_iWarBattleStatus = (int)eWarBattleStatus.eBattle,
                    m_iTime = iLeftTime,
                    m_OnClickHandler = _EnterCityWarMapCallback,
                    m_ClickPara = iMapID,
                    m_OnCanShowHandler = CanWarButtonShow,
                };

                m_OnWarBtnStatusChanged(warBtnStatus);
            }
        }

        /// <summary>
        /// Tears down in order: clears the flag, closes the war guide and map UI, removes the end
        /// countdown and clears commands. It then raises onCityWarEnd with the last type and sends
        /// the button reset.
        /// </summary>
        private void _HandleEndCityWar(net.CSNotifyCityWarEnd stNotifyCityWarEnd = null)
        {
            bIsInCityWar = false;

            var uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_WarBattleGuide, false);
            }

            var mapUI = Map.GetMapUI();
             if (mapUI != null)
             {
                 mapUI.Close();
             }


            ((ITimerManager)GameKernel.Get(EServiceType.TimerManager)).UnRegisterTimer(EnmTimerID.CityWarEnd, null);

            ICmdSys cmdSys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
            if (cmdSys != null)
            {
                cmdSys.ClearCmdInfo();
            }

            if (onCityWarEnd != null)
            {
                onCityWarEnd(m_eCityWarType);
            }

            eWarBattleType warBattleType = eWarBattleType.eCityWar;
            if (m_iMapID != WANGCHENG_MAP_ID)
            {
                warBattleType = eWarBattleType.eManorWar;
            }
            // The reset's battle type is still computed from m_iMapID, which is why the map is
            // zeroed only afterwards. A second call after that would treat map 0 as a manor war.
            if (m_OnWarBtnStatusChanged != null)
            {
                WarBtnStatus warBtnStatus = new WarBtnStatus
                {
                    m_iWarBattleType = (int)warBattleType,
                    m_OnCanShowHandler = CanWarButtonShow,
                };

                m_OnWarBtnStatusChanged(warBtnStatus);
            }
                
            m_iMapID = 0;
        }

        /// <summary>
        /// Builds a tip from the last war type, the score text fetched after filling five custom
        /// string slots, and share info from BuildShareInfo.
        /// </summary>
        private WarTipInfo GetWarTipInfo(net.CSNotifyCityWarEnd stNotifyCityWarEnd)
        {
            WarTipInfo tipInfo = default(WarTipInfo);

            tipInfo.warType = m_eCityWarType;

            string szTipTxt = string.Empty;
            Singleton<GameTextManager>.Instance.SetCustomStringData(1, "family1");
            Singleton<GameTextManager>.Instance.SetCustomStringData(2, "2");
            Singleton<GameTextManager>.Instance.SetCustomStringData(3, "1");
            Singleton<GameTextManager>.Instance.SetCustomStringData(4, "family2");
            Singleton<GameTextManager>.Instance.SetCustomStringData(5, "zone");
            Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.ID_CITY_WAR_GET_SCORE, out szTipTxt);
            tipInfo.tipTxt = szTipTxt;

            tipInfo.shareInfo = BuildShareInfo(stNotifyCityWarEnd);

            return tipInfo;
        }

        /// <summary>
        /// Unboxes para as a WarTipInfo before passing it to the share control.
        /// </summary>
        private void _OnShareMessageLoaded(object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }

            ShareMessageCtrl shareMessageCtrl = go.GetComponent<ShareMessageCtrl>();
            if (shareMessageCtrl != null)
            {
                WarTipInfo tipInfo = (WarTipInfo)para;
                shareMessageCtrl.SetInfo(tipInfo);
            }
        }

        /// <summary>
        /// Only the share type is filled in.
        /// </summary>
        private WarShareInfo BuildShareInfo(net.CSNotifyCityWarEnd stNotifyCityWarEnd)
        {
            WarShareInfo stInfo = new WarShareInfo();
            stInfo.shareType = ShareType.WangChengZhanShare;

            return stInfo;
        }

        /// <summary>
        /// When an NPC dialog opens, the first table row with that NPC number triggers a state
        /// request for its map. The reply arrives in _OnResGetCityWarState.
        /// </summary>
        private void _OnShowNpcDialog(NPCActor npc)
        {
            int nCount = m_lstCityWarMap.Count;
            for (int i = 0; i < nCount; i++)
            {
                bralevan.CityWarMap cityWar = m_lstCityWarMap[i];
                if (cityWar.uiNpcNO == npc.npcNO)
                {
                    CityWarMsgSender.RequestGetCityWarState(cityWar.iMapID);
                    break;
                }
            }
        }

        /// <summary>
        /// Acts only when the first event slot is the bid event. strEventValue1 is parsed with
        /// int.Parse, which throws on a non-numeric value, and becomes the map ID of the bid check.
        /// The dialog closes right after the request is sent, and the reply opens the bid UI.
        /// </summary>
        private void _ShowCityWarBidUI(NPCActor npcActor, UInt32 nEventID1, string strEventValue1, UInt32 nEventID2, string strEventValue2,
                                                     UInt32 nEventID3, string strEventValue3, UInt32 nEventID4, string strEventValue4)
        {
            if (nEventID1 == (int)eTalkEventType.CityWarBid)
            {
                //strEventValue1指資源數值名
                CityWarMsgSender.RequestCheckBidCityWar(int.Parse(strEventValue1));

                //關閉對話框,預約戰爭在這個點上會開對話框
                IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (uiSys != null)
                {
                    GameObject dialogObj = uiSys.GetUI(UIID.UIID_NPCDialog);
                    if (dialogObj != null)
                    {
                        dialogObj.GetComponent<NPCDialog>().CloseDlg();
                    }
                }
            }
        }

        /// <summary>
        /// SetData receives null when para is not a CityWarBidUIPara.
        /// </summary>
        private void _OnCityWarBidUILoaded(object para, GameObject go)
        {
            CityWarBidUIPara UIPara = para as CityWarBidUIPara;
            if (go != null)
            {
                CityWarBidUI script = go.GetComponent<CityWarBidUI>();
                script.SetData(UIPara);
            }
        }

        /// <summary>
        /// Runs on every game state change. Entering the war dungeon raises eventOnEnterCityWarMap
        /// and loads the guide UI, the load only when the function list UI exists because the guide
        /// attaches to it. Leaving destroys the guide only when it is tagged with a city-war type,
        /// so guides for other war types stay.
        /// </summary>
        private void OnChangeScene(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int para)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys == null)
            {
                return;
            }

            // 当大闹回城活动成功开始，并且主角在大闹王城地图时
            if (isInCityWarMap)
            {
                var ui = uiSys.GetUI(UIID.UIID_FuncListUI);
                if (ui != null)
                {
                    uiSys.ReqLoadUI(UIID.UIID_WarBattleGuide, _OnCityWarLoaded);
                }

                if (eventOnEnterCityWarMap != null)
                {
                    eventOnEnterCityWarMap(m_eCityWarType);
                }
            }
            else
            {
                // 离开副本的时候，清除UI
                WarBattleGuide warBattleGuideUI = WarBattleGuide.GetWarBattleGuideUI();
                if (warBattleGuideUI != null)
                {
                    if (warBattleGuideUI.m_eWarType == eWarGambleType.WangChengWar || warBattleGuideUI.m_eWarType == eWarGambleType.LingDiWar)
                    {
                        uiSys.DestroyUI(UIID.UIID_WarBattleGuide, false);
                    }
                }
            }
        }

        /// <summary>
        /// Tags the guide with the type derived from m_iMapID, so it depends on a start
        /// notification having set the map; with m_iMapID at 0 the guide is tagged LingDi.
        /// </summary>
        private void _OnCityWarLoaded(object obj, GameObject go)
        {
            WarBattleGuide script = go.GetComponent<WarBattleGuide>();
            if (script != null)
            {
                if (m_iMapID == WANGCHENG_MAP_ID)
                {
                    script.m_eWarType = eWarGambleType.WangChengWar;
                }
                else
                {
                    script.m_eWarType = eWarGambleType.LingDiWar;
                }
            }

            FunclistUI_Stable funclistUI = FunclistUI_Stable.GetFunclistUI();
            if (funclistUI != null)
            {
                funclistUI.AttachToFuncList(go);
            }
        }

        /// <summary>
        /// Visibility rule handed out with each button state. Forecast and every status other than
        /// battle always show. Battle shows when any stored forecast is LingDi or a war is running.
        /// Example: in a WangCheng war with only WangCheng forecasts stored, the result is true
        /// while bIsInCityWar holds and false once the war ends.
        /// </summary>
        public bool CanWarButtonShow(int iType)
        {
            bool bCanShow = true;
            switch ((eWarBattleStatus)iType)
            {
                case eWarBattleStatus.eForcast:
                    {
                        bCanShow = true;
                    }
                    break;
                case eWarBattleStatus.eBattle:
                    {
                        bool bHas = false;
                        int nCount = m_lstCityWarForecastInfo.Count;
                        for (int i = 0; i < nCount; i++)
                        {
                            if (m_lstCityWarForecastInfo[i].eType == ENMCityWarType.LingDiWar)
                            {
                                bHas = true;
                                break;
                            }
                        }
                        if (bHas == false)
                        {
                            if (bIsInCityWar == true)
                            {
                                bHas = true;
                            }
                        }
                        bCanShow = bHas;
                    }
                    break;
                default:
                    bCanShow = true;
                    break;
            }
            return bCanShow;
        }
        #endregion
    }
}
