/*
 * Keeps the client's view of city holdings and the flag-cutting contest in step with the game
 * server. A binary table loaded at start-up gives, for each map ID, a city type and the NPC number
 * that path-finding walks to, and per-country city lists are rebuilt from server snapshots or
 * single-country updates. The cut-flag info notice stores the attack or defense CutFlagInfo and,
 * going by server time, enters that side's ready or active phase; the start and end notices move
 * between phases. Each phase change sets the four state flags, opens or destroys a battle panel,
 * runs a countdown, and raises the war-button event and a FastEvent. HP notices that find no panel
 * are cloned into backup fields, and a disconnect or leaving the family undoes whatever phase
 * state is set.
 */
#define YLM_LOG_ERROR_ON

using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Reached through the country service (see GetTaiChangMgr). Initialize must run before any
    /// server message is handled here, and UnInitialize detaches the same hooks.
    /// </summary>
    public class TaiChangMgr
    {
        #region 成员变量

        /// <summary>
        /// Written only by _OnNotifyCutFlagInfo when bAttackStat is 1. _OnNotifyCutFlagStart reads
        /// its family names and end time for the attack side.
        /// </summary>
        private CutFlagInfo m_AttackCutFlagInfo;//砍大旗界面显示数据
        /// <summary>
        /// Written only by _OnNotifyCutFlagInfo when bAttackStat is not 1. It supplies the defense
        /// side's names and end time to _OnNotifyCutFlagStart.
        /// </summary>
        private CutFlagInfo m_DefenseCutFlagInfo;//砍大旗界面显示数据
        private net.CSNotifyFlagNpcHP m_stNotifyFlagNpcHPBackupAttack;//砍大旗阶段，开始消息和HP消息到达时机不同步时，保存HP消息
        private net.CSNotifyFlagNpcHP m_stNotifyFlagNpcHPBackupDefense;//守大旗阶段，开始消息和HP消息到达时机不同步时，保存HP消息
        /// <summary>
        /// Each side has a ready phase (server time before iStartTime) and an active phase (before
        /// iEndTime). Entering the active phase clears that side's ready flag. The end notice
        /// clears only the active flag, and _ClearCutFlagUIInfo resets all four.
        /// </summary>
        private bool m_bInAttackStat = false;
        private bool m_bInDefenseStat = false;
        private bool m_bInAttackReadyStat = false;
        private bool m_bInDefenseReadyStat = false;

        #endregion

        #region 事件 处理

        /// <summary>
        /// Raised with a filled WarBtnStatus when a side becomes ready or active. When a side ends
        /// or is cleared, it is raised with a WarBtnStatus whose only set field is
        /// m_iWarBattleType. Every raise checks for null first, so having no listener is allowed.
        /// </summary>
        public event System.Action<WarBtnStatus> m_OnWarBtnStatusChanged;

        #endregion
        #region 属性
        /// <summary>
        /// Lets code outside this class read the HP notice that arrived while no battle panel
        /// existed. It is null after a live panel took an update for that side, and after
        /// _ClearCutFlagUIInfo.
        /// </summary>
        public net.CSNotifyFlagNpcHP notifyFlagNpcHPBackupAttack { get { return m_stNotifyFlagNpcHPBackupAttack; } }
        public net.CSNotifyFlagNpcHP notifyFlagNpcHPBackupDefense { get { return m_stNotifyFlagNpcHPBackupDefense; } }
        public bool inAttackStat { get { return m_bInAttackStat; } }
        public bool inDefenseStat { get { return m_bInDefenseStat; } }
        public bool inAttackReadyStat { get { return m_bInAttackReadyStat; } }
        public bool inDefenseReadyStat { get { return m_bInDefenseReadyStat; } }
        #endregion

        /// <summary>
        /// Each of the three events is invoked with a one-element object array. That element holds
        /// bAttackStat cast to net.EnmCutFlagAttackStat, which tells listeners which side the
        /// change is for.
        /// </summary>
        public FastEvent<CutFlagEvent> eventOnCutFlagStart = new FastEvent<CutFlagEvent>();
        public FastEvent<CutFlagEvent> eventOnCutFlagEnd = new FastEvent<CutFlagEvent>();
        public FastEvent<CutFlagEvent> eventOnCutFlagReady = new FastEvent<CutFlagEvent>();

        /// <summary>
        /// Keyed by country ID. Each list holds that country's occupied cities and its unoccupied
        /// cities, sorted by iMapID. A refresh reuses the same list object, so a reference returned
        /// by GetTaiChangList sees later updates.
        /// </summary>
        Dictionary<int, List<TaiChangCityInfo>> m_dicCountryID2TaiChangCityInfoList = new Dictionary<int, List<TaiChangCityInfo>>();

        /// <summary>
        /// Returns null when GameKernel has no country service. Otherwise it returns the
        /// taiChangMgr that service holds, so every caller shares one manager and its state.
        /// </summary>
        public static TaiChangMgr GetTaiChangMgr()
        {
            ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            if (countrySys != null)
            {
                TaiChangMgr mgr = countrySys.taiChangMgr;
                return mgr;
            }
            return null;
        }

        #region 系统管理

        // 从c_family_taichang表获得对应的砍大旗地图，参与国战的地图，相关NPC
        Dictionary<int, enmTaiChangCityType> m_dicCityType = new Dictionary<int, enmTaiChangCityType>();
        /// <summary>
        /// Filled together with m_dicCityType by _OnTaiChangBinLoaded and keyed by the same iMapID.
        /// The value is the NPC number passed to AutoFindMonsterAndCombat by the go-to-flag prompts
        /// and war-button clicks.
        /// </summary>
        Dictionary<int, uint> m_dicCutFlagNpcNo = new Dictionary<int, uint>();
        /// <summary>
        /// Message handlers, the family-leave hook and the GiveUpCity talk callback are attached
        /// first, then the table load starts. Until the load callback fills the two tables,
        /// GetTaiChangCityType returns Invalid and the go-to-flag prompts do nothing.
        /// </summary>
        public void Initialize()
        {
            _RegisterMsgHandlers();
            _RegisterSysEvent();
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.GiveUpCity, _OnGiveUpCity);

            BinFileLoader.LoadBinFileData<bralevan.FamilyTaiChangData>(
                "BinFile/family/c_family_taichang.bytes",
                _OnTaiChangBinLoaded);
        }

        /// <summary>
        /// Detaches everything Initialize attached. The loaded tables, city lists and cut-flag
        /// state are left as they are.
        /// </summary>
        public void UnInitialize()
        {
            _UnRegisterMsgHandlers();
            _UnRegisterSysEvent();
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.GiveUpCity);
        }
        /// <summary>
        /// The connector type is not checked, so a disconnect of any connector clears the cut-flag
        /// timers, panels, flags and HP backups.
        /// </summary>
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            _ClearCutFlagUIInfo();
        }

        /// <summary>
        /// All eight handlers are bound to the GameSvr connector. _UnRegisterMsgHandlers removes
        /// the same eight with the same delegates, so a new message handler needs an entry in both
        /// methods.
        /// </summary>
        void _RegisterMsgHandlers()
        {
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_COUNTRY_NOTIFY_UPDATE_CITY_DATA, _OnNotifyUpdateCityData, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_GET_CUT_FLAG_MAP_INFO, _OnResGetCutFlagMapInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_APPLY_CUT_FLAG, _OnResApplyCutFlag, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CUT_FLAG_START, _OnNotifyCutFlagStart, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CUT_FLAG_END, _OnNotifyCutFlagEnd, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CUT_FLAG_INFO, _OnNotifyCutFlagInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FLAG_NPC_HP, _OnNotifyFlagNpcHP, eYlmConnectorType.GameSvr);

            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_QIANGWANG_INFO, _OnResQiangWangInfo, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Removing the handler before adding it keeps it attached only once if this runs twice. If
        /// the family service is absent at this point, nothing is attached, and leaving a family
        /// will not clear cut-flag state.
        /// </summary>
        void _RegisterSysEvent()
        {
            IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
            if (familySys != null)
            {
                familySys.onLeaveFamily -= _OnLeaveFamily;
                familySys.onLeaveFamily += _OnLeaveFamily;
            }
        }

        void _UnRegisterMsgHandlers()
        {
            // The order here differs from registration, but each call names the same command,
            // delegate and connector as its register call, which is what removal matches on.
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_APPLY_CUT_FLAG, _OnResApplyCutFlag, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RSP_GET_CUT_FLAG_MAP_INFO, _OnResGetCutFlagMapInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_COUNTRY_NOTIFY_UPDATE_CITY_DATA, _OnNotifyUpdateCityData, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CUT_FLAG_START, _OnNotifyCutFlagStart, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CUT_FLAG_END, _OnNotifyCutFlagEnd, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CUT_FLAG_INFO, _OnNotifyCutFlagInfo, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FLAG_NPC_HP, _OnNotifyFlagNpcHP, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_QIANGWANG_INFO, _OnResQiangWangInfo, eYlmConnectorType.GameSvr);
        }

        void _UnRegisterSysEvent()
        {
            IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
            if (familySys != null) { familySys.onLeaveFamily -= _OnLeaveFamily; }
        }
        /// <summary>
        /// On error the message is logged and nothing is cleared, so any tables from an earlier
        /// load stay. Otherwise both tables are rebuilt from scratch.
        /// </summary>
        void _OnTaiChangBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            m_dicCityType.Clear();
            m_dicCutFlagNpcNo.Clear();
            int nCount = listLoadedBinData.Count;
            for (int i = 0; i < nCount; ++i)
            {
                // Rows that are not FamilyTaiChangData are skipped. Dictionary.Add throws if two
                // rows share an iMapID, which would stop the rebuild partway.
                bralevan.FamilyTaiChangData data = listLoadedBinData[i] as bralevan.FamilyTaiChangData;
                if (data != null)
                {
                    m_dicCityType.Add(data.iMapID, (enmTaiChangCityType)data.bCityType);
                    m_dicCutFlagNpcNo.Add(data.iMapID, data.uiFindPathFlagNo);
                }
            }
        }
        #endregion

        #region 显示太常地图领土列表
        /// <summary>
        /// An iCountryID of -1 means the hero's own country, read from the GAME_ATTR_COUNTRY_ID
        /// byte attribute. Returns null for a country that has no list yet. Otherwise it returns
        /// the stored list itself, not a copy.
        /// </summary>
        public List<TaiChangCityInfo> GetTaiChangList(int iCountryID = -1)
        {
            if (iCountryID == -1)
            {
                SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                iCountryID = hero.Attribute.GetByteAttribute((int)GAME_ATTR.GAME_ATTR_COUNTRY_ID);
            }
            
            List<TaiChangCityInfo> cityInfoList;
            if (m_dicCountryID2TaiChangCityInfoList.TryGetValue(iCountryID, out cityInfoList))
            {
                return cityInfoList;
            }
            return null;

        }

        /// <summary>
        /// Rebuilds every country from a full snapshot. The dictionary is cleared first, so
        /// countries missing from the snapshot disappear. Only the first iCountryNum entries of
        /// astCountryCityData are read.
        /// </summary>
        public void InitData(net.AllCountryCityDataForClient stAllCountryCityDataForClient)
        {
            m_dicCountryID2TaiChangCityInfoList.Clear();

            for (int i = 0; i < stAllCountryCityDataForClient.iCountryNum; i++)//国家数据
            {
                net.CountryCityDataForClient stCountryCityData = stAllCountryCityDataForClient.astCountryCityData[i];
                InitCountryTaiChangList(stCountryCityData);
            }
        }
        /// <summary>
        /// Serves both the full snapshot and single-country updates from _OnNotifyUpdateCityData.
        /// </summary>
        public void InitCountryTaiChangList(net.CountryCityDataForClient stCountryCityData)
        {

            List<TaiChangCityInfo> list;
            // An existing list is cleared in place rather than replaced, so references handed out
            // earlier stay valid and show the new contents.
            if (m_dicCountryID2TaiChangCityInfoList.TryGetValue(stCountryCityData.bCountryID, out list))
            {
                list.Clear();
            }
            else
            {
                list = new List<TaiChangCityInfo>();
                m_dicCountryID2TaiChangCityInfoList.Add(stCountryCityData.bCountryID, list);
            }
            //1.占领城池
            for (int j = 0; j < stCountryCityData.bOccupyCityNum; j++)
            {
                net.OccupyCityData stOccupyCityData = stCountryCityData.astOccupyCityData[j];
                // Occupied entries carry map name, occupying family, master role and tax rate.
                // Family and master names are decoded from UTF-8 byte fields, and only the first
                // bOccupyCityNum entries are read.
                TaiChangCityInfo taiChangCity = new TaiChangCityInfo();
                taiChangCity.iMapID = stOccupyCityData.iMapID;
                taiChangCity.szMapName = Scene.GetSceneNameByID(stOccupyCityData.iMapID);
                taiChangCity.ullOccupyFamilyGID = stOccupyCityData.ullOccupyFamilyGID;
                taiChangCity.szOccupyFamilyName = StringUtility.UTF8BytesToString(ref stOccupyCityData.szOccupyFamilyName);
                taiChangCity.ullMasterRoleID = stOccupyCityData.ullMasterRoleID;
                taiChangCity.szMasterRoleName = StringUtility.UTF8BytesToString(ref stOccupyCityData.szMasterRoleName);
                taiChangCity.iTaxRate = stOccupyCityData.iTaxRate;
                net.CityCutFlagData stCityCutFlagData = stOccupyCityData.stCityCutFlagData;
                // btOccupyCountryID shows the country currently in control. Example: a city listed
                // under country 2 with stCityCutFlagData.bCountryID 3 and iCutFlagNum 1 shows 3.
                // If iCutFlagNum is 0, or bCountryID is 0, it shows 2.
                if (stCityCutFlagData.bCountryID != 0)//砍大旗国家编号
                {
                    if (stCityCutFlagData.iCutFlagNum > 0)//砍大旗数
                    {
                        taiChangCity.btOccupyCountryID = stCityCutFlagData.bCountryID;//有砍大旗，战况是砍大旗方占领
                    }
                    else
                    {
                        taiChangCity.btOccupyCountryID = stCountryCityData.bCountryID;//没有砍大旗，战况是防守方占领
                    }
                }
                else
                {
                    taiChangCity.btOccupyCountryID = stCountryCityData.bCountryID;//没有砍大旗，战况是防守方占领
                }
                list.Add(taiChangCity);
            }
            //2.无人占领城池
            for (int j = 0; j < stCountryCityData.bUnoccupyCityNum; j++)
            {
                net.UnoccupyCityData stUnoccupyCityData = stCountryCityData.astUnoccupyCityData[j];
                // Unoccupied entries set only map ID, map name and tax rate. Family, master and
                // occupying-country fields are left unset, and only the first bUnoccupyCityNum
                // entries are read.
                TaiChangCityInfo taiChangCity = new TaiChangCityInfo();
                taiChangCity.iMapID = stUnoccupyCityData.iMapID;
                taiChangCity.szMapName = Scene.GetSceneNameByID(stUnoccupyCityData.iMapID);
                taiChangCity.iTaxRate = stUnoccupyCityData.iTaxRate;
                list.Add(taiChangCity);
            }

            //3.排序
            list.Sort(delegate(TaiChangCityInfo a, TaiChangCityInfo b)
            {
                return (a.iMapID.CompareTo(b.iMapID));
            });
        }

        #endregion

        #region 太常操作 4

        /// <summary>
        /// Any map not in the loaded table returns enmTaiChangCityType.Invalid. This includes every
        /// map before the table load has finished.
        /// </summary>
        public enmTaiChangCityType GetTaiChangCityType(int mapID)
        {
            enmTaiChangCityType type;
            if (!m_dicCityType.TryGetValue(mapID, out type))
            {
                type = enmTaiChangCityType.Invalid;
            }
            return type;
        }
        //负责请求操作，设置城主，设置税率，改城主名等所有操作 CSReqOpTaiChang 4
        public void RequestOpTaiChang(int iMapID, byte btOpType, ulong ullFamilyGID)
        {
            // One request type carries every operation kind: btOpType is sent as bOpVal together
            // with the map ID and family GID. This class registers no handler for a reply to it.
            net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_COUNTRY_REQ_OP_TAICHANG, 0);
            stMsg.stBody.stReqOpTaiChang.iMapID = iMapID;
            stMsg.stBody.stReqOpTaiChang.bOpVal = btOpType;
            stMsg.stBody.stReqOpTaiChang.ullFamilyGID = ullFamilyGID;
            NetworkSys.Instance.SendCSMsg(ref stMsg, eYlmConnectorType.GameSvr);
        }
        #endregion

        #region 放弃城池
        /// <summary>
        /// Sent from _OnEnsureGiveUpCity after the player confirms the dialog. This class does not
        /// handle any reply.
        /// </summary>
        public void RequestGiveUpCity(int iMapID)
        {
            net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GIVE_UP_CITY, 0);
            stMsg.stBody.stCSReqGiveUpCity.iMapID = iMapID;
            NetworkSys.Instance.SendCSMsg(ref stMsg, eYlmConnectorType.GameSvr);
        }
        
        #endregion

        #region 显示砍大旗信息 -- 太常地图查询列表 2

        /// <summary>
        /// A notice with an error result is dropped. Otherwise one country's list is rebuilt in
        /// place, and the other countries are left unchanged.
        /// </summary>
        void _OnNotifyUpdateCityData(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) { return; }

            net.CSNotifyUpdateCityData notifyData = msg.stBody.stNotifyUpdateCityData;
            InitCountryTaiChangList(notifyData.stCountryCityData);
        }

        /// <summary>
        /// Static, so it can be called without the manager instance. The reply goes to
        /// _OnResGetCutFlagMapInfo.
        /// </summary>
        public static void RequestGetCutFlagMapInfo()
        {
            net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_CUT_FLAG_MAP_INFO, 0);
            NetworkSys.Instance.SendCSMsg(ref stMsg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// The reply is passed to QueryTaiChangUI only while that UI exists. A reply that arrives
        /// while the UI is closed is discarded.
        /// </summary>
        void _OnResGetCutFlagMapInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) { return; }
            net.CSRspGetCutFlagMapInfo rsp = msg.stBody.stCSRspGetCutFlagMapInfo;
            QueryTaiChangUI ui = QueryTaiChangUI.GetUI();
            if (ui != null)
            {
                ui.InitUI(rsp);
            }
        }
        #endregion

        #region 显示砍大旗信息 -- 太常地图查询列表 2

        /// <summary>
        /// Static request that applies the given country to cut the flag of a map. The reply goes
        /// to _OnResApplyCutFlag.
        /// </summary>
        public static void RequestApplyCutFlag(byte btCountryID, int iMapID)
        {
            net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_APPLY_CUT_FLAG, 0);
            stMsg.stBody.stCSReqApplyCutFlag.bCountryID = btCountryID;
            stMsg.stBody.stCSReqApplyCutFlag.iMapID = iMapID;
            NetworkSys.Instance.SendCSMsg(ref stMsg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// Only a reply with bResult 0 reaches the query UI, and only if that UI is open. Any other
        /// result is ignored here without feedback.
        /// </summary>
        void _OnResApplyCutFlag(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) { return; }
            net.CSRspApplyCutFlag rsp = msg.stBody.stCSRspApplyCutFlag;
            if (rsp.bResult == 0)
            {
                QueryTaiChangUI ui = QueryTaiChangUI.GetUI();
                if (ui != null)
                {
                    ui.OnResApplyCutFlag(rsp);
                }
            }
        }

        #endregion

        #region 砍大旗阶段

        /// <summary>
        /// A bAttackStat of 1 selects the attack side, and any other value selects defense. The
        /// handler marks that side active and clears its ready flag, then requests the matching
        /// battle panel. It also starts the CutFlagEnd countdown, offers to path-find to the flag
        /// NPC, and raises the war-button event and eventOnCutFlagStart.
        /// </summary>
        void _OnNotifyCutFlagStart(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) { return; }
            net.CSNotifyCutFlagStart notifyData = msg.stBody.stCSNotifyCutFlagStart;

            #region 界面处理
            eWarBattleType warBattleType;
            string attackFamilyName, defenseFamilyName;
            int endTime;
            if (notifyData.bAttackStat == 1)
            {
                warBattleType = eWarBattleType.eCutFlagAttack;
                // From the notice this handler reads only bAttackStat, iMapID and bCountryID.
                // Family names and end time come from the CutFlagInfo that _OnNotifyCutFlagInfo
                // last stored for this side.
                attackFamilyName = m_AttackCutFlagInfo.szAttackFamilyName;
                defenseFamilyName = m_AttackCutFlagInfo.szDefenseFamilyName;
                endTime = m_AttackCutFlagInfo.iEndTime;
                m_bInAttackStat = true;
                m_bInAttackReadyStat = false;

                IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (uiSys != null)
                {
                    // Loading finishes in the callback, which attaches the panel to the function
                    // list and tells it its side. HP notices that arrive before then find no panel
                    // and go to the backup field.
                    uiSys.ReqLoadUI(UIID.UIID_CutFlagBattlePanelAttack, (para, go) =>
                        {
                            FunclistUI_Stable.Instance.AttachToFuncList(go);

                            CutFlagBattlePanelUI ui = go.GetComponent<CutFlagBattlePanelUI>();
                            if (ui != null) 
                            { 
                                ui.stat = net.EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_ATTACK;
                            }
                        }, null, UILayer.UILayer_Illegal);
                }
            }
            else
            {
                warBattleType = eWarBattleType.eCutFlagDefense;
                attackFamilyName = m_DefenseCutFlagInfo.szAttackFamilyName;
                defenseFamilyName = m_DefenseCutFlagInfo.szDefenseFamilyName;
                endTime = m_DefenseCutFlagInfo.iEndTime;
                m_bInDefenseStat = true;
                m_bInDefenseReadyStat = false;
                IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (uiSys != null)
                {
                    uiSys.ReqLoadUI(UIID.UIID_CutFlagBattlePanelDefense, (para, go) =>
                        {
                            FunclistUI_Stable.Instance.AttachToFuncList(go);

                            CutFlagBattlePanelUI ui = go.GetComponent<CutFlagBattlePanelUI>();
                            if (ui != null) 
                            {
                                ui.stat = net.EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_DEFEND;
                            }
                        }, null, UILayer.UILayer_Illegal);
                }
            }


            string title = warBattleType == eWarBattleType.eCutFlagAttack ? "砍大旗" : "守大旗";
            // Picks the same end time as endTime above. The countdown length is end time minus the
            // current server second: iEndTime 1000 at server second 940 gives a 60-second timer.
            // The same title string is passed again when the end notice unregisters this timer.
            int iEndTime = warBattleType == eWarBattleType.eCutFlagAttack ? m_AttackCutFlagInfo.iEndTime : m_DefenseCutFlagInfo.iEndTime;
            int curServerSec = (int)NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            ITimerManager timerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (timerMgr != null)
            {
                timerMgr.RegistCountDownTimer(EnmTimerID.CutFlagEnd, null, null,
                    iEndTime - curServerSec, true, title);
            }
            // The lambda captures notifyData. On confirmation it looks up the flag NPC for that
            // map and asks path-finding to go there and fight. A map missing from the table makes
            // the confirmation do nothing.
            UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_GOTO_CUT_FLAG, false, (para) =>
            {
                uint uiNpcNo;
                if (m_dicCutFlagNpcNo.TryGetValue(notifyData.iMapID, out uiNpcNo))
                {
                    IAutoFindPathSys autoFindPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                    if (autoFindPathSys != null)
                    {
                        autoFindPathSys.AutoFindMonsterAndCombat(uiNpcNo, notifyData.iMapID, (eCountryType)notifyData.bCountryID, null, 2.0f, 0, 0);//目标NPC
                    }
                }
            });
            #endregion
            #region 右上角滚动信息区域
            if (m_OnWarBtnStatusChanged != null)
            {
                // Shows the go-to-battle status with both family names and the end time. The click
                // handler repeats the path-finding call, so the player can still travel later from
                // the war button.
                WarBtnStatus warBtnStatus = new WarBtnStatus();
                warBtnStatus.m_eGroupShowType = eWarBtnGroupShowType.eShowFamily;
                warBtnStatus.m_iWarBattleType = (int)warBattleType;
                warBtnStatus.m_iWarBattleStatus = (int)eWarBattleStatus.eGoBattleTime;

                warBtnStatus.m_bAttackerName = attackFamilyName;
                warBtnStatus.m_bDefenserName = defenseFamilyName;
                warBtnStatus.m_iTime = endTime;
                warBtnStatus.m_OnClickHandler = (para)=>
                    {
                        uint uiNpcNo;
                        if (m_dicCutFlagNpcNo.TryGetValue(notifyData.iMapID, out uiNpcNo))
                        {
                            IAutoFindPathSys autoFindPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                            if (autoFindPathSys != null)
                            {
                                autoFindPathSys.AutoFindMonsterAndCombat(uiNpcNo, notifyData.iMapID, (eCountryType)notifyData.bCountryID, null, 2.0f, 0, 0);//目标NPC
                            }
                        }
                    };
                m_OnWarBtnStatusChanged(warBtnStatus);
            }

            if (eventOnCutFlagStart != null)
            {
                // The cast passes bAttackStat through unchanged. A value of 1 reaches listeners as
                // the same enum value that the attack branch relies on.
                eventOnCutFlagStart.Invoke(new object[] { (net.EnmCutFlagAttackStat)notifyData.bAttackStat });
            }
            #endregion
        }

        #endregion
        #region 结束砍大旗阶段
        /// <summary>
        /// Stops the CutFlagEnd countdown under the side's title, destroys that side's panel, and
        /// clears only its active flag. The ready flag and HP backups are left untouched.
        /// </summary>
        void _OnNotifyCutFlagEnd(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) { return; }
            net.CSNotifyCutFlagEnd notifyData = msg.stBody.stCSNotifyCutFlagEnd;
            #region Logic
            eWarBattleType warBattleType;
            if (notifyData.bAttackStat == 1)
            {
                warBattleType = eWarBattleType.eCutFlagAttack;
                m_bInAttackStat = false;
                ITimerManager timerManager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if (timerManager != null)
                {
                    timerManager.UnRegisterTimer(EnmTimerID.CutFlagEnd, "砍大旗");
                }
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_CutFlagBattlePanelAttack, false);
                }
            }
            else
            {
                warBattleType = eWarBattleType.eCutFlagDefense;
                m_bInDefenseStat = false;
                ITimerManager timerManager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if (timerManager != null)
                {
                    timerManager.UnRegisterTimer(EnmTimerID.CutFlagEnd, "守大旗");
                }
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_CutFlagBattlePanelDefense, false);
                }
            }
            #endregion
            #region 右上角滚动信息区域
            if (m_OnWarBtnStatusChanged != null)
            {
                WarBtnStatus warBtnStatus = new WarBtnStatus();
                // Only the battle type is set on this WarBtnStatus. Listeners get it as this
                // side's end signal, unlike the filled status sent at start.
                warBtnStatus.m_iWarBattleType = (int)warBattleType;

                m_OnWarBtnStatusChanged(warBtnStatus);
            }
            if (eventOnCutFlagEnd != null)
            {
                eventOnCutFlagEnd.Invoke(new object[] { (net.EnmCutFlagAttackStat)notifyData.bAttackStat });
            }
            #endregion
        }

        #endregion

        #region 砍大旗和守大旗的详情
        /// <summary>
        /// Replaces this side's CutFlagInfo from the notice, then compares the server second with
        /// the notice's start and end times. Before iStartTime it enters the ready phase, and
        /// before iEndTime the active phase (the same steps as the start notice). At or after
        /// iEndTime it only stores the info.
        /// </summary>
        void _OnNotifyCutFlagInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) { return; }
            net.CSNotifyCutFlagInfo notifyData = msg.stBody.stCSNotifyCutFlagInfo;
            #region Logic
            eWarBattleType warBattleType;
            string attackFamilyName, defenseFamilyName;
            int startTime, endTime;
            CutFlagInfo info;

            if (notifyData.bAttackStat == 1)
            {
                // A new CutFlagInfo is built each time, so a later start notice reads this
                // notice's names and end time.
                m_AttackCutFlagInfo = new CutFlagInfo();
                m_AttackCutFlagInfo.iStartTime = notifyData.iStartTime;
                m_AttackCutFlagInfo.iEndTime = notifyData.iEndTime;
                m_AttackCutFlagInfo.szAttackFamilyName = StringUtility.UTF8BytesToString(ref notifyData.szApplyFamilyName);
                m_AttackCutFlagInfo.szDefenseFamilyName = StringUtility.UTF8BytesToString(ref notifyData.szOccupyFamilyName);
                warBattleType = eWarBattleType.eCutFlagAttack;
                attackFamilyName = m_AttackCutFlagInfo.szAttackFamilyName;
                defenseFamilyName = m_AttackCutFlagInfo.szDefenseFamilyName;
                startTime = m_AttackCutFlagInfo.iStartTime;
                endTime = m_AttackCutFlagInfo.iEndTime;
                info = m_AttackCutFlagInfo;
            }
            else
            {
                m_DefenseCutFlagInfo = new CutFlagInfo();
                m_DefenseCutFlagInfo.iStartTime = notifyData.iStartTime;
                m_DefenseCutFlagInfo.iEndTime = notifyData.iEndTime;
                m_DefenseCutFlagInfo.szAttackFamilyName = StringUtility.UTF8BytesToString(ref notifyData.szApplyFamilyName);
                m_DefenseCutFlagInfo.szDefenseFamilyName = StringUtility.UTF8BytesToString(ref notifyData.szOccupyFamilyName);
                warBattleType = eWarBattleType.eCutFlagDefense;
                attackFamilyName = m_DefenseCutFlagInfo.szAttackFamilyName;
                defenseFamilyName = m_DefenseCutFlagInfo.szDefenseFamilyName;
                startTime = m_DefenseCutFlagInfo.iStartTime;
                endTime = m_DefenseCutFlagInfo.iEndTime;
                info = m_DefenseCutFlagInfo;
            }
            // If the network service is missing, only the stored CutFlagInfo changes. No phase,
            // timer or event follows.
            INetworkSys networkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys);
            if (networkSys != null)
            {
                int serverSec = (int)networkSys.GetServerSecond(eYlmConnectorType.GameSvr);
                // Example: iStartTime 1000 and iEndTime 1600. At server second 900 the side
                // becomes ready with a 100-second CutFlagStart countdown. At 1200 it becomes
                // active with a 400-second CutFlagEnd countdown. At 1600 or later no flag is set
                // and nothing is raised.
                if (serverSec < notifyData.iStartTime)//Ready状态，未开始
                {
                    string title = warBattleType == eWarBattleType.eCutFlagAttack ? "砍大旗" : "守大旗";
                    
                    if (notifyData.bAttackStat == 1)
                    {
                        m_bInAttackReadyStat = true;
                    }
                    else
                    {
                        m_bInDefenseReadyStat = true;
                    }

                    ITimerManager timerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                    if (timerMgr != null)
                    {
                        // The ready phase uses the CutFlagStart timer, which _ClearCutFlagUIInfo
                        // removes when a ready flag is set. No code here removes it when the start
                        // notice arrives.
                        timerMgr.RegistCountDownTimer(EnmTimerID.CutFlagStart, null, null,
                            notifyData.iStartTime - serverSec, true, title);
                    }

                    // 滚动条
                    if (m_OnWarBtnStatusChanged != null)
                    {
                        WarBtnStatus warBtnStatus = new WarBtnStatus();
                        {
                            warBtnStatus.m_eGroupShowType = eWarBtnGroupShowType.eShowFamily;
                            warBtnStatus.m_iWarBattleType = (int)warBattleType;
                            warBtnStatus.m_iWarBattleStatus = (int)eWarBattleStatus.eMakingUpTime;
                            warBtnStatus.m_bAttackerName = attackFamilyName;
                            warBtnStatus.m_bDefenserName = defenseFamilyName;
                            // In the ready phase the button shows the start time instead of the
                            // end time. Clicking it opens a help page rather than path-finding.
                            warBtnStatus.m_iTime = startTime;
                            warBtnStatus.m_OnClickHandler = (para) => 
                            {
                                HelpSys.Instance.ActiveHelpPage(707u);
                            };
                        }
                        m_OnWarBtnStatusChanged(warBtnStatus);
                    }
                    if (eventOnCutFlagReady != null)
                    {
                        eventOnCutFlagReady.Invoke(new object[] { (net.EnmCutFlagAttackStat)notifyData.bAttackStat });
                    }
                }
                else if (serverSec < notifyData.iEndTime)//砍守大旗阶段
                {
                    //设置UI状态
                    if (warBattleType == eWarBattleType.eCutFlagAttack)
                    {
                        m_bInAttackStat = true;
                        m_bInAttackReadyStat = false;
                        // Here the panel is requested only when FunclistUI_Stable.Instance exists,
                        // because the load callback attaches the panel to it. The start notice
                        // makes no such check.
                        if (FunclistUI_Stable.Instance != null)
                        {
                            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                            if (uiSys != null)
                            {
                                uiSys.ReqLoadUI(UIID.UIID_CutFlagBattlePanelAttack, (para, go) =>
                                    {
                                        FunclistUI_Stable.Instance.AttachToFuncList(go);
                                        CutFlagBattlePanelUI ui = go.GetComponent<CutFlagBattlePanelUI>();
                                        if (ui != null) 
                                        { 
                                            ui.stat = net.EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_ATTACK;
                                        }
                                    }, null, UILayer.UILayer_Illegal);
                            }
                        }
                    }
                    else
                    {
                        m_bInDefenseStat = true;
                        m_bInDefenseReadyStat = false;
                        if (FunclistUI_Stable.Instance != null)
                        {
                            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                            if (uiSys != null)
                            {
                                uiSys.ReqLoadUI(UIID.UIID_CutFlagBattlePanelDefense, (para, go) =>
                                    {
                                        FunclistUI_Stable.Instance.AttachToFuncList(go);

                                        CutFlagBattlePanelUI ui = go.GetComponent<CutFlagBattlePanelUI>();
                                        if (ui != null) 
                                        { 
                                            ui.stat = net.EnmCutFlagAttackStat.ENM_CUT_FLAG_STAT_DEFEND;
                                        }
                                    }, null, UILayer.UILayer_Illegal);
                            }
                        }
                    }

                    string title = warBattleType == eWarBattleType.eCutFlagAttack ? "砍大旗" : "守大旗";
                    ITimerManager timerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                    if (timerMgr != null)
                    {
                        // Same countdown rule as the start notice, measured from this notice's
                        // iEndTime and the server second read above.
                        timerMgr.RegistCountDownTimer(EnmTimerID.CutFlagEnd, null, null,
                            notifyData.iEndTime - serverSec, true, title);
                    }
                    UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_GOTO_CUT_FLAG, false, (para) =>
                        {
                            uint uiNpcNo;
                            if (m_dicCutFlagNpcNo.TryGetValue(notifyData.iMapID, out uiNpcNo))
                            {
                                IAutoFindPathSys autoFindPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                                if (autoFindPathSys != null)
                                {
                                    autoFindPathSys.AutoFindMonsterAndCombat(uiNpcNo, notifyData.iMapID, (eCountryType)notifyData.bCountryID, null, 2.0f, 0, 0);//目标NPC
                                }
                            }
                        });
                    // 滚动条
                    if (m_OnWarBtnStatusChanged != null)
                    {
                        WarBtnStatus warBtnStatus = new WarBtnStatus();
                        {
                            warBtnStatus.m_eGroupShowType = eWarBtnGroupShowType.eShowFamily;
                            warBtnStatus.m_iWarBattleType = (int)warBattleType;
                            warBtnStatus.m_iWarBattleStatus = (int)eWarBattleStatus.eGoBattleTime;
                            warBtnStatus.m_bAttackerName = attackFamilyName;
                            warBtnStatus.m_bDefenserName = defenseFamilyName;
                            warBtnStatus.m_iTime = endTime;
                            warBtnStatus.m_OnClickHandler = (para) => 
                            {
                                uint uiNpcNo;
                                if (m_dicCutFlagNpcNo.TryGetValue(notifyData.iMapID, out uiNpcNo))
                                {
                                    IAutoFindPathSys autoFindPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                                    if (autoFindPathSys != null)
                                    {
                                        autoFindPathSys.AutoFindMonsterAndCombat(uiNpcNo, notifyData.iMapID, (eCountryType)notifyData.bCountryID, null, 2.0f, 0, 0);//目标NPC
                                    }
                                }
                            };
                        }
                        m_OnWarBtnStatusChanged(warBtnStatus);
                    }
                    if (eventOnCutFlagStart != null)
                    {
                        eventOnCutFlagStart.Invoke(new object[] { (net.EnmCutFlagAttackStat)notifyData.bAttackStat });
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Asks for the panel of the notice's side. If it exists, the update is applied and that
        /// side's backup is dropped. Otherwise a clone made with SysUtl.Clone at CURRVERSION
        /// replaces any earlier backup, so only the latest HP notice per side is kept.
        /// </summary>
        void _OnNotifyFlagNpcHP(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) { return; }
            net.CSNotifyFlagNpcHP notifyData = msg.stBody.stCSNotifyFlagNpcHP;
            CutFlagBattlePanelUI ui = CutFlagBattlePanelUI.GetUI((net.EnmCutFlagAttackStat)notifyData.bAttackStat);
            if (ui != null)
            {
                ui.UpdateUI(notifyData);
                if (notifyData.bAttackStat == 1)
                {
                    m_stNotifyFlagNpcHPBackupAttack = null;
                }
                else
                {
                    m_stNotifyFlagNpcHPBackupDefense = null;
                }
            }
            else
            {
                if (notifyData.bAttackStat == 1)
                {
                    // Stores a clone rather than notifyData itself, so the backup keeps the values
                    // from this notice.
                    m_stNotifyFlagNpcHPBackupAttack = SysUtl.Clone<net.CSNotifyFlagNpcHP>(ref notifyData, net.CSNotifyFlagNpcHP.CURRVERSION);
                }
                else
                {
                    m_stNotifyFlagNpcHPBackupDefense = SysUtl.Clone<net.CSNotifyFlagNpcHP>(ref notifyData, net.CSNotifyFlagNpcHP.CURRVERSION);
                }
            }
        }
        #endregion

        /// <summary>
        /// Leaving the family clears cut-flag state exactly as a disconnect does.
        /// </summary>
        void _OnLeaveFamily()
        {
            _ClearCutFlagUIInfo();
        }
        /// <summary>
        /// Does nothing when all four flags are false. Otherwise it unregisters CutFlagStart if
        /// either side is ready and CutFlagEnd if either side is active, passing null as the title.
        /// It then destroys open battle panels, raises one war-button reset, and clears every flag
        /// and both HP backups.
        /// </summary>
        void _ClearCutFlagUIInfo()
        {
            if (inAttackStat || inAttackReadyStat || inDefenseStat || inDefenseReadyStat)
            {
                ITimerManager timerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if (timerMgr != null)
                {
                    if (inAttackReadyStat || inDefenseReadyStat)
                    {
                        timerMgr.UnRegisterTimer(EnmTimerID.CutFlagStart, null);
                    }
                    if (inAttackStat || inDefenseStat)
                    {
                        timerMgr.UnRegisterTimer(EnmTimerID.CutFlagEnd, null);
                    }
                }
                
                if (inAttackStat)
                {
                    UISys.Instance.DestroyUI(UIID.UIID_CutFlagBattlePanelAttack, false);
                }
                if (inDefenseStat)
                {
                    UISys.Instance.DestroyUI(UIID.UIID_CutFlagBattlePanelDefense, false);
                }
                if (m_OnWarBtnStatusChanged != null)
                {
                    // Only one reset is raised: it carries the defense type when the defense side
                    // is ready or active, and the attack type otherwise. Example: with attack
                    // active and defense ready, the reset names defense.
                    eWarBattleType warBattleType = eWarBattleType.eCutFlagAttack;
                    if (inDefenseReadyStat || inDefenseStat)
                    {
                        warBattleType = eWarBattleType.eCutFlagDefense;
                    }
                    WarBtnStatus warBtnStatus = new WarBtnStatus();
                    {
                        warBtnStatus.m_iWarBattleType = (int)warBattleType;
                    }
                    m_OnWarBtnStatusChanged(warBtnStatus);
                }
                // Flags and backups are reset last, because the checks above use them to decide
                // which timers, panels and button type to clear.
                m_bInAttackReadyStat = false;
                m_bInAttackStat = false;
                m_bInDefenseReadyStat = false;
                m_bInDefenseStat = false;
                m_stNotifyFlagNpcHPBackupAttack = null;
                m_stNotifyFlagNpcHPBackupDefense = null;
            }            
        }

        #region 各种状态值

        /// <summary>
        /// Checks every country's list and returns true at the first city whose iMapID is 8 and
        /// whose ullOccupyFamilyGID is non-zero. Returns false when no lists are loaded or no such
        /// city is found.
        /// </summary>
        public bool ExistKingInAllCountry()
        {
            foreach (KeyValuePair<int, List<TaiChangCityInfo>> de in m_dicCountryID2TaiChangCityInfoList)
            {
                List<TaiChangCityInfo> infoList = de.Value;
                for (int i = 0; i < infoList.Count; i++)
                {
                    TaiChangCityInfo info = infoList[i];
                    if (info != null)
                    {
                        if (info.iMapID == 8 && info.ullOccupyFamilyGID != 0)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        #endregion

        #region 放弃城池
        
        /// <summary>
        /// Acts only when nEventID1 is GiveUpCity. strEventValue1 is parsed as the map ID and
        /// passed as the confirm dialog's parameter, so int.Parse throws on a non-numeric value.
        /// Without the GIVE_UP_CITY family right, the player is told so and no request is offered.
        /// </summary>
        void _OnGiveUpCity(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            if (nEventID1 == (uint)eTalkEventType.GiveUpCity)
            {
                // 检查放弃城池的权限
                if (GameKernel.Get<IFamilySys>(EServiceType.FamilySys).IfHasRight(ENMFamilyRight.GIVE_UP_CITY))
                {
                    // The parsed map ID is boxed as the dialog parameter and comes back in
                    // _OnEnsureGiveUpCity when the player confirms.
                    GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_TAICHANG_ENSURE_GIVEUP_CITY, false, _OnEnsureGiveUpCity, int.Parse(strEventValue1));
                }
                else
                {
                    GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).ShowGameText(ENMGameTextID.TEXTID_YOU_DONT_HAVE_RIGHT);
                }
                // 有无权限都关闭NPC对话框
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                // The NPC dialog is closed whether or not the right check passed, so the player
                // leaves the talk screen either way.
                if (uiSys != null)
                {
                    UnityEngine.GameObject npcDialogObj = uiSys.GetUI(UIID.UIID_NPCDialog);
                    if (npcDialogObj != null)
                    {
                        npcDialogObj.GetComponent<NPCDialog>().CloseDlg();
                    }
                }
            }
        }

        /// <summary>
        /// para must be the boxed int from _OnGiveUpCity. Unboxing any other type throws.
        /// </summary>
        void _OnEnsureGiveUpCity(object para)
        {
            int iMapID = (int)para;
            RequestGiveUpCity(iMapID);
        }

        #endregion

        #region 争霸信息
        /// <summary>
        /// Static request. The reply goes to _OnResQiangWangInfo, which passes it to QiangWangUI
        /// only while that UI exists.
        /// </summary>
        public static void RequestQiangWangInfo()
        {
            net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_QIANGWANG_INFO, 0);
            NetworkSys.Instance.SendCSMsg(ref stMsg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// A reply with an error result, or one that arrives while QiangWangUI is closed, is
        /// dropped without being stored.
        /// </summary>
        void _OnResQiangWangInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) { return; }
            net.CSResQiangWangInfo rsp = msg.stBody.stCSResQiangWangInfo;
            QiangWangUI ui = QiangWangUI.GetUI();
            if (ui != null)
            {
                ui.UpdateUI(rsp);
            }
        }
        #endregion
    }
}
