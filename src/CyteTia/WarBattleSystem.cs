/*
 * Tracks which battle dungeon the player is in and serves battle configuration and QunYing battle
 * state to other systems. Initialize registers two network message handlers, a map-change callback
 * and an NPC talk callback, then requests four binary config tables whose load callbacks rebuild
 * the lookup dictionaries and the buff config list. After each map change, OnEndGameStateChange
 * compares the current dungeon ID with the stored one and raises leave and enter events; leaving
 * the QunYing dungeon resets buff, team and timer state. Battle-info notifications update the
 * three buff occupy slots, their map icons, NPC occupy status and the same-side team list.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;
using net;
using pelnelix;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Singleton service whose dictionaries are filled by load callbacks; lookups return 0 or null
    /// until the matching table has loaded.
    /// </summary>
    public class WarBattleSystem : Singleton<WarBattleSystem>, IInitializeable
    {
        /// <summary>
        /// Length of m_BuffOccupyData and of the three sprite-name arrays; slot indexes outside 0
        /// to 2 are ignored by GetBuffOccupyGroup, AddBuffIconToMap and the occupy update.
        /// </summary>
        private const int MAX_BUFF_NUM = 3;
        /// <summary>
        /// Atlas that every QunYing buff map icon sprite is loaded from.
        /// </summary>
        private const string MAP_ICON_ATLAS = "Resources/UI/Texture/MapUI/MapUI_rgbs/MapUI_RGB_32";

        /// <summary>
        /// Set to Initializing at the start of Initialize, Initialized at its end and Shutdown by
        /// UnInitialize; Initialized is set whether or not the load callbacks have run yet.
        /// </summary>
        eServiceState m_eServiceState;

        /// <summary>
        /// Dungeon ID seen at the last map change, 0 when none; compared with the new ID to detect
        /// a change and passed to handlers as the previous map.
        /// </summary>
        uint m_uiCurBattleMapID;

        /// <summary>
        /// 非副本情况下临时使用的战场类型
        /// (2015-7-24 当前只用于切换跨服地图时传递)
        /// </summary>
        int iNonDungCurBattleType = 0;

        /// <summary>
        /// Raised with war type, new and previous dungeon ID, but only when the entered dungeon has
        /// an entry in m_dicPworld2BattleType.
        /// </summary>
        public FastEvent<OnEnterBattleMapDelegate> OnEnterBattleMapEvent
            = new FastEvent<OnEnterBattleMapDelegate>((eCSharSysEvent)eCSharSysEvent.eOnEnterBattleMapCallBack);
        public FastEvent<OnLeaveBattleMapDelegate> OnLeaveBattleMapEvent
            = new FastEvent<OnLeaveBattleMapDelegate>((eCSharSysEvent)eCSharSysEvent.eOnLeaveBattleMapCallBack);
        /// <summary>
        /// Raised on entering the dungeon equal to QUNYING_PWORLD_ID, whether or not that dungeon
        /// has a battle-type mapping.
        /// </summary>
        public FastEvent<NoParaDelegate> OnEnterQunYingMapEvent
            = new FastEvent<NoParaDelegate>((eCSharSysEvent)eCSharSysEvent.eOnEnterQunYingMapCallback);
        public FastEvent<NoParaDelegate> OnLeaveQunYingMapEvent
            = new FastEvent<NoParaDelegate>((eCSharSysEvent)eCSharSysEvent.eOnLeaveQunYingMapCallback);
        /// <summary>
        /// Unlike the events above it is built without an event ID; it receives the slot's
        /// hero-relative occupy group each time a slot changes.
        /// </summary>
        public FastEvent<OnQunYingBuffOccupyChangeDelegate> OnQunYingBuffOccupyChangeEvent
            = new FastEvent<OnQunYingBuffOccupyChangeDelegate>();

        /// <summary>
        /// Hero-relative occupy group per buff slot: -1 means no notification handled yet, 0
        /// unoccupied, 1 hero side, 2 other side. Starting at -1 makes the first notification
        /// differ from every slot, so all icons get drawn.
        /// </summary>
        int[] m_BuffOccupyData = new int[MAX_BUFF_NUM] { -1, -1, -1 };
        /// <summary>
        /// Buff configs appended in file order; AddBuffIconToMap uses entry i for slot i, so its
        /// position comes from the i-th row.
        /// </summary>
        List<QunyingBuffConf> m_lstBuffConfData = new List<QunyingBuffConf>();
        /// <summary>
        /// Refreshes NPC occupy status; initialized and uninitialized with this system and cleared
        /// on leaving the QunYing dungeon.
        /// </summary>
        BuffOccupiesMgr m_kBuffOccupiesMgr = new BuffOccupiesMgr();

        /// <summary>
        /// Same-side QunYing members other than the hero, added and updated by
        /// OnNotifyQunyinBattleInfo and cleared on leaving the QunYing dungeon.
        /// </summary>
        List<QunYingTeamMemberInfo> m_kQunYingTeamList = new List<QunYingTeamMemberInfo>(4);
        /// <summary>
        /// Returns the live list itself, so callers see later additions and updates.
        /// </summary>
        public List<QunYingTeamMemberInfo> mQunYingTeamList
        {
            get
            {
                return m_kQunYingTeamList;
            }
        }
        #region 跨服战场通用字典数据
        /// <summary>
        /// Rebuilt on each load of the battle conf table; for a repeated dungeon ID the first row
        /// is kept.
        /// </summary>
        Dictionary<uint, int> m_dicPworld2BattleType
            = new Dictionary<uint, int>(); // key:副本ID, value:战场类型
        /// <summary>
        /// A battle type can hold several entries that differ by kuafu flag; GetCurFuncLockConf
        /// picks the first whose flag matches the hero's cross-server state.
        /// </summary>
        Dictionary<int, List<KuaFuBattleFuncLockConf>> m_dicBattleType2FunLockData
           = new Dictionary<int, List<KuaFuBattleFuncLockConf>>(); // key:战场类型, value:战场功能限制
        /// <summary>
        /// Rebuilt on each load of the base conf table; for a repeated war type the first row is
        /// kept.
        /// </summary>
        Dictionary<int, WarBattleBaseConfData> m_dicBattleType2BaseData
           = new Dictionary<int, WarBattleBaseConfData>(); // key:战场类型, value:基本信息
        #endregion

        /// <summary>
        /// Indexed by buff slot 0 to 2; chosen by AddBuffIconToMap when the occupy group is 0.
        /// </summary>
        static string[] m_strQunYingMapIconGraySprite = new string[3] { "map_tian_grey_RGB", "map_di_grey_RGB", "map_ren_grey_RGB" };
        /// <summary>
        /// Chosen for any nonzero occupy group other than 1.
        /// </summary>
        static string[] m_strQunYingMapIconRedSprite = new string[3] { "map_tian_red_RGB", "map_di_red_RGB", "map_ren_red_RGB" };
        /// <summary>
        /// Chosen when the occupy group is 1, the hero's side.
        /// </summary>
        static string[] m_strQunYingMapIconGreenSprite = new string[3] { "map_tian_green_RGB", "map_di_green_RGB", "map_ren_green_RGB" };
        /// <summary>
        /// Static and writable; compared against dungeon IDs in IsInQunYingBattle, the enter and
        /// leave handlers.
        /// </summary>
        public static int QUNYING_PWORLD_ID = 26; // 群英战场副本ID
        
        /// <summary>
        /// Fallback returned by GetCurBattleType when the current dungeon has no battle-type
        /// mapping or there is no dungeon.
        /// </summary>
        public int NonDungCurBattleType
        {
            get{ return iNonDungCurBattleType;}
            set { iNonDungCurBattleType = value;}
        }

        /// <summary>
        /// 是否是跨服战场状态,若返回true,则配置表的读取相关的战场功能需读跨服表数据
        /// </summary>
        /// <returns></returns>
        public bool InKuFuBattle()
        {
            IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if(kActorMgr != null)
            {
                SceneActor heroActor = kActorMgr.GetHero();
                if(heroActor != null)
                {
                    // Only a value of exactly 1 counts as cross-server; any other value, a missing
                    // actor manager or a missing hero gives false.
                    byte numServer = heroActor.Attribute.GetByteAttribute((int)eClientProperty.NUMSERVER);
                    return numServer == 1;
                }
            }
            return false;
        }

        /// <summary>
        /// 当前是否处于群英战
        /// </summary>
        /// <returns></returns>
        public static bool IsInQunYingBattle()
        {
            // Reads the dungeon manager directly instead of m_uiCurBattleMapID, so it does not
            // depend on a map-change callback having run.
            IDungeonManager kDungeonMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (kDungeonMgr != null && kDungeonMgr.GetDungeonID() == WarBattleSystem.QUNYING_PWORLD_ID)
            {
                return true;
            }
            return false;
        }

        #region IService Support
        /// <summary>
        /// 系统服务开启时向服务端请求开启的服务等级
        /// </summary>
        public uint uiServiceLevel { get; set; }
        #endregion

        #region IInitializeable Support
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;

            // The buff occupy manager is set up before message handlers are registered, since
            // battle-info messages call into it.
            m_kBuffOccupiesMgr.Initialize();

            if (Singleton<NetworkSys>.Instance != null)
            {
                // Both QunYing messages arrive on the game-server connection; UnInitialize must
                // unregister with the same command, handler and connector.
                Singleton<NetworkSys>.Instance.RegisterMsgHandler((int)EnmCmdID.CS_NOTIFY_QUNYING_BATTLE_INFO, OnNotifyQunyinBattleInfo, eYlmConnectorType.GameSvr);
                Singleton<NetworkSys>.Instance.RegisterMsgHandler((int)EnmCmdID.CS_NOTIFY_QUNYING_START_COUNT_DOWN, OnNotifyQunyinStartCountDown, eYlmConnectorType.GameSvr);
            }
            if (Singleton<SceneMgr>.Instance != null)
            {
                // Map-change handler drives the enter and leave events; without it
                // m_uiCurBattleMapID never changes.
                Singleton<SceneMgr>.Instance.EndMapChangeCallBack.RegisterHandler(OnEndGameStateChange);
            }

            // 注册npc对话点击事件
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.SignUpWarBattle, NpcReqSignUpWarBattle);

            // Each load reports through its callback; on error the callback logs and returns, so
            // earlier data stays in place.
            BinFileLoader.LoadBinFileData<QunyingBuffConf>("BinFile/qunying/c_qunying_buff.bin", OnQunYingBuffConfDataLoaded);
            BinFileLoader.LoadBinFileData<CKuaFuWarBattleConf>("BinFile/kuafu/c_kuafu_battleconf.bytes", OnKuafuBattleConfDataLoaded);
            BinFileLoader.LoadBinFileData<CKuaFuLockFuncConf>("BinFile/kuafu/c_kuafu_funLockconf.bytes", OnKuafuFunLockConfDataLoaded);
            BinFileLoader.LoadBinFileData<CWarBattleBaseConf>("BinFile/kuafu/c_war_battlebaseconf.bytes", OnBattleBaseConfDataLoaded);

            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // Mirrors Initialize; the config dictionaries, buff config list and m_uiCurBattleMapID
            // are left as they are.
            m_kBuffOccupiesMgr.UnInitialize();

            if (Singleton<NetworkSys>.Instance != null)
            {
                Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((int)EnmCmdID.CS_NOTIFY_QUNYING_BATTLE_INFO, OnNotifyQunyinBattleInfo, eYlmConnectorType.GameSvr);
                Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((int)EnmCmdID.CS_NOTIFY_QUNYING_START_COUNT_DOWN, OnNotifyQunyinStartCountDown, eYlmConnectorType.GameSvr);
            }
            if (Singleton<SceneMgr>.Instance != null)
            {
                Singleton<SceneMgr>.Instance.EndMapChangeCallBack.UnregisterHandler(OnEndGameStateChange);
            }

            // Unregistered by talk event type only, unlike registration which also passed the
            // handler.
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.SignUpWarBattle);

            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        /// <summary>
        /// 群英战场的buff加载
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="error"></param>
        void OnQunYingBuffConfDataLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> lst, BinStringTable binStringTable, string error)
        {
            // An error takes precedence over the list; nothing is added in that case.
            if (error != null) { Debug.Error(error); return; }
            if (lst == null) { return; }

            // Rows that are not QunyingBuffConf are skipped, which shifts the slot index of later
            // rows.
            for (int i = 0; i < lst.Count; i++)
            {
                QunyingBuffConf stQunyingBuffConfData = lst[i] as QunyingBuffConf;
                if (stQunyingBuffConfData != null)
                {
                    m_lstBuffConfData.Add(stQunyingBuffConfData);
                }
            }
        }

        /// <summary>
        /// 跨服战场的基本配置表数据加载
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="error"></param>
        void OnKuafuBattleConfDataLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> lst, BinStringTable binStringTable, string error)
        {
            if (error != null) { Debug.Error(error); return; }
            if (lst == null) { return; }

            // Cleared before refill so a reload replaces rather than merges the mapping.
            m_dicPworld2BattleType.Clear();

            for (int i = 0; i < lst.Count; i++)
            {
                CKuaFuWarBattleConf kWarBattleConf = lst[i] as CKuaFuWarBattleConf;
                if (kWarBattleConf != null)
                {
                    // 住宿副本ID到战场类型的映射
                    if (!m_dicPworld2BattleType.ContainsKey((uint)(kWarBattleConf.iRelatedPworldID)))
                    {
                        m_dicPworld2BattleType[(uint)(kWarBattleConf.iRelatedPworldID)] = kWarBattleConf.iWarType;
                    }
                    else
                    {
                        // Later rows with an already mapped dungeon ID are logged and ignored.
                        Debug.Error("[WarBattleSystem]OnKuafuBattleConfDataLoaded: 重复的副本id值{0}", kWarBattleConf.iRelatedPworldID);
                    }
                }
            }
        }

        /// <summary>
        /// 跨服战场的本服功能配置表数据加载
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="error"></param>
        void OnKuafuFunLockConfDataLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> lst, BinStringTable binStringTable, string error)
        {
            if (error != null) { Debug.Error(error); return; }
            // The string table is required because TimerShield is a string ID, not the list
            // itself.
            if (lst == null || binStringTable == null) { return; }

            m_dicBattleType2FunLockData.Clear();

            for (int i = 0; i < lst.Count; i++)
            {
                CKuaFuLockFuncConf kLockFuncConf = lst[i] as CKuaFuLockFuncConf;
                if (kLockFuncConf == null) { continue; }

                KuaFuBattleFuncLockConf funLockInfo = new KuaFuBattleFuncLockConf();
                // Any nonzero value means true here, unlike the base conf table where only 1 does.
                funLockInfo.m_bKuaFuFlag = kLockFuncConf.iKuafuFlag == 0 ? false : true;
                funLockInfo.m_bChatShield = kLockFuncConf.iChatShield == 0 ? false : true;
                funLockInfo.m_bVoiceShield = kLockFuncConf.iVoiceShield == 0 ? false : true;
                // Kept as an integer type rather than reduced to a flag.
                funLockInfo.m_iTeamShieldType = kLockFuncConf.iTeamShield;
                // 时间轴屏蔽
                string strTimerShieldFunc = binStringTable.GetStringByID(kLockFuncConf.TimerShield);
                if (!string.IsNullOrEmpty(strTimerShieldFunc))
                {
                    // Space-separated IDs: for example "101 102 x" yields 101 and 102; non-numeric
                    // tokens and empty tokens from double spaces fail TryParse and are dropped.
                    // When the string is empty the list is not assigned.
                    string[] strFuncIdList = strTimerShieldFunc.Split(new char[] { ' ' });
                    if (strFuncIdList != null)
                    {
                        funLockInfo.m_lstTimerShield = new List<int>();
                        for (int k = 0; k < strFuncIdList.Length; k++ )
                        {
                            int iFuncId = 0;
                            if (int.TryParse(strFuncIdList[k], out iFuncId))
                            {
                                funLockInfo.m_lstTimerShield.Add(iFuncId);
                            }
                        }
                    }
                }

                List<KuaFuBattleFuncLockConf> funLockConfList = null;
                // Groups entries by battle type, keeping file order within each list, which
                // decides which entry GetCurFuncLockConf finds first.
                if (m_dicBattleType2FunLockData.TryGetValue(kLockFuncConf.iBattleType, out funLockConfList))
                {
                    funLockConfList.Add(funLockInfo);
                }
                else
                {
                    funLockConfList = new List<KuaFuBattleFuncLockConf>();
                    funLockConfList.Add(funLockInfo);
                    m_dicBattleType2FunLockData[kLockFuncConf.iBattleType] = funLockConfList;
                }
            }
        }

        void OnBattleBaseConfDataLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> lst, BinStringTable binStringTable, string error)
        {
            if (error != null) { Debug.Error(error); return; }
            if (lst == null || binStringTable == null) { return; }

            // Cleared before refill so a reload replaces previous base data.
            m_dicBattleType2BaseData.Clear();

            for (int i = 0; i < lst.Count; i++)
            {
                CWarBattleBaseConf kBaseConf = lst[i] as CWarBattleBaseConf;
                if (kBaseConf == null) { continue; }

                if (!m_dicBattleType2BaseData.ContainsKey(kBaseConf.WarType))
                {
                    WarBattleBaseConfData baseData = new WarBattleBaseConfData();
                    // Raw atlasType is cast straight to the enum; GetWarBattleCampMark only
                    // resolves the MainUIAtlas value.
                    baseData.m_enmCampMarkType = (EnmCampMarkType)kBaseConf.CampMarkConf.atlasType;
                    // The four camp mark names are looked up by string ID and stored as resolved
                    // strings.
                    baseData.m_strCampMarkAttackRed = binStringTable.GetStringByID(kBaseConf.CampMarkConf.attack_red);
                    baseData.m_strCampMarkDefenseRed = binStringTable.GetStringByID(kBaseConf.CampMarkConf.defense_red);
                    baseData.m_strCampMarkAttackGreen = binStringTable.GetStringByID(kBaseConf.CampMarkConf.attack_green);
                    baseData.m_strCampMarkDefenseGreen = binStringTable.GetStringByID(kBaseConf.CampMarkConf.defense_green);
                    // Only a value of exactly 1 sets these flags; 0, 2 or any other value gives
                    // false.
                    baseData.m_bShowSvrNameInCrossState = kBaseConf.ShowSvrName == 1 ? true : false;
                    baseData.m_bTitleShield = kBaseConf.TitleShield == 1 ? true : false;
                    baseData.m_bFamilyNameShield = kBaseConf.FamilyNameShield == 1 ? true : false;
                    m_dicBattleType2BaseData[kBaseConf.WarType] = baseData;
                }
                else
                {
                    // Later rows with an already present war type are logged and ignored.
                    Debug.Error("[WarBattleSystem]OnBattleBaseConfDataLoaded: 重复的战场配置 {0}", kBaseConf.WarType);
                }
            }
        }

        // 战场模块通用功能接口

        #region 通用状态
        /// <summary>
        /// 取得当前战场类型,不在战场为0
        /// 可能取不到
        /// </summary>
        /// <returns></returns>
        public int GetCurBattleType()
        {
            // Example: dungeon 5 unmapped, NonDungCurBattleType 3: TryGetValue writes 0, so 3 is
            // returned; if dungeon 5 maps to type 7, 7 is returned. A mapping to type 0 is treated
            // the same as no mapping.
            int iWarType = 0;

            IDungeonManager kDungeonMgr = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (kDungeonMgr != null)
            {
                uint uiPworldId = kDungeonMgr.GetDungeonID();
                // Dungeon ID 0 means no dungeon, so the lookup is skipped and the fallback is
                // used.
                if (uiPworldId != 0)
                {
                    m_dicPworld2BattleType.TryGetValue(uiPworldId, out iWarType);
                }
            }

            if (iWarType == 0)
            {
                iWarType = iNonDungCurBattleType;
            }

            return iWarType;
        }
        #endregion

        #region 功能限制
        /// <summary>
        /// 获取当前状态功能限制
        /// 若玩家不处于战场中，则返回null
        /// </summary>
        /// <returns></returns>
        public KuaFuBattleFuncLockConf GetCurFuncLockConf()
        {
            KuaFuBattleFuncLockConf retConf = null;

            // Battle type 0 means not in a battle, so null is returned without a lookup.
            int iWarType = GetCurBattleType();
            if(iWarType != 0)
            {
                List<KuaFuBattleFuncLockConf> lstFunLockConf = null;
                if (m_dicBattleType2FunLockData.TryGetValue(iWarType, out lstFunLockConf))
                {
                    // Computed once so every entry is compared against the same cross-server
                    // state.
                    bool bInKuaFuState = InKuFuBattle();
                    for (int i = 0; i < lstFunLockConf.Count; i++)
                    {
                        KuaFuBattleFuncLockConf subConf = lstFunLockConf[i];
                        // First match wins; when no entry has a matching flag the result is null
                        // even inside a battle.
                        if (subConf.m_bKuaFuFlag == bInKuaFuState)
                        {
                            retConf = subConf;
                            break;
                        }
                    }
                }
            }

            return retConf;
        }
        #endregion

        #region 基本数据
        public WarBattleBaseConfData GetBattleBaseConfByWarType(int iWarType)
        {
            WarBattleBaseConfData retData = null;
            // Returns null for an unknown war type or before the base table has loaded.
            m_dicBattleType2BaseData.TryGetValue(iWarType, out retData);
            return retData;
        }

        public WarBattleBaseConfData GetCurBattleBaseConf()
        {
            WarBattleBaseConfData retData = null;
            int iWarType = GetCurBattleType();
            // Type 0 means not in a battle, so null is returned.
            if (iWarType != 0)
            {
                m_dicBattleType2BaseData.TryGetValue(iWarType, out retData);
            }
            return retData;
        }
        #endregion

        #region Helper 

        public Sprite GetWarBattleCampMark(EnmCampMarkType enmCampMarkType, string imgName)
        {
            Sprite retSprite = null;
            // Only MainUIAtlas resolves to a sprite; BundleAtlas and any other value return null.
            switch (enmCampMarkType)
            {
                case EnmCampMarkType.MainUIAtlas:
                    retSprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, imgName);
                    break;
                case EnmCampMarkType.BundleAtlas:
                default:
                    break;
            }

            return retSprite;
        }
        #endregion
        
        #region 群英战场BUFF相关

        /// <summary>
        /// 获取buff占据情况，0为未占据，1为自己阵营占据，2为对方阵营占据
        /// </summary>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        public int GetBuffOccupyGroup(int iIndex)
        {
            // Out-of-range indexes return 0; in-range slots return -1 until the first battle-info
            // notification is handled or after leaving the QunYing dungeon.
            if (iIndex >= 0 && iIndex < MAX_BUFF_NUM)
            {
                return m_BuffOccupyData[iIndex];
            }

            return 0;
        }

        /// <summary>
        /// 游戏状态变化监听
        /// </summary>
        /// <param name="oldState"></param>
        /// <param name="newState"></param>
        /// <param name="preSceneId"></param>
        /// <param name="param"></param>
        protected void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId, int param)
        {
            IDungeonManager kDungeonManager = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
            if (kDungeonManager != null)
            {
                uint curDungeonID = kDungeonManager.GetDungeonID();
                // Nothing happens when the dungeon is unchanged. Example: 26 to 30 raises
                // leave(30, 26) then enter(30, 26); 26 to 0 raises only leave; 0 to 26 raises only
                // enter.
                if (m_uiCurBattleMapID != curDungeonID)
                {
                    if (m_uiCurBattleMapID > 0)//切换副本
                    {
                        // Leave runs before enter, so QunYing state is reset before handlers of
                        // the new map run.
                        OnLeaveBattleMap(curDungeonID, m_uiCurBattleMapID);
                    }

                    if (curDungeonID > 0)//进入副本
                    {
                        OnEnterBattleMap(curDungeonID, m_uiCurBattleMapID);
                    }

                    // Stored only after both events so handlers receive the old ID as uiPre.
                    m_uiCurBattleMapID = curDungeonID;
                }
            }
        }

        protected void OnEnterBattleMap(uint uiCur, uint uiPre)
        {
            int iWarType = 0;
            // Keyed by the new dungeon; unmapped dungeons raise no generic enter event.
            if(m_dicPworld2BattleType.TryGetValue(uiCur, out iWarType))
            {
                if(OnEnterBattleMapEvent != null)
                {
                    OnEnterBattleMapEvent.Invoke(iWarType, uiCur, uiPre);
                }
            }
            if (uiCur == WarBattleSystem.QUNYING_PWORLD_ID)
            {
                if(OnEnterQunYingMapEvent != null)
                {
                    OnEnterQunYingMapEvent.Invoke();
                }
            }
        }

        protected void OnLeaveBattleMap(uint uiCur, uint uiPre)
        {
            int iWarType = 0;
            // Keyed by the previous dungeon, the one being left.
            if (m_dicPworld2BattleType.TryGetValue(uiPre, out iWarType))
            {
                if (OnLeaveBattleMapEvent != null)
                {
                    OnLeaveBattleMapEvent.Invoke(iWarType, uiCur, uiPre);
                }
            }

            if (uiPre == WarBattleSystem.QUNYING_PWORLD_ID)
            {
                // Resets all QunYing state so the next battle starts with no occupy status and no
                // team members.
                m_kBuffOccupiesMgr.ClearAll();
                m_kQunYingTeamList.Clear();

                for (int i = 0; i < MAX_BUFF_NUM; i++)
                {
                    // Back to -1 so the first notification in the next battle redraws every slot's
                    // icon.
                    m_BuffOccupyData[i] = -1;
                }

                ITimerManager kTimerMgr = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
                if (kTimerMgr != null)
                {
                    // The QunYing battle timer is dropped along with the rest of the battle state.
                    kTimerMgr.UnRegisterTimer(EnmTimerID.QunYingBattle);
                }

                if (OnLeaveQunYingMapEvent != null)
                {
                    OnLeaveQunYingMapEvent.Invoke();
                }
            }
        }
        #endregion

        #region NPC对话逻辑
        private void NpcReqSignUpWarBattle(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Only the first event ID is checked; the other IDs and values are ignored.
            if (nEventID1 == (uint)eClientFunction.QunYingBattle)
            {
                IUISys kUIMgr = GameKernel.Get<IUISys>(EServiceType.UISys);
                if(kUIMgr != null)
                {
                    // Sign-up UI is resolved by its string name through LuaHelper.
                    kUIMgr.ReqLoadUI((UIID)LuaHelper.GetUIIDByString("UIID_SignUpQunyingBattleUI"), null, null, UILayer.UILayer_Illegal, null, null);
                }

                NPCDialog kDialog = NPCDialog.GetNpcDialog();
                if (kDialog != null)
                {
                    // The NPC dialog is closed whether or not the UI system was found.
                    kDialog.CloseDlg();
                }
            }
        }
        #endregion

        #region 群英战场相关通信

        /// <summary>
        /// 群英战buff，战场所有人信息通知
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        protected void OnNotifyQunyinBattleInfo(CSMsgResult result, CSPKG msg)
        {
            // Failed or empty messages are dropped without changing any state.
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }

            CSNotifyQunYingBattleInfo stBattleInfo = msg.stBody.stCSNotifyQunYingBattleInfo;
            if (stBattleInfo == null)
            {
                return;
            }

            INPCManager kNpcManager = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            IActorManager kActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (kNpcManager == null || kActorManager == null)
            {
                return;
            }

            SceneActor heroActor = kActorManager.GetHero();
            // Hero's group as sent by the server, 0 without a hero; group 1 is the attacking side.
            int iHeroGroup = heroActor != null ? heroActor.Attribute.GetByteAttribute((int)eClientProperty.QUNYING_BATTLE_GROUP) : 0;
            bool bHeroAttack = (iHeroGroup == 1);

            // Any of these UIs may be null; each use below checks before calling it.
            Map smallMap = SmallMapUI_Stable.MapInstance;
            TeamMemberPanelUI kTeam = TeamMemberPanelUI.GetTeamStableUI();
            Map bigMap = Map.GetMapUI();

            //更新BUFF数据
            for (int i = 0; i < stBattleInfo.iBuffPointCnt; i++)
            {
                // Driven by the server's count, not MAX_BUFF_NUM; slots past 2 still refresh NPC
                // status.
                QunYingBuffInfo stBuffInfo = stBattleInfo.astBuffPoint[i];
                if (stBuffInfo == null) { continue; }

                int iOccupyGroup = 0;
                // Converts server group to hero-relative: with hero group 2, a buff held by group
                // 2 becomes 1, by group 1 becomes 2, unoccupied stays 0.
                if (stBuffInfo.iOccupyGroup != 0)
                {
                    iOccupyGroup = (stBuffInfo.iOccupyGroup == iHeroGroup) ? 1 : 2;
                }

                // 刷新BUFF图标占据状态
                if (i < MAX_BUFF_NUM && m_BuffOccupyData[i] != iOccupyGroup)
                {
                    // Icon redraw and event only fire when the slot's stored group changes.
                    m_BuffOccupyData[i] = iOccupyGroup;

                    // 地图图标
                    AddBuffIconToMap(i, iOccupyGroup, smallMap, bigMap);

                    // 派发地图BUFF占据状态
                    if (OnQunYingBuffOccupyChangeEvent != null)
                    {
                        // Passes only the new group, not the slot index.
                        OnQunYingBuffOccupyChangeEvent.Invoke(iOccupyGroup);
                    }
                }

                //BUFF所在区域内的所有NPC状态刷新
                HashSet<int> set = kNpcManager.GetNPCsByNumber(stBuffInfo.dwNpcNO);
                // A buff with no matching NPC skips the NPC refresh but its icon was already
                // handled.
                if (set == null || set.Count <= 0) { continue; }
                HashSet<int>.Enumerator it = set.GetEnumerator();
                // Only the first ID produced by the set's enumerator is refreshed; HashSet gives
                // no defined order.
                if (it.MoveNext())
                {
                    NPCActor buffActor = kActorManager.GetActorByID(it.Current) as NPCActor;
                    if (buffActor != null)
                    {
                        m_kBuffOccupiesMgr.RefreshBuffOccupyStatus(buffActor, stBuffInfo, iHeroGroup);
                    }
                }
            }

            //更新大队友数据 | 输入列表为分好组的数据

            int iHeroTeamCount = 0;
            int iOppoTeamCount = 0;
            QunYingBattleRecord[] astHeroTeam = null;
            QunYingBattleRecord[] astOpposeTeam = null;
            // Attack members are the hero's side when the hero is in group 1; otherwise the
            // defence members are.
            if (bHeroAttack == true)
            {
                iHeroTeamCount    = stBattleInfo.iAttackMemberCnt;
                astHeroTeam       = stBattleInfo.astAttackMember;
                iOppoTeamCount    = stBattleInfo.iDefenceMemberCnt;
                astOpposeTeam     = stBattleInfo.astDefenceMember;
            }
            else
            {
                iHeroTeamCount    = stBattleInfo.iDefenceMemberCnt;
                astHeroTeam       = stBattleInfo.astDefenceMember;
                iOppoTeamCount    = stBattleInfo.iAttackMemberCnt;
                astOpposeTeam     = stBattleInfo.astAttackMember;
            }

            for (int j = 0; j < iHeroTeamCount; j++)
            {
                // Indexed up to the server's count, trusting the array to be at least that long.
                QunYingBattleRecord record = astHeroTeam[j];
                // 队里和自己同阵营的人，在小地图显示头像， 不显示自己
                if (record.ullRoleID != EnterGameData.m_uiHeroRoleID)
                {
                   // Icon slot j follows the record's position in the server array, with true
                   // marking same side.
                   if(smallMap != null)
                    {
                        smallMap.AddQunYingActorIcon(j, record.iPosX, record.iPosZ, true);
                    }

                    // 同阵营的人的活动状态存到数组里
                    QunYingTeamMemberInfo memberInfo = FindTeamMember(record.ullRoleID);
                    // A new member gets ID, name and character only; bInMap and HP are filled when
                    // the same role is found in a later notification.
                    if(memberInfo == null)
                    {
                        memberInfo = new QunYingTeamMemberInfo();
                        memberInfo.ullRoleID = record.ullRoleID;
                        memberInfo.strRoleName = StringUtility.UTF8BytesToString(ref record.szRoleName);
                        memberInfo.iCharactorID = record.iCharactorID;
                        m_kQunYingTeamList.Add(memberInfo);
                    }
                    else
                    {
                        // Any positive in-map value counts as present.
                        memberInfo.bInMap = record.iInMap > 0 ? true : false;
                        memberInfo.llCurrHP = record.iCurrHP;
                        memberInfo.llMaxHP = record.iMaxHP;
                    }
                }
            }
            for (int j = 0; j < iOppoTeamCount; j++)
            {
                QunYingBattleRecord record = astOpposeTeam[j];
                if (smallMap != null)
                {
                    // Other-side icons use slot j with false and the actor looked up by game ID,
                    // which may be null.
                    smallMap.AddQunYingActorIcon(j, record.iPosX, record.iPosZ, false, kActorManager.GetActorByID(record.iGameID));
                }
            }

            if(kTeam != null)
            {
                // Refreshes the team panel after the member list has been updated.
                kTeam.UpdateTeamStableUI();
            }
        }

        /// <summary>
        /// 群英战倒计时通知
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        protected void OnNotifyQunyinStartCountDown(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }

            CSNotifyQunYingStartCountDown stStartCountDown = msg.stBody.stCSNotifyQunYingStartCountDown;
            if (stStartCountDown != null)
            {
                // Example: 6 gives 3 and 3 gives 0, both shown; 2 gives -1 and nothing is shown.
                int iCountDown = stStartCountDown.iCountDown - 3;//gs从6开始倒计时
                if (iCountDown >= 0)
                {
                    StartEffectUI.ShowStartEffectUI(iCountDown);
                }
            }
        }
        #endregion

        #region Helper
        public QunYingTeamMemberInfo FindTeamMember(ulong ullRoleID)
        {
            // Linear search by role ID; returns null when not present.
            for (int i = 0; i < m_kQunYingTeamList.Count; i++)
            {
                QunYingTeamMemberInfo member = m_kQunYingTeamList[i];
                if (member.ullRoleID == ullRoleID)
                {
                    return member;
                }
            }
            return null;
        }

        void AddBuffIconToMap(int iIndex, int iOccupyGroup, Map kSmallMap, Map kBigMap)
        {
            // Guards the three sprite-name arrays, which only have slots 0 to 2.
            if (iIndex < 0 || iIndex >= MAX_BUFF_NUM)
            {
                return;
            }

            ISpriteManager kSpriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            if (kSpriteMgr != null)
            {
                QunyingBuffConf kBuffConf = null;
                // Before the buff table loads, or for rows it lacks, no icon is drawn.
                if (iIndex < m_lstBuffConfData.Count)
                {
                    kBuffConf = m_lstBuffConfData[iIndex];
                }

                if (kBuffConf != null)
                {
                    // Key is "qybuff" plus the slot, so each slot uses the same key on every call.
                    string strIconFlag = "qybuff" + iIndex;

                    // Gray for group 0, green for 1, red for any other nonzero value.
                    string strSprite = m_strQunYingMapIconGraySprite[iIndex];
                    if (iOccupyGroup != 0)
                    {
                        if (iOccupyGroup == 1)
                        {
                            strSprite = m_strQunYingMapIconGreenSprite[iIndex];
                        }
                        else
                        {
                            strSprite = m_strQunYingMapIconRedSprite[iIndex];
                        }
                    }

                    // Same sprite and position go to both maps; either map may be null and is then
                    // skipped.
                    Sprite kBuffSprite = kSpriteMgr.LoadSingleSpriteInMultipleSprite(MAP_ICON_ATLAS, strSprite, true);
                    if (kSmallMap != null)
                    {
                        kSmallMap.AddMapIconFlag(strIconFlag, kBuffConf.PosX, kBuffConf.PosZ, kBuffSprite);
                    }

                    if (kBigMap != null)
                    {
                        kBigMap.AddMapIconFlag(strIconFlag, kBuffConf.PosX, kBuffConf.PosZ, kBuffSprite);
                    }
                }
            }
        }

        public void InitBigMapQunYingIcon()
        {
            // Draws from stored occupy data on the big map only; does nothing when it is not open.
            Map kBigMap = Map.GetMapUI();
            if (kBigMap == null)
            {
                return;
            }
            for (int i = 0; i < m_BuffOccupyData.Length; i++)
            {
                // Passes null for the small map so only the big map receives icons.
                AddBuffIconToMap(i, m_BuffOccupyData[i], null, kBigMap);
            }
        }
        #endregion
    }    
}
