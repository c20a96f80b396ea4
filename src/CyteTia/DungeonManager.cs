/*
 * Client-side dungeon (PWorld) service: it turns server notifications into local state such as the
 * current dungeon, story progress, challenge counts, power and guide target, and answers queries
 * over the PWorldInfo tables about chains, climb-tower floors, rewards and entry checks.
 * Initialize registers twelve network handlers, two NPC talk actions, a login hook, four sprite
 * loads and a map-change callback, and fills the four sub-dungeon slots; UnInitialize removes the
 * same registrations. SetDungeonID is the single entry and leave switch: it calls OnLeaveDungeon
 * and OnEnterDungeon, which reset timers, issue refresh requests and raise the public enter and
 * leave events. Update polls every frame and drives the guide arrow from m_GuidePostion and
 * m_bGuiding. OnPworldConfDataLoaded and OnDungeonExpLoaded fill the climb-tower list, the group
 * counts and the experience cache that later queries read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    /// <summary>
    /// Registered as a kernel service; m_eServiceState goes to Initialized at the end of Initialize
    /// and to Shutdown at the start of UnInitialize, and GetServiceState returns it.
    /// </summary>
    public class DungeonManager : IInitializeable, IUpdateable, IServerEventHandler, IDungeonManager
    {
        /// <summary>
        /// Holds the enum's default value until Initialize runs.
        /// </summary>
        protected eServiceState m_eServiceState;
        /// <summary>
        /// Maps a dialog ID to its dialog rows sorted by PWorldDialogIndex; null means
        /// LoadPworldDialogTableData has not run yet, and that method uses the null as its
        /// load-once guard.
        /// </summary>
        private Dictionary<uint, List<pelnelix.PWorldDialog>> m_dictDialogData   = null;
        /// <summary>
        /// Taken from the data center while the dialog table is loaded, so
        /// GetPWorldDialogStringByID can still resolve text after the raw table is released.
        /// </summary>
        private BinStringTable m_dialogBinStringTable                               = null;
        /// <summary>
        /// Fetched lazily on the first GetPWorldInfoStringByID call; it stays null and is retried
        /// on later calls while the data center is unavailable.
        /// </summary>
        private BinStringTable m_PWordInfoBinStringTable                            = null;

        //剧情副本数据
        private uint m_uiStroyPWorldID = 0;
        /// <summary>
        /// Together with m_uiStroyPWorldID, this is overwritten only by OnStoryPWorldInfoRes and
        /// stays 0 until the first story-info response arrives.
        /// </summary>
        private byte m_bStoryPWorldProgress = 0;

        //引导位置
        private bool m_bGuiding = false;

        //副本经验缓存
        private Dictionary<uint, List<pelnelix.PWorldExpConfData>> m_dicExpData = new Dictionary<uint, List<pelnelix.PWorldExpConfData>>();

        //分组副本数量记录
        private Dictionary<int, int> m_dicGroupPworld = new Dictionary<int, int>();

        //特殊副本次数
        private Dictionary<uint, CSCommPWorldCntNode> m_dicPWorldCnt = new Dictionary<uint, CSCommPWorldCntNode>();
        /// <summary>
        /// Replaced wholesale by the Clone in OnNotifyPWorldCntInfo; its famous-count fields are
        /// also patched by the statistics notification, and GetPWorldCntInfo reads it when no
        /// per-world node exists for type 5.
        /// </summary>
        private CSSpecialPWorldCntData m_stSpecialPWorldCntData = new CSSpecialPWorldCntData();

        /// <summary>
        /// A zero vector means no target: Update's idle branch re-arms guiding only when this is
        /// non-zero, and SetDungeonID resets it to zero on every call.
        /// </summary>
        private Vector3 m_GuidePostion = Vector3.zero;          //引导位置

        //爬塔数据
        private List<pelnelix.PWorldInfo> m_lstClimbTowerData = new List<pelnelix.PWorldInfo>();

        /// <summary>
        /// Four slots indexed by the integer value of enmDungeonType; AddDungeon and GetDungeon
        /// ignore any index outside 0..3.
        /// </summary>
        public DungeonManager()
        {
            m_dungeonList = new IDungeonBase[4];
        }

        /// <summary>
        /// These four getters return null until OnEffectLoaded has stored the sprite from the
        /// matching asynchronous prefab load.
        /// </summary>
        public Sprite GetAttackRedSprit()   { return m_AttactRedSprit; }
        public Sprite GetAttackGreenSprit() { return m_AttactGreenSprit; }
        public Sprite GetDefenceRedSprit()  { return m_DefenceRedSprit; }
        public Sprite GetDefenceGreenSprit(){ return m_DefenceGreenSprit; }
        /// <summary>
        /// Story ID and progress come straight from the last server response and are 0 before one
        /// is received.
        /// </summary>
        public uint GetStoryPWorldID()          { return m_uiStroyPWorldID; }
        public byte GetStoryPWorldProgress()    { return m_bStoryPWorldProgress; }
        /// <summary>
        /// Zero when no guide target is set; see m_GuidePostion.
        /// </summary>
        public Vector3 GetGuidePos()            { return m_GuidePostion; } 
        public bool IsGuiding()                 { return m_bGuiding; }

        private Sprite m_AttactRedSprit = null;
        private Sprite m_AttactGreenSprit = null;
        private Sprite m_DefenceRedSprit = null;
        private Sprite m_DefenceGreenSprit = null;

        /// <summary>
        /// The current dungeon ID, where 0 means outside any dungeon; only OnEnterDungeon and
        /// OnLeaveDungeon write it, both driven by SetDungeonID.
        /// </summary>
        private uint m_iCurDungeonID = 0;
        /// <summary>
        /// Transitions by example: 0 to 5 only enters; 5 to 7 leaves 5 and then enters 7; 7 to 0
        /// only leaves; 7 to 7 makes no transition, but the AI reset and guide clearing below still
        /// run. Leaving comes before entering so OnLeaveDungeon still sees the old
        /// m_stCurDungeonData when it picks its refresh request and stops timers, before
        /// OnEnterDungeon overwrites the fields.
        /// </summary>
        public void SetDungeonID(uint id)
        {
            if (m_iCurDungeonID != id)
            {
                if (id != 0)
                {
                    // Switching directly between two dungeons needs the leave step, so the
                    // previous dungeon's timers and UI are torn down before the new one starts.
                    if (m_iCurDungeonID != 0)
                    {
                        OnLeaveDungeon();
                    }

                    OnEnterDungeon(id);
                }
                else
                {
                    OnLeaveDungeon();
                }
            }

            // For any non-zero ID, including a repeat of the current one, every player AI mode is
            // disabled and then only DungeonAutoCombat is enabled, so the hero auto-fights in a
            // dungeon.
            if (id != 0)
            {
                IAISys aiSys = GameKernel.Get<IAISys>(EServiceType.AISys);
                if (aiSys != null)
                {
                    aiSys.DisablePlayerAI();
                    aiSys.EnablePlayerAI(ePlayerAIType.DungeonAutoCombat);
                }
            }

            // The guide state is cleared on every call, so an arrow from the previous map does not
            // carry over; because the position is zero, Update will not re-arm it until a new
            // indicate-position notify arrives.
            m_GuidePostion = Vector3.zero;
            m_bGuiding = false;
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (hero != null)
            {
                PlayerController pc = hero.GetComponent<PlayerController>();
                if (pc != null && pc.m_GuideEffect != null)
                    pc.m_GuideEffect.gameObject.SetActive(false);
            }
            
        }

        /// <summary>
        /// Returns 0 outside a dungeon.
        /// </summary>
        public uint GetDungeonID()  { return m_iCurDungeonID; }

        /// <summary>
        /// The PWorldInfo row of the current dungeon; it is null outside a dungeon or when the
        /// table has no row for the ID.
        /// </summary>
        private pelnelix.PWorldInfo m_stCurDungeonData = null;
        public pelnelix.PWorldInfo GetDungeonData()  { return m_stCurDungeonData; }

        /// <summary>
        /// Filled by the Clone in OnNotifyPWorldPowerInfo; it is null until the first power notify,
        /// and CheckCanEnterPworld then treats the remaining power as 0.
        /// </summary>
        private CSNotifyPWorldPowerInfo m_stCSNotifyPWorldPowerInfo = null;
        public CSNotifyPWorldPowerInfo GetPWorldPowerInfo() { return m_stCSNotifyPWorldPowerInfo; }

        /// <summary>
        /// Slots are filled once by AddDungeon; empty slots are skipped by every forwarding loop in
        /// this class.
        /// </summary>
        private IDungeonBase[] m_dungeonList = null;

        /// <summary>
        /// Returns null in three cases: the index is out of range, the slot is empty, or the stored
        /// object is not a T (the as-cast fails).
        /// </summary>
        public T GetDungeon<T>(enmDungeonType eType) where T : class, IDungeonBase
        {
            IDungeonBase dungeon = null;
            int iIndex = (int)eType;
            if (iIndex >= 0 && iIndex < m_dungeonList.Length)
            {
                dungeon = m_dungeonList[iIndex];
            }

            // The null check is kept apart from the cast so that an out-of-range index and an
            // empty slot return the same way.
            if (dungeon == null)
            {
                return null;
            }

            return dungeon as T;
        }

        //--------------------begin 根据本地化表格，获取副本名称

        public string GetDungeonName(uint uiDungeonID)
        {
            // Returns an empty string when the data center or the table row is missing, but null
            // when the string table cannot be obtained, because GetPWorldInfoStringByID returns
            // null in that case.
            string szDungeonName = string.Empty;
            IDataCenter sys = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (sys != null)
            {
                pelnelix.PWorldInfo pWorldInfo = null;
                pWorldInfo = sys.GetTableDataEx<pelnelix.PWorldInfo>(uiDungeonID);
                if (pWorldInfo != null)
                {
                    szDungeonName = GetPWorldInfoStringByID(pWorldInfo.szPWorldName);
                }
            }

            return szDungeonName;
        }

        //--------------------end 根据副本表格中设置的副本名称ID，获取副本名称

        public void Initialize()
        {
            // Each handler below starts by dropping any result other than NoError and any null
            // packet; UnInitialize unregisters exactly the same twelve command IDs.
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_RES_STORY_PWORLD_INFO, new MsgProcessCallback(this.OnStoryPWorldInfoRes));
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_OPEN, new MsgProcessCallback(this.OnNotifyPWorldOpenResponse));
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_STATISTICS_INFO, new MsgProcessCallback(this.OnNotifyPWorldStatisticsInfoResponse));
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_CONVERSATION_TRRIGER_ID, new MsgProcessCallback(this.OnNotifyPWorldConversationTriggerIDResponse));
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_EVENT_INFO, new MsgProcessCallback(this.OnNotifyPWorldEventInfoResponse));
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_INDICATE_POS, new MsgProcessCallback(this.OnNotifyPWorldIndicatePosResponse));
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_RES_SAO_DANG_PWORLD_LEVEL_RES, new MsgProcessCallback(this.OnResSaoDangPworldLevelResponse));
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_LEFT_SEC, new MsgProcessCallback(this.OnResPWorldLeftSecondResponse));
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_CNT_INFO, new MsgProcessCallback(this.OnNotifyPWorldCntInfo));
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_POWER_INFO, new MsgProcessCallback(this.OnNotifyPWorldPowerInfo));
            NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_KILL_MONSTER_PROGRESS, new MsgProcessCallback(this.OnNotifyPWorldKillMonsterProgress));
			NetworkSys.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_STAR_DREAM_LAND_REFRESH_MONSTER, new MsgProcessCallback(this.OnNotifyXingXiuRefreshMonseter));

			// Both talk events are routed to one callback, which decides what to do from the event
			// ID passed to it.
			NPCDialog.RegisterTalkActionCallback(eTalkEventType.EnterDungeonSinglePlayer, OnTalkActionClickedEnterDungeon);
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.EnterDungeonMultiPlayer, OnTalkActionClickedEnterDungeon);

            IBaseProtocalSys baseSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (baseSys != null)
            {
                // Removing before adding keeps the handler from being subscribed twice if
                // Initialize runs again; removing a handler that is not present does nothing to a
                // C# delegate.
                baseSys.m_RoleLoginEventHandler -= OnRoleLoginDelegateHandler;
                baseSys.m_RoleLoginEventHandler += OnRoleLoginDelegateHandler;
            }

            IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (resMgr != null)
            {

                //加载动画需要的图片
                resMgr.LoadResource("Resources/UI/Prefabs/Dungeon/AttackGreenSprite.prefab", typeof(UnityEngine.GameObject), this.OnEffectLoaded, SpriteType.Attack_Green);
                // Each load passes a SpriteType as the custom parameter, and OnEffectLoaded uses
                // it to decide which sprite field to fill; the loads complete on their own
                // schedule, so the getters can return null until then.
                resMgr.LoadResource("Resources/UI/Prefabs/Dungeon/AttackRedSprite.prefab", typeof(UnityEngine.GameObject), this.OnEffectLoaded, SpriteType.Attack_Red);
                resMgr.LoadResource("Resources/UI/Prefabs/Dungeon/DefenceGreenSprite.prefab", typeof(UnityEngine.GameObject), this.OnEffectLoaded, SpriteType.Defence_Green);
                resMgr.LoadResource("Resources/UI/Prefabs/Dungeon/DefenceRedSprite.prefab", typeof(UnityEngine.GameObject), this.OnEffectLoaded, SpriteType.Defence_Red);
            }

            if (SceneMgr.Instance != null)
            {
                // After each map change, OnEndGameStateChange re-enables auto-combat for AutoKill
                // dungeons and forwards the change to the sub-dungeons.
                SceneMgr.Instance.EndMapChangeCallBack.RegisterHandler(this.OnEndGameStateChange);
            }

			// AddDungeon does not replace a filled slot, so running Initialize again keeps the
			// existing sub-dungeon objects.
			AddDungeon<ClimbTowerDungeon>(enmDungeonType.eDungeon_ClimbTower);
            AddDungeon<BossChallengeDungeon>(enmDungeonType.eDungeon_BossChallenge);
            AddDungeon<FakeCountrWar>(enmDungeonType.eDungeon_FakeCountryWar);  
            AddDungeon<FakeSharen>(enmDungeonType.eDungeon_FakeSharen);

            // Set last, so the state reads Initialized only after all the registrations above are
            // done.
            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// Forwards the disconnect to each filled slot in index order; empty slots are skipped.
        /// </summary>
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            for (int i = 0; i < m_dungeonList.Length; i++)
            {
                if (m_dungeonList[i] != null)
                {
                    m_dungeonList[i].OnSrvDisConnected(type);
                }
            }
        }

        /// <summary>
        /// Same forwarding pattern as OnSrvDisConnected, for the reconnect event.
        /// </summary>
        public void OnSrvReConnected(eYlmConnectorType type)
        {
            for (int i = 0; i < m_dungeonList.Length; i++)
            {

                if (m_dungeonList[i] != null)
                {
                    m_dungeonList[i].OnSrvReConnected(type);
                }
            }
        }

        /// <summary>
        /// Same forwarding pattern, for the login that follows a reconnect.
        /// </summary>
        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
            for (int i = 0; i < m_dungeonList.Length; i++)
            {

                if (m_dungeonList[i] != null)
                {
                    m_dungeonList[i].OnSrvReconnectLogin(type);
                }
            }
        }


        /// <summary>
        /// The state is set to Shutdown first, so GetServiceState already reports shutdown while
        /// the teardown below runs.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            // NetworkSys.Instance can be null during shutdown, so unregistering is skipped then
            // instead of dereferencing it.
            if (NetworkSys.Instance != null)
            {
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_RES_STORY_PWORLD_INFO, new MsgProcessCallback(this.OnStoryPWorldInfoRes));
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_OPEN, new MsgProcessCallback(this.OnNotifyPWorldOpenResponse));
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_STATISTICS_INFO, new MsgProcessCallback(this.OnNotifyPWorldStatisticsInfoResponse));
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_CONVERSATION_TRRIGER_ID, new MsgProcessCallback(this.OnNotifyPWorldConversationTriggerIDResponse));
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_EVENT_INFO, new MsgProcessCallback(this.OnNotifyPWorldEventInfoResponse));
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_INDICATE_POS, new MsgProcessCallback(this.OnNotifyPWorldIndicatePosResponse));
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_RES_SAO_DANG_PWORLD_LEVEL_RES, new MsgProcessCallback(this.OnResSaoDangPworldLevelResponse));
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_LEFT_SEC, new MsgProcessCallback(this.OnResPWorldLeftSecondResponse));
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_CNT_INFO, new MsgProcessCallback(this.OnNotifyPWorldCntInfo));
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_POWER_INFO, new MsgProcessCallback(this.OnNotifyPWorldPowerInfo));
                NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PWORLD_KILL_MONSTER_PROGRESS, new MsgProcessCallback(this.OnNotifyPWorldKillMonsterProgress));
				NetworkSys.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_STAR_DREAM_LAND_REFRESH_MONSTER, new MsgProcessCallback(this.OnNotifyXingXiuRefreshMonseter));
            }

			NPCDialog.UnregisterTalkActionCallback(eTalkEventType.EnterDungeonSinglePlayer);
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.EnterDungeonMultiPlayer);

            IBaseProtocalSys baseSys = GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
            if (baseSys != null)
            {
                baseSys.m_RoleLoginEventHandler -= OnRoleLoginDelegateHandler;
            }

            if (SceneMgr.Instance != null)
            {
                SceneMgr.Instance.EndMapChangeCallBack.UnregisterHandler(this.OnEndGameStateChange);
            }

            // The sub-dungeons are uninitialized, but their objects stay in m_dungeonList.
            for (int i=0; i<m_dungeonList.Length; i++)
            {
                if (m_dungeonList[i] != null)
                {
                    m_dungeonList[i].UnInitialize();
                }
            }
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// A two-state loop. While guiding, the arrow is turned toward the target and guiding stops
        /// once the hero is within ValueUtl.m_GuideCheckDistance. While idle with a non-zero
        /// target, guiding resumes if the hero is farther away than the attack range from the
        /// client setting. Since the target is not cleared on arrival, walking out of attack range
        /// brings the arrow back.
        /// </summary>
        public void Update()
        {
            if (m_bGuiding)
            {
                SceneActor heroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                if (heroActor != null)
                {
                    PlayerController pc = heroActor.GetComponent<PlayerController>();
                    if ( pc != null && pc.m_GuideEffect != null)
                    {
                        Vector3 startPos = pc.m_GuideEffect.position;
                        Vector3 targePos = m_GuidePostion;

                        // Copying the arrow's own height into the target makes LookAt only turn
                        // the arrow horizontally; without it the arrow would tilt up or down
                        // toward the target's height.
                        targePos.y = startPos.y;
                        pc.m_GuideEffect.LookAt(targePos);
                    }

                    // Arrival is tested on the ground plane only, so a height difference between
                    // the hero and the raycast target does not stop arrival from being detected.
                    bool arrived = Scene.CheckClose2D(heroActor.position, m_GuidePostion, ValueUtl.m_GuideCheckDistance);
                    if (arrived)
                    {
                        m_bGuiding = false;

                        if (pc != null && pc.m_GuideEffect != null)
                            pc.m_GuideEffect.gameObject.SetActive(false);
                    }
                }
                else
                {
                    // Without a hero, guiding stops but the target is kept, so the idle branch can
                    // re-arm it once a hero exists.
                    m_bGuiding = false;
                }

            }
            else
            {
                SceneActor heroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                // A zero guide position counts as no target, so the idle branch does nothing after
                // SetDungeonID clears it.
                if (heroActor != null && m_GuidePostion != Vector3.zero)
                {
                    // The client setting is an index into ATK_RANGE_ARR and is clamped into range:
                    // -1 becomes 0, and with a three-entry array 5 becomes 2.
                    int nAttackDistanceClientIndex = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys).GetClientSetting((byte)enmSpaceClientSettingIndex.AttackDistance);
                    if (nAttackDistanceClientIndex < 0)
                    {
                        nAttackDistanceClientIndex = 0;
                    }
                    else if (nAttackDistanceClientIndex >= MiscSettingSys.ATK_RANGE_ARR.Length)
                    {
                        nAttackDistanceClientIndex = MiscSettingSys.ATK_RANGE_ARR.Length - 1;
                    }

                    // This range is the re-arm threshold: within it the arrow stays hidden, beyond
                    // it guiding resumes.
                    float nAttackDistance = MiscSettingSys.ATK_RANGE_ARR[nAttackDistanceClientIndex];

                    bool arrived = Scene.CheckClose2D(heroActor.position, m_GuidePostion, nAttackDistance);
                    // The arrow is shown again here; the guiding branch then hides it on arrival.
                    if (!arrived)
                    {
                        m_bGuiding = true;

                        PlayerController pc = heroActor.GetComponent<PlayerController>();
                        if (pc != null && pc.m_GuideEffect != null)
                            pc.m_GuideEffect.gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Must run after the PWorldInfo table is loaded: it rebuilds the climb-tower chain and
        /// then counts stages per PWorldMapType for IsGoupPworld.
        /// </summary>
        public void OnPworldConfDataLoaded()
        {
            //排序爬塔副本数据
            SortClimbTowerPWorld();

            IDataCenter _data = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (_data != null && _data.GetTableManager() != null)
            {
                TableData td = _data.GetTableManager().GetTable<pelnelix.PWorldInfo>();
                Dictionary<uint, object> dicTabelData = td == null ? null : td.GetDataDictionary();

                if (dicTabelData != null)
                {
                    IDictionaryEnumerator enumerator = (IDictionaryEnumerator)dicTabelData.GetEnumerator();

                    while (enumerator.MoveNext())
                    {
                        pelnelix.PWorldInfo _data_info = enumerator.Value as pelnelix.PWorldInfo;

                        // Rows whose map type is 0 or negative are not counted as a group.
                        if (_data_info != null && _data_info.PWorldMapType > 0)
                        {
                            int _iPWorldType = _data_info.PWorldMapType;

                            int _ipCnt = 0;
                            // Counting rule: the first row seen for a type counts 1 whatever its
                            // PrePWorldID is, and each later row counts only if PrePWorldID > 0.
                            // Chain A (pre 0), B (pre A), C (pre B) visited in the order A, B, C
                            // gives 3; visited in the order B, A, C gives 2, because A, seen after
                            // B, has no predecessor.
                            if (m_dicGroupPworld.TryGetValue(_iPWorldType, out _ipCnt))//已经存在
                            {
                                if (_data_info.PrePWorldID > 0)//不是第一个副本
                                {
                                    _ipCnt++;
                                    m_dicGroupPworld[_iPWorldType] = _ipCnt;
                                }
                            }
                            else//不存在
                            {
                                m_dicGroupPworld[_iPWorldType] = 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when more than one stage was counted for the type; a type never counted reads
        /// as 0 and returns false.
        /// </summary>
        private bool IsGoupPworld(int iPworldType)
        {
            int _ipCnt = 0;
            m_dicGroupPworld.TryGetValue(iPworldType, out _ipCnt);

            return _ipCnt > 1;
        }

        /// <summary>
        /// Resolves a string ID from the PWorldInfo table, such as szPWorldName, to text; it
        /// returns null when the string table cannot be obtained.
        /// </summary>
        public string GetPWorldInfoStringByID(int iStringID)
        {
            // The table reference is cached after the first successful fetch, so later calls skip
            // the data-center lookup.
            if (m_PWordInfoBinStringTable == null)
            {
                IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
                if (dataCenter != null)
                {
                    this.m_PWordInfoBinStringTable = dataCenter.GetBinStringTable<pelnelix.PWorldInfo>();
                }
            }

            if (m_PWordInfoBinStringTable != null)
            {
                return m_PWordInfoBinStringTable.GetStringByID(iStringID);
            }

            return null;
        }

        /// <summary>
        /// Finds the successor in a stage chain by a linear scan for a row of the same map type
        /// whose PrePWorldID equals the given ID. Passing 0 finds a chain head, because heads have
        /// PrePWorldID 0. If several rows match, the first one in dictionary enumeration order
        /// wins. The result is 0 when nothing matches, which GetNextCanChanllengePWorldID takes as
        /// the end of the chain.
        /// </summary>
        public uint GetNextPWorldID(int iPWorldType, uint uiPWorldID)
        {
            uint uiRet = 0;

            IDataCenter _data = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (_data != null && _data.GetTableManager() != null)
            {
                TableData td = _data.GetTableManager().GetTable<pelnelix.PWorldInfo>();
                Dictionary<uint, object> dicTabelData = td == null ? null : td.GetDataDictionary();

                if (dicTabelData != null)
                {
                    IDictionaryEnumerator enumerator = (IDictionaryEnumerator)dicTabelData.GetEnumerator();

                    while (enumerator.MoveNext())
                    {
                        pelnelix.PWorldInfo _data_info = enumerator.Value as pelnelix.PWorldInfo;

                        // Both the predecessor and the map type must match, so chains of different
                        // types that share a predecessor ID do not mix.
                        if (_data_info != null && _data_info.PrePWorldID == uiPWorldID && _data_info.PWorldMapType == iPWorldType)
                        {
                            uiRet = _data_info.PWorldID;
                            break;
                        }
                    }
                }
            }

            return uiRet;
        }

        //获取全部副本列表
        public void GetAllWorldInfo(int worldType, out List<pelnelix.PWorldInfo> outList)
        {
            // Each call builds a new list; it is empty when the table is unavailable, and its
            // order follows dictionary enumeration, not chain order.
            outList = new List<pelnelix.PWorldInfo>();

            IDataCenter _data = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (_data != null && _data.GetTableManager() != null)
            {
                TableData td = _data.GetTableManager().GetTable<pelnelix.PWorldInfo>();
                Dictionary<uint, object> dicTabelData = td == null ? null : td.GetDataDictionary();

                if (dicTabelData != null)
                {
                    IDictionaryEnumerator enumerator = (IDictionaryEnumerator)dicTabelData.GetEnumerator();

                    while (enumerator.MoveNext())
                    {
                        pelnelix.PWorldInfo _data_info = enumerator.Value as pelnelix.PWorldInfo;

                        if (_data_info != null && _data_info.PWorldMapType == worldType)
                        {
                            outList.Add(_data_info);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string on success and sets the out ID to the stage to challenge;
        /// otherwise it returns a message and leaves the out ID at 0. Example for chain 101 to 102
        /// where 102 has LowLevel 35: a level-30 hero gets the level-35 requirement text; a
        /// level-40 hero gets 102 and no message. When GetPWorldCntInfo reports no challenges left,
        /// the result is the completion text.
        /// </summary>
        public string GetNextCanChanllengePWorldID(int iPWorldType, uint uiPWorldID, out uint uiCanChanllengePWorldID)
        {
            string err = string.Empty;
            uiCanChanllengePWorldID = 0;

            int _iCnt = 0;
            int _iMaxCnt = 0;

            if ( this.GetPWorldCntInfo(iPWorldType, uiPWorldID, out _iCnt, out _iMaxCnt))
            {
                uint uiPWorldIdByCurTime = 0;

                // For the story type with ID 0, the next stage comes from the server's story
                // progress (m_uiStroyPWorldID) instead of the table chain.
                if (uiPWorldID == 0 && iPWorldType == (int)PworldType.PWORLD_STORY) //剧情副本 特殊处理下
                {
                    uiPWorldIdByCurTime = this.GetStoryPWorldID();
                }
                else
                {
                    uiPWorldIdByCurTime = GetNextPWorldID(iPWorldType, uiPWorldID);
                }
                

                //有下一副本 且 当前流程未通过
                if (uiPWorldIdByCurTime != uiPWorldID && uiPWorldIdByCurTime > 0)
                {
                    //自身是否达到要求才可以挑战
                    int iHeroLevel = 0;
                    // The level check applies only when a distinct next stage exists. Without a
                    // hero the level stays 0, so only stages with LowLevel 0 or lower pass.
                    IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                    SceneActor pHero = actorMgr == null ? null : actorMgr.GetHero();//获取玩家等级
                    if (pHero != null)
                    {
                        iHeroLevel = pHero.Attribute.GetIntAttribute((int)enActorAttribute.actor_Attribute_Level);
                    }

                    IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
                    pelnelix.PWorldInfo stInfo = dataCenter == null ? null : dataCenter.GetTableDataEx<pelnelix.PWorldInfo>(uiPWorldIdByCurTime);//获取下一关等级   
                    // A missing table row for the next stage gives a limit of 0, which any hero
                    // level meets.
                    int iLevelLimit = (stInfo == null) ? 0 : stInfo.LowLevel;

                    // The comparison is inclusive: a hero exactly at LowLevel may challenge.
                    if (iHeroLevel >= iLevelLimit)
                    {
                        uiCanChanllengePWorldID = uiPWorldIdByCurTime;
                    }
                    else
                    {
                        err = "需要" + iLevelLimit + "級";
                    }
                }
                else if (uiPWorldIdByCurTime == 0 && IsGoupPworld(iPWorldType)) //当前分组最后一关
                {
                    // The end of the chain for a type with more than one counted stage is reported
                    // as completed.
                    err = "已完成";
                }
                else
                {
                    // Other cases, such as a single-stage type or a next ID equal to the given
                    // one, fall back to the given stage itself.
                    uiCanChanllengePWorldID = uiPWorldID;
                }
            }
            else
            {
                // Reached when the challenge count has hit its maximum.
                err = "已完成";
            }

            return err;
        }

        /// <summary>
        /// Counts are looked up in this order: a per-world node from server notifies; for type 5,
        /// the special famous counts; otherwise the table's LimitDungeonCount with a count of 0.
        /// </summary>
        public bool GetPWorldCntInfo(int iPWorldType, uint uiPWorldID, out int iCnt, out int iMaxCnt)
        {
            iCnt = 0;
            iMaxCnt = 0;

            CSCommPWorldCntNode _cnt_node = null;
            // Per-world nodes come from OnNotifyPWorldCntInfo and the statistics notification, and
            // take priority over the other sources.
            if (this.m_dicPWorldCnt.TryGetValue(uiPWorldID, out _cnt_node))
            {
                iCnt = _cnt_node.iCnt;
                iMaxCnt = _cnt_node.iMaxCnt;
            }
            else if (iPWorldType == 5)
            {
                // The special data is replaced on every cnt-info notify; before one arrives it
                // holds its default values.
                if (this.m_stSpecialPWorldCntData != null)
                {
                    iCnt = this.m_stSpecialPWorldCntData.iFamousPWorldCnt;
                    iMaxCnt = this.m_stSpecialPWorldCntData.iFamousPWorldMaxCnt;
                }
            }
            else
            {
                // 逻辑上不会到这里的，但是改版完打包期间出现过这情况？
                IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
                pelnelix.PWorldInfo pworldData = dataCenter == null ? null : dataCenter.GetTableDataEx<pelnelix.PWorldInfo>(uiPWorldID);
                if (pworldData != null)
                {
                    // The count is assumed to be 0 here, so only the table maximum limits it, and
                    // with a positive maximum the result is true.
                    iCnt = 0;
                    iMaxCnt = pworldData.LimitDungeonCount;
                }
            }

            // A maximum of 0 counts as unlimited. Examples: 3 of 3 returns false; 0 of 0 returns
            // true; 5 of 0 returns true.
            return iCnt < iMaxCnt || iMaxCnt == 0;
        }

        /// <summary>
        /// Rebuilds m_lstClimbTowerData in floor order by linking each climb-tower row to its
        /// predecessor and then walking the chain from the row that has PrePWorldID 0.
        /// </summary>
        private void SortClimbTowerPWorld()
        {
            m_lstClimbTowerData.Clear();

            Dictionary<uint, object> dicTabelData = null;
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter != null && dataCenter.GetTableManager() != null)
            {
                TableData td = dataCenter.GetTableManager().GetTable<pelnelix.PWorldInfo>();
                dicTabelData = td == null ? null : td.GetDataDictionary();
            }

            if (dicTabelData != null)
            {
                // Keyed by predecessor ID; when two rows name the same predecessor, the first one
                // enumerated is kept and the other is left out of the chain.
                Dictionary<uint, pelnelix.PWorldInfo> dicClimbTowerPWorldNode = new Dictionary<uint, pelnelix.PWorldInfo>();
                pelnelix.PWorldInfo pworldFirst = null;

                //遍历获取通过副本连接起来的爬塔副本及第一个副本
                IDictionaryEnumerator enumerator = (IDictionaryEnumerator)dicTabelData.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    pelnelix.PWorldInfo _data_info = enumerator.Value as pelnelix.PWorldInfo;

                    if (_data_info != null && _data_info.PWorldMapType == (int)(PworldType.PWORLD_CLIMB_TOWER))
                    {
                        // If several rows have no predecessor, the last one enumerated becomes the
                        // head.
                        if (_data_info.PrePWorldID == 0)//第一个副本
                        {
                            pworldFirst = _data_info;
                        }
                        else if (!dicClimbTowerPWorldNode.ContainsKey(_data_info.PrePWorldID))
                            dicClimbTowerPWorldNode[_data_info.PrePWorldID] = _data_info;
                    }
                }

                // Example: rows 201 (pre 0), 202 (pre 201) and 203 (pre 202) give the list [201,
                // 202, 203]; rows that cannot be reached from the head are left out.
                if (pworldFirst != null)
                {
                    this.m_lstClimbTowerData.Add(pworldFirst);
                    uint _uiPPPworldID = pworldFirst.PWorldID;
                    pelnelix.PWorldInfo _cur_pworld = null;
                    // The walk ends when no row names the current ID as its predecessor.
                    while (dicClimbTowerPWorldNode.TryGetValue(_uiPPPworldID, out _cur_pworld))
                    {
                        this.m_lstClimbTowerData.Add(_cur_pworld);
                        _uiPPPworldID = _cur_pworld.PWorldID;
                    }
                }
            }
        }

        /// <summary>
        /// 获取当前玩家可挑战的爬塔最大层数
        /// </summary>
        /// <returns></returns>
        public int GetClimbTowerMaxLevel()
        {
            // Counts the leading floors whose LowLevel is at most the hero's level and stops at
            // the first floor above it. With LowLevel [10, 20, 30], a level-25 hero gets 2;
            // without a hero the level is 0.
            int iRet = 0;

            //获取玩家等级
            int iHeroLevel = 0;
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor pHero = actorMgr == null ? null : actorMgr.GetHero();
            if (pHero != null)
            {
                iHeroLevel = pHero.Attribute.GetIntAttribute((int)enActorAttribute.actor_Attribute_Level);
            }

            //计算最高层数
            for (int i = 0; i < m_lstClimbTowerData.Count; i++)
            {
                // The loop stops at the first floor that is too high, so a later floor with a
                // lower LowLevel is not counted.
                if (m_lstClimbTowerData[i].LowLevel > iHeroLevel)
                {
                    break;
                }

                //层数递增
                iRet++;
            }

            return iRet;
        }

        /// <summary>
        /// 获取当前通过的爬塔副本层数
        /// </summary>
        /// <param name="uiCurPWorldID"></param>
        /// <returns></returns>
        public int GetClimbTowerLevel(uint uiCurPWorldID)
        {
            // Returns the 1-based position of the ID in the climb-tower list. With [201, 202,
            // 203], 202 gives 2 and 0 gives 0, and an ID that is not in the list gives 3 because
            // the counter runs to the end.
            int iRet = 0;

            if (uiCurPWorldID > 0)
            {
                //计算已通关的层
                for (int i = 0; i < m_lstClimbTowerData.Count; i++)
                {
                    iRet++;//层数递增

                    // The counter is raised before the match check, so the matching floor is
                    // included in the count.
                    if (m_lstClimbTowerData[i].PWorldID == uiCurPWorldID)
                    {
                        break;
                    }
                }
            }

            return iRet;
        }

        //获取下一爬塔副本ID
        public uint GetNextClimbTowerLevel(uint uiCurFinshedPWorldID, uint uiLimitPWorldID)
        {
            // Finds the indexes of the finished floor and the limit floor (-1 when the ID is 0 or
            // not found). With [201, 202, 203]: finished 0 with limit 203 gives 201, finished 202
            // gives 203, and finished 203 gives 0.
            int iCur = -1;
            int iAward = -1;

            if (uiCurFinshedPWorldID > 0)
            {
                for (int i = 0; i < m_lstClimbTowerData.Count; i++)
                {
                    if (m_lstClimbTowerData[i].PWorldID == uiCurFinshedPWorldID)
                    {
                        iCur = i;
                        break;
                    }
                }
            }

            if (uiLimitPWorldID > 0)
            {
                for (int i = 0; i < m_lstClimbTowerData.Count; i++)
                {
                    if (m_lstClimbTowerData[i].PWorldID == uiLimitPWorldID)
                    {
                        iAward = i;
                        break;
                    }
                }
            }

            uint uiRet = 0;
            // There must be a known limit floor with the finished floor strictly below it; iCur of
            // -1 counts as below, so the first floor is returned.
            if (iAward >= 0 && iCur < iAward)
            {
                // The bounds check is kept in addition, so iNext can never index outside the list.
                int iNext = iCur + 1;
                if (iNext >= 0 && iNext < m_lstClimbTowerData.Count)
                {
                    uiRet = m_lstClimbTowerData[iNext].PWorldID;
                }
            }

            return uiRet;
        }

        /// <summary>
        /// Copies every PWorldExpConfData list into m_dicExpData, keyed by table key;
        /// GetPWorldAwardExpData reads it for formula-based experience, so this must run after the
        /// table loads.
        /// </summary>
        public void OnDungeonExpLoaded()
        {
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter == null)
            {
                return;
            }

            List<uint> lstExps = dataCenter.GetTableKeys<pelnelix.PWorldExpConfData>();
            if (lstExps == null)
            {
                return;
            }

            // Keys whose list data is null are skipped and keep whatever was cached for them
            // before.
            for (int i = 0; i < lstExps.Count; ++i)
            {
                List<object> lstExp = dataCenter.GetListTableData<pelnelix.PWorldExpConfData>(lstExps[i]);
                if (lstExp == null)
                {
                    continue;
                }

                bool bCached = true;
                List<pelnelix.PWorldExpConfData> lstExpCached = null;
                // An existing cached list is cleared and refilled in place, so the dictionary
                // keeps the same list object for that key.
                if (m_dicExpData.TryGetValue(lstExps[i], out lstExpCached))
                {
                    lstExpCached.Clear();
                }
                else
                {
                    bCached = false;
                    lstExpCached = new List<pelnelix.PWorldExpConfData>();
                }

                for (int j = 0; j < lstExp.Count; ++j)
                {
                    pelnelix.PWorldExpConfData expCached = lstExp[j] as pelnelix.PWorldExpConfData;
                    if (expCached == null)
                    {
                        continue;
                    }

                    lstExpCached.Add(expCached);
                }

                // Only newly built lists need to be inserted; reused ones are already in the
                // dictionary.
                if (!bCached)
                {
                    m_dicExpData[lstExps[i]] = lstExpCached;
                }
            }
        }

        /// <summary>
        /// 获取副本奖励表
        /// </summary>
        /// <param name="uiPWorldID"></param>
        /// <returns></returns>
        public pelnelix.PWorldAwardConfData GetPWorldAwardConf(uint uiPWorldID)
        {
            // Two lookups: the PWorldInfo row gives iAwardID, which is then used as the key into
            // the award table. Null when either row is missing.
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                pelnelix.PWorldInfo _pworldInfo = dataCenter.GetTableDataEx<pelnelix.PWorldInfo>(uiPWorldID);
                if (_pworldInfo != null)
                {
                    pelnelix.PWorldAwardConfData _awardData = dataCenter.GetTableDataEx<pelnelix.PWorldAwardConfData>((uint)_pworldInfo.iAwardID);

                    return _awardData;
                }
            }

            return null;
        }

        public pelnelix.PWorldAwardConfData GetPWorldTeamAwardConf(uint uiPWorldID)
        {
            // Same as GetPWorldAwardConf, but the award key is TeamExtraAwardID.
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                pelnelix.PWorldInfo _pworldInfo = dataCenter.GetTableDataEx<pelnelix.PWorldInfo>(uiPWorldID);
                if (_pworldInfo != null)
                {
                    pelnelix.PWorldAwardConfData _awardData = dataCenter.GetTableDataEx<pelnelix.PWorldAwardConfData>((uint)_pworldInfo.TeamExtraAwardID);

                    return _awardData;
                }
            }

            return null;
        }

        /// <summary>
        /// Currency rewards come from the currency service using the config's AwardMoneyID and the
        /// given level; the result is null when the config or the service is missing.
        /// </summary>
        public List<AwardCurrencyPair> GetPWorldAwardMoneyData(pelnelix.PWorldAwardConfData stPWorldAwardConfData, int iLevel)
        {
            if (stPWorldAwardConfData != null)
            {
                ICurrencySys currencySys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
                if (currencySys != null)
                {
                    return currencySys.GetActAward(stPWorldAwardConfData.AwardMoneyID, iLevel);
                }
            }

            return null;
        }

        /// <summary>
        /// Chains ID to award config to money list; a missing config reaches the overload above as
        /// null and gives null.
        /// </summary>
        public List<AwardCurrencyPair> GetPWorldAwardMoneyData(uint uiPWorldID, int iLevel)
        {
            pelnelix.PWorldAwardConfData pworldAwardConf = this.GetPWorldAwardConf(uiPWorldID);

            return this.GetPWorldAwardMoneyData(pworldAwardConf, iLevel);
        }

        /// <summary>
        /// Uses the hero's current level, or 0 when there is no hero.
        /// </summary>
        public List<AwardCurrencyPair> GetPWorldAwardMoneyData(uint uiPWorldID)
        {
            //获取玩家等级
            int iLevel = 0;
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor pHero = actorMgr == null ? null : actorMgr.GetHero();
            if (pHero != null)
            {
                iLevel = pHero.Attribute.GetIntAttribute((int)enActorAttribute.actor_Attribute_Level);
            }

            return this.GetPWorldAwardMoneyData(uiPWorldID, iLevel);
        }

        /// <summary>
        /// FIXED experience is read from the fixed-exp table keyed by the world ID, not the award
        /// ID. FORMULAR_REF uses AwardExpValue as a key into m_dicExpData and returns the Exp of
        /// the row whose Level equals iLevel exactly. Any other type, or no match, gives 0.
        /// </summary>
        public long GetPWorldAwardExpData(pelnelix.PWorldAwardConfData stPWorldAwardConfData, uint uiPWorldID, int iLevel)
        {
            if (stPWorldAwardConfData != null)
            {
                // The fixed path does not depend on level, so the overloads' level argument has no
                // effect here.
                if (stPWorldAwardConfData.AwardExpType == (int)enmAwardExpType.ENM_AWARD_EXP_TYPE_FIXED)
                {
                    IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
                    if (dataCenter != null)
                    {
                        pelnelix.PWorldFixedExpConfData pworldFix = dataCenter.GetTableDataEx<pelnelix.PWorldFixedExpConfData>(uiPWorldID);
                        if (pworldFix != null)
                        {
                            return pworldFix.Exp;
                        }
                    }
                }
                else if (stPWorldAwardConfData.AwardExpType == (int)enmAwardExpType.ENM_AWARD_EXP_TYPE_FORMULAR_REF)
                {
                    List<pelnelix.PWorldExpConfData> lstExp = null;
                    // Example: AwardExpValue 7 at level 30 reads m_dicExpData[7] and returns the
                    // Exp of the Level 30 row; with no such row the result is 0. The cache is
                    // empty until OnDungeonExpLoaded has run.
                    if (m_dicExpData.TryGetValue((uint)stPWorldAwardConfData.AwardExpValue, out lstExp))
                    {
                        for (int i = 0; i < lstExp.Count; ++i)
                        {
                            // Only an exact level match counts; there is no interpolation between
                            // neighbouring levels.
                            if (lstExp[i] != null && lstExp[i].Level == iLevel)
                            {
                                return lstExp[i].Exp;
                            }
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Award config first, then experience, so a world with no award config yields 0.
        /// </summary>
        public long GetPWorldAwardExpData(uint uiPWorldID, int iLevel)
        {
            pelnelix.PWorldAwardConfData pworldAwardConf = this.GetPWorldAwardConf(uiPWorldID);

            return this.GetPWorldAwardExpData(pworldAwardConf, uiPWorldID, iLevel);
        }

        /// <summary>
        /// Uses the hero's current level, or 0 when there is no hero.
        /// </summary>
        public long GetPWorldAwardExpData(uint uiPWorldID)
        {
            //获取玩家等级
            int iLevel = 0;
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor pHero = actorMgr == null ? null : actorMgr.GetHero();
            if (pHero != null)
            {
                iLevel = pHero.Attribute.GetIntAttribute((int)enActorAttribute.actor_Attribute_Level);
            }

            return this.GetPWorldAwardExpData(uiPWorldID, iLevel);
        }

        #region 副本对话

        /// <summary>
        /// Loads the dialog table once: it groups rows by dialog ID, sorts each group, keeps the
        /// string table and then releases the raw table data.
        /// </summary>
        public void LoadPworldDialogTableData()
        {
            // A non-null dictionary means a load was already attempted, so later calls return at
            // once.
            if (m_dictDialogData != null)
            {
                return;
            }

            // The dictionary is created before the data center is checked, so a call made while
            // the data center is missing marks the data as loaded, leaves it empty and is not
            // retried.
            m_dictDialogData = new Dictionary<uint, List<pelnelix.PWorldDialog>>();
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                List<uint> listKey = dataCenter.GetTableKeys<pelnelix.PWorldDialog>();
                if (listKey != null && listKey.Count > 0)
                {
                    for (int i = 0; i < listKey.Count; i++)
                    {
                        if (!m_dictDialogData.ContainsKey(listKey[i]))
                        {
                            List<object> lstData = dataCenter.GetListTableData<pelnelix.PWorldDialog>(listKey[i]);
                            if (lstData != null && lstData.Count > 0)
                            {
                                List<pelnelix.PWorldDialog> lstPWorldDialog = new List<pelnelix.PWorldDialog>();
                                foreach (object dialogObj in lstData)
                                {
                                    pelnelix.PWorldDialog pPWorldDialog = dialogObj as pelnelix.PWorldDialog;
                                    lstPWorldDialog.Add(pPWorldDialog);
                                }

                                // Orders each dialog's lines by PWorldDialogIndex ascending;
                                // List.Sort is not stable, so lines with equal indexes can end up
                                // in any order.
                                lstPWorldDialog.Sort(delegate (pelnelix.PWorldDialog left, pelnelix.PWorldDialog right)
                                {
                                    if (left.PWorldDialogIndex > right.PWorldDialogIndex) return 1;
                                    if (left.PWorldDialogIndex < right.PWorldDialogIndex) return -1;
                                    return 0;
                                }
                                );//排序

                                m_dictDialogData.Add(listKey[i], lstPWorldDialog);
                            }
                        }
                    }
                }

                // The string table is taken before ReleaseTableData is called on the dialog table,
                // so dialog text can still be looked up afterwards.
                m_dialogBinStringTable = dataCenter.GetBinStringTable<pelnelix.PWorldDialog>();
                dataCenter.ReleaseTableData<pelnelix.PWorldDialog>();
            }
        }
        /// <summary>
        /// Returns null when LoadPworldDialogTableData has not captured a string table.
        /// </summary>
        public string GetPWorldDialogStringByID(int iStringID)
        {
            if (m_dialogBinStringTable != null)
            {
                return m_dialogBinStringTable.GetStringByID(iStringID);
            }

            return null;
        }

        /// <summary>
        /// Returns the cached list itself; callers that change it change the cache. Returns null
        /// for unknown IDs or before loading.
        /// </summary>
        public List<pelnelix.PWorldDialog> GetStoryDialog(uint dialogID)
        {
            if (m_dictDialogData != null && m_dictDialogData.ContainsKey(dialogID))
                return m_dictDialogData[dialogID];

            return null;
        }

        /// <summary>
        /// The response is handled by OnStoryPWorldInfoRes, which updates the story ID and
        /// progress.
        /// </summary>
        public void ReqStoryPWorldInfo()
        {
            CSPKG stMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_STORY_PWORLD_INFO, 0);
            NetworkSys.Instance.SendCSMsg(ref stMsg);
        }

        /// <summary>
        /// Sent with ID 0 by default, which is how both login and OnEnterDungeon call it.
        /// </summary>
        public void ReqPWorldCntInfo(uint uiPWorldID = 0)
        {
            CSPKG stMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_PWORLD_CNT_INFO, 0);
            stMsg.stBody.stCSReqPWorldCntInfo.dwPWorldID = uiPWorldID;
            NetworkSys.Instance.SendCSMsg(ref stMsg);
        }

        #endregion

        /// <summary>
        /// 副本模块游戏逻辑
        /// </summary>
        /// <param name="dungeonID">Dungeon I.</param>
        public void EnterDungeon(uint dungeonID, bool bForceEnter = false)
        {   
            //预先进行常规进行判断,减少不必要的同步等待
            bool bCanEnter = true;
            
            // Unless forced, a request is not sent while the player is in a dungeon whose
            // PermitEnterOtherPWorld is 0; a game text is shown instead and no network traffic
            // happens.
            if(!bForceEnter)
            {
                if (m_stCurDungeonData != null && m_stCurDungeonData.PermitEnterOtherPWorld == 0)
                {
                    bCanEnter = false;

                    IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (gameTextManager != null)
                    {
                        gameTextManager.ShowGameText(ENMGameTextID.TEXTID_ALREAY_IN_ONE_DUNGEON);
                    }
                }
            }
            
            // Passing this check only sends the request; the local dungeon state changes later,
            // through SetDungeonID.
            if (bCanEnter)
            {
                net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_OPEN_PWORLD, 0);
                stMsg.stBody.stCSReqOpenPWorld.dwPWorldID = dungeonID;
                NetworkSys.Instance.SendCSMsg(ref stMsg);
            }
        }


        /// <summary>
        /// Sends a request for the given dungeon ID without any local check.
        /// </summary>
        public void SweepDungeon(uint dungeonID)
        {
            net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_SAO_DANG_PWORLD_LEVEL_REQ, 0);
            stMsg.stBody.stCSReqSaodangPWorldLevel.dwPWorldID = dungeonID;
            NetworkSys.Instance.SendCSMsg(ref stMsg);
        }

        /// <summary>
        /// 请求离开副本
        /// </summary>
        public void LeaveDungeon()
        {
            // Sends the current ID, which is 0 outside a dungeon; local state is cleared only when
            // SetDungeonID(0) runs, not here.
            net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_LEAVE_PWORLD, 0);
            stMsg.stBody.stCSReqLeavePWorld.dwPWorldID = m_iCurDungeonID;
            NetworkSys.Instance.SendCSMsg(ref stMsg);
        }

        /// <summary>
        /// 重置爬塔副本进度
        /// </summary>
        public void ReqResetClimbTowerPWorldProgress()
        {
            // The request has no body fields; it only asks the server to reset climb-tower
            // progress.
            net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_RESET_CLIMB_TOWER_PWORLD_PROGRESS, 0);
            NetworkSys.Instance.SendCSMsg(ref stMsg);
        }

        /// <summary>
        /// 请求爬塔进度信息
        /// </summary>
        public void ReqClimbTowerPWorldInfo()
        {
            // Sent on login and after leaving a climb-tower dungeon.
            net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_CLIMB_TOWER_PWORLD_INFO, 0);
            NetworkSys.Instance.SendCSMsg(ref stMsg);
        }

        /// <summary>
        /// Stores the server's current story challenge ID and progress byte;
        /// GetNextCanChanllengePWorldID reads the ID for the story type.
        /// </summary>
        private void OnStoryPWorldInfoRes(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSResStoryPWorldINfo pInfo = msg.stBody.stCSResStoryPWorldINfo;
            if (pInfo == null)
                return;

            m_uiStroyPWorldID = pInfo.dwCurChallengePWorldID;
            m_bStoryPWorldProgress = pInfo.bProgress;
        }

        /// <summary>
        /// When another player opens a dungeon, this shows an OK/Cancel prompt naming the opener
        /// and the dungeon, and the callback turns the notify into an enter request.
        /// </summary>
        private void OnNotifyPWorldOpenResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyPWorldOpen pOpenInfo = msg.stBody.stCSNotifyPWorldOpen;
            if (pOpenInfo == null)
                return;

            string szDungeonType = string.Empty;
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            // A missing table row leaves the dungeon name empty in the prompt instead of skipping
            // it.
            pelnelix.PWorldInfo pworldInfo = dataCenter == null ? null : dataCenter.GetTableDataEx<pelnelix.PWorldInfo>(pOpenInfo.dwPWorldID);
            if (pworldInfo != null)
            {
                szDungeonType = GetPWorldInfoStringByID(pworldInfo.szPWorldName);    
            }
            
            IUISys pUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (pUISys != null)
            {
                string szOpenerName = StringUtility.UTF8BytesToString(ref pOpenInfo.szOpenerName);
                string szMessage = string.Format("{0}發起了{1}副本挑戰", szOpenerName, szDungeonType);
                // The notify object is passed as the box's parameter and comes back as obj, so the
                // callback uses the data from this specific notify.
                pUISys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, szMessage, true, delegate(object obj)
                {
                    // The enter request copies the instance ID, zone, world ID and open time from
                    // the notify.
                    net.CSNotifyPWorldOpen pOpenInfo1 = (net.CSNotifyPWorldOpen)obj;
                    if (pOpenInfo1 != null)
                    {
                        net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_ENTER_PWORLD, 0);
                        stMsg.stBody.stCSReqEnterPWorld.ullPWorldInstID = pOpenInfo1.ullPWorldInstID;
                        stMsg.stBody.stCSReqEnterPWorld.dwZoneID = pOpenInfo1.dwZoneID;
                        stMsg.stBody.stCSReqEnterPWorld.dwPWorldID = pOpenInfo1.dwPWorldID;
                        stMsg.stBody.stCSReqEnterPWorld.iOpenTime = pOpenInfo1.iOpenTime;
                        NetworkSys.Instance.SendCSMsg(ref stMsg);
                    }
                }, pOpenInfo);
            }
        }

        /// <summary>
        /// Looks for the local hero in the statistics list by UID, records its challenge counts,
        /// and then opens the finish UI whether or not the hero was found.
        /// </summary>
        private void OnNotifyPWorldStatisticsInfoResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyPWorldStatisticsInfo pNotifyInfo = msg.stBody.stCSNotifyPWorldStatisticsInfo;
            if (pNotifyInfo == null)
                return;

            CSPWorldPlayerInfoNode pPlayerInfo = null;

            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            // If the data center is null, heroCreateData is null and pPlayerInfo stays null, so
            // the data-center call in the counting block below is never reached.
            HeroCreateData heroCreateData = dataCenter == null ? null : dataCenter.GetRoleData((int)enErrorCode.enErrorCode_Success, typeof(HeroCreateData)) as HeroCreateData;
            if (heroCreateData != null)
            {
                // Only the first iPlayerCnt entries of astPlayerInfo are valid and examined.
                for (int i = 0; i < pNotifyInfo.iPlayerCnt; i++)
                {
                    if (pNotifyInfo.astPlayerInfo[i].ullRoleID == heroCreateData.UID)
                    {
                        pPlayerInfo = pNotifyInfo.astPlayerInfo[i];
                        break;
                    }
                }
            }

            // Without a matching hero entry, no counts are changed.
            if (pPlayerInfo != null)
            {
                short iCnt = pPlayerInfo.iChallengedCnt;            //已挑战次数
                short iMaxCnt = pPlayerInfo.iTotalChallengeCnt;     //总次数

                pelnelix.PWorldInfo pworldInfo = dataCenter.GetTableDataEx<pelnelix.PWorldInfo>(pNotifyInfo.dwPWorldID);
                // Famous-type counts go to the special data; all others go to the per-world
                // dictionary that GetPWorldCntInfo checks first.
                if (pworldInfo != null && pworldInfo.PWorldMapType == (int)PworldType.PWORLD_FAMOUS)
                {
                    m_stSpecialPWorldCntData.iFamousPWorldCnt = iCnt;
                    m_stSpecialPWorldCntData.iFamousPWorldMaxCnt = iMaxCnt;
                }
                else
                {
                    CSCommPWorldCntNode _cnt_node = null;
                    this.m_dicPWorldCnt.TryGetValue(pNotifyInfo.dwPWorldID, out _cnt_node);
                    // A new node is created for an unseen world; otherwise the existing node is
                    // updated in place.
                    if (_cnt_node == null)
                    {
                        _cnt_node = new CSCommPWorldCntNode();
                        _cnt_node.iCnt = iCnt;
                        _cnt_node.iMaxCnt = iMaxCnt;

                        this.m_dicPWorldCnt[pNotifyInfo.dwPWorldID] = _cnt_node;
                    }
                    else
                    {
                        _cnt_node.iCnt = iCnt;
                        _cnt_node.iMaxCnt = iMaxCnt;
                    }
                }
            }

            // Runs even when no hero entry was found, so the finish UI opens in every case that
            // passed the earlier checks.
            DungeonFinish.OpenUI(ref pNotifyInfo);
        }

        /// <summary>
        /// Opens the story dialog UI for the conversation ID the server triggered.
        /// </summary>
        private void OnNotifyPWorldConversationTriggerIDResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyPWorldConversationTrrigerID pLanguageInfo = msg.stBody.stCSNotifyPWorldConversationTrrigerID;
            if (pLanguageInfo == null)
                return;

            // Notifies for any dungeon other than the current one are ignored.
            if (pLanguageInfo.dwPWorldID == m_iCurDungeonID)
            {
                StoryDialog.LoadStoryDialogUI((uint)pLanguageInfo.iConversationTrrigerID);
            }
        }

        /// <summary>
        /// Shows the start or boss effect UI for server events in the current dungeon.
        /// </summary>
        private void OnNotifyPWorldEventInfoResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyPWorldEventInfo pEventInfo = msg.stBody.stCSNotifyPWorldEventInfo;
            if (pEventInfo == null)
                return;

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);

            // Only two event IDs have effects; any other event ID falls through the switch without
            // action.
            if (pEventInfo.dwPWorldID == m_iCurDungeonID)
            {
                switch ((pelnelix.EnmPWorldProcEvent)pEventInfo.iEventID)
                {
                    case pelnelix.EnmPWorldProcEvent.MACRO_PWORLD_PROC_EVENT_START://开启副本
                        {
                            if (uiSys != null)
                            {
                                uiSys.ReqLoadUI(UIID.UIID_StartEffectUI);
                            }
                            break;
                        }
                    case pelnelix.EnmPWorldProcEvent.MACRO_PWORLD_PROC_EVENT_BOSS://Boss出场
                        {
                            if (uiSys != null)
                            {
                                uiSys.ReqLoadUI(UIID.UIID_BossEffectUI);
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Starts guiding toward a server-given point in the current dungeon; Update reads the flag
        /// and position from the next frame on.
        /// </summary>
        private void OnNotifyPWorldIndicatePosResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyPWorldIndicatePos pIndicatePos = msg.stBody.stCSNotifyPWorldIndicatePos;
            if (pIndicatePos == null)
                return;

            if (pIndicatePos.dwPWorldID == m_iCurDungeonID)
            {
                // Guiding is set and the arrow is shown before the position is stored; both happen
                // within this handler, so Update sees them together.
                m_bGuiding = true;
                SceneActor heroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                if (heroActor != null)
                {
                    PlayerController pc = heroActor.GetComponent<PlayerController>();
                    if (pc != null && pc.m_GuideEffect != null)
                        pc.m_GuideEffect.gameObject.SetActive(true);
                }

                // The server gives only x and z; Scene.Get3DPosFromServer turns them into the 3D
                // target used by Update and GetGuidePos.
                Point2D point2D = new Point2D();
                point2D.x = pIndicatePos.iIndicatePosX;
                point2D.z = pIndicatePos.iIndicatePosZ;
                m_GuidePostion = Scene.Get3DPosFromServer(point2D, 1000);  //这个地图高度没有，就必须用射线获得了。1000*****************
            }
        }

        private void OnResSaoDangPworldLevelResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
        }

        /// <summary>
        /// Restarts the dungeon countdown with the remaining seconds from the server; a bType of 3
        /// sets bIsFinishCount, which also removes the XingXiu timer and updates the finish UI.
        /// </summary>
        private void OnResPWorldLeftSecondResponse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyPWorldLeftSec infoInfo = msg.stBody.stCSNotifyPWorldLeftSec;
            if (infoInfo == null)
                return;

            // Any bType other than 3 gives a plain dungeon countdown.
            bool bIsFinishCount = (infoInfo.bType != 3 ? false : true);
            ITimerManager pTimerManager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (pTimerManager != null)
            {
                // The old timer is removed first, so each notify replaces the running countdown
                // instead of adding a second one.
                pTimerManager.UnRegisterTimer(EnmTimerID.DungeonTimer);

                pTimerManager.RegistCountDownTimer(EnmTimerID.DungeonTimer, null, null, infoInfo.iLeftSec, !bIsFinishCount, "副本");

                // Only the finish countdown removes the XingXiu timer; OnLeaveDungeon removes both
                // timers as well.
                if (bIsFinishCount)
                {
                    pTimerManager.UnRegisterTimer(EnmTimerID.XingXiu);
                }
            }

            /* 下面那个if确保通关倒计时时间 = 通关文字出现的时间 +  进入等待完成的时间*/
            if (bIsFinishCount)
            {
                DungeonFinish.ms_bSvrNotifyLeftTime = true;
                if(DungeonFinish.Instance != null)
                    DungeonFinish.Instance.InitFinishLeftTime();
            }
        }

        /// <summary>
        /// Refreshes challenge counts: it clones the special counts, zeroes every cached node's
        /// count, then applies the listed worlds. Example: cached 101 at 2/3 and 102 at 1/5, and a
        /// notify listing only 101 at 0/3, ends with 101 at 0/3 and 102 at 0/5.
        /// </summary>
        private void OnNotifyPWorldCntInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyPWorldCntInfo pInfo = msg.stBody.stCSNotifyPWorldCntInfo;
            if (pInfo == null)
                return;

            // The whole special-count structure is replaced by a copy of the packet's data.
            SysUtl.Clone<CSSpecialPWorldCntData>(ref msg.stBody.stCSNotifyPWorldCntInfo.stSpecialPWorldCntData, CSSpecialPWorldCntData.CURRVERSION, ref this.m_stSpecialPWorldCntData);

            // 重置为0，原来做法创建新的CSCommPWorldCntNode的话，可能会丢失以前T点优惠信息，现在只确认副本当前通关数
            IDictionaryEnumerator enumerator = (IDictionaryEnumerator)m_dicPWorldCnt.GetEnumerator();
            while (enumerator.MoveNext())
            {
                CSCommPWorldCntNode _node = enumerator.Value as CSCommPWorldCntNode;
                if( _node != null ) _node.iCnt = 0;
            }
            
            // Only the first iCommPWorldCnt entries of astCommPWorldList are read.
            for (int i = 0; i < pInfo.iCommPWorldCnt; i++)
            {
                uint _uiPWorldID = pInfo.astCommPWorldList[i].dwPWorldID;
                CSCommPWorldCntNode _cnt_node = null;
                m_dicPWorldCnt.TryGetValue(_uiPWorldID, out _cnt_node);

                // Existing nodes are updated in place; nodes not in the list keep their maximum
                // with a count of 0.
                if (_cnt_node != null)
                {
                    _cnt_node.iCnt = pInfo.astCommPWorldList[i].iCnt;
                    _cnt_node.iMaxCnt = pInfo.astCommPWorldList[i].iMaxCnt;
                }
                else
                {
                    // An unseen world gets a clone of the packet entry, and it is stored only when
                    // the clone is not null.
                    _cnt_node = SysUtl.Clone<CSCommPWorldCntNode>(ref pInfo.astCommPWorldList[i], CSCommPWorldCntNode.CURRVERSION);
                    if (_cnt_node != null)
                    {
                        m_dicPWorldCnt[_uiPWorldID] = _cnt_node;
                    }
                }
            }

            // Subscribers hear of the change only after all nodes have been updated.
            if (_OnDungeonCntChangeEvent != null)
            {
                _OnDungeonCntChangeEvent();
            }
        }

        /// <summary>
        /// Copies the power info, then raises OnPowerDataChangeEvent with the remaining and total
        /// power.
        /// </summary>
        private void OnNotifyPWorldPowerInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            // The copy replaces m_stCSNotifyPWorldPowerInfo, which GetPWorldPowerInfo and
            // CheckCanEnterPworld then read.
            SysUtl.Clone<CSNotifyPWorldPowerInfo>(ref msg.stBody.stCSNotifyPWorldPowerInfo, CSNotifyPWorldPowerInfo.CURRVERSION, ref m_stCSNotifyPWorldPowerInfo);

            if (_OnPowerDataChangeEvent != null)
            {
                _OnPowerDataChangeEvent(m_stCSNotifyPWorldPowerInfo.iLeftPower, m_stCSNotifyPWorldPowerInfo.iTotalPower);
            }
        }

        /// <summary>
        /// Shows the kill progress as a percentage for the current dungeon.
        /// </summary>
        private void OnNotifyPWorldKillMonsterProgress(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyPWorldKillMonsterProgress info = msg.stBody.stCSNotifyPWorldKillMonsterProgress;
            if (info == null)
                return;

            // Progress for any other dungeon ID is ignored; a value of 45 shows "45%".
            if( m_iCurDungeonID == info.dwPWorldID )
            {
                KillMonsterProgressUI.OpenUI(string.Format("{0}%", info.iCurProgress));
            }
        }

		/// <summary>
		/// Shows current and total rounds, such as 2/5 followed by a suffix; unlike the
		/// kill-progress handler, it does not check the dungeon ID.
		/// </summary>
		private void OnNotifyXingXiuRefreshMonseter(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyStarDreamLandRefreshMonster info = msg.stBody.stCSNotifyStarDreamLandRefreshMonster;
            if (info != null)
            {
                // The UI receives the text already built, not the numbers.
                string des = string.Format("{0}/{1}局", info.iCurProgress, info.iTotalProgress);
                KillMonsterProgressUI.OpenUI(des);
            }
        }

        /// <summary>
        /// Creates and initializes a T in the slot for eType; an out-of-range index or a filled
        /// slot leaves the array unchanged.
        /// </summary>
        private void AddDungeon<T>(enmDungeonType eType) where T : IDungeonBase, new()
        {
            int iIndex = (int)eType;
            if (iIndex >= 0 && iIndex < m_dungeonList.Length)
            {
                // Initialize runs before the object is stored, so the slot never holds an
                // uninitialized sub-dungeon.
                if (m_dungeonList[iIndex] == null)
                {
                    T newDungeon = new T();
                    newDungeon.Initialize();

                    m_dungeonList[iIndex] = newDungeon;
                }
            }
        }


        /// <summary>
        /// Sets the new ID and table row, requests fresh counts, then raises the enter event; the
        /// fields are set first so handlers already see the new dungeon.
        /// </summary>
        private void OnEnterDungeon(uint id)
        {
            m_iCurDungeonID = id;          
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            m_stCurDungeonData = dataCenter == null ? null : dataCenter.GetTableDataEx<pelnelix.PWorldInfo>(m_iCurDungeonID);
            // Sent with ID 0, as on login; the reply comes through the cnt-info handler, which
            // updates m_dicPWorldCnt.
            ReqPWorldCntInfo();

            if ( _OnDungeonEnterCallBack != null )
            {
                _OnDungeonEnterCallBack();
            }
        }

        /// <summary>
        /// Stops the dungeon timers, requests the progress refresh that fits the dungeon being
        /// left, clears the current ID and row, closes the dungeon UIs and raises the leave event.
        /// </summary>
        private void OnLeaveDungeon()
        {
            //取消注冊通关倒计时
            ITimerManager pTimerManager = GameKernel.Get<ITimerManager>(EServiceType.TimerManager);
            if (pTimerManager != null)
            {
                pTimerManager.UnRegisterTimer(EnmTimerID.DungeonTimer);
                pTimerManager.UnRegisterTimer(EnmTimerID.XingXiu);
            }

            /* 副本结束后，发送副本列表请求包，刷新界面上的副本次数*/
            if (m_stCurDungeonData != null)
            {
                // The map type of the dungeon being left decides which refresh to request: story
                // progress or climb-tower info; other types request nothing here.
                if (m_stCurDungeonData.PWorldMapType == (int)PworldType.PWORLD_STORY)//剧情副本
                {
                    ReqStoryPWorldInfo();
                }
                else if (m_stCurDungeonData.PWorldMapType == (int)PworldType.PWORLD_CLIMB_TOWER)//爬塔副本
                {
                    ReqClimbTowerPWorldInfo();
                }
            }

            // Cleared only after the refresh choice above, which needs the old row; leave-event
            // handlers then see ID 0.
            m_iCurDungeonID = 0;
            m_stCurDungeonData = null;

            KillMonsterProgressUI.CloseUI();

            if (StartEffectUI.Instance != null)
            {
                StartEffectUI.Instance.Close();
            }

            if (BossEffectUI.Instance != null)
            {
                BossEffectUI.Instance.Close();
            }

            if (_OnDungeonLeaveCallBack != null)
            {
                _OnDungeonLeaveCallBack();
            }
        }

        /// <summary>
        /// Requests story progress, counts and climb-tower info once the role has logged in.
        /// </summary>
        private void OnRoleLoginDelegateHandler()
        {
            ReqStoryPWorldInfo();
            ReqPWorldCntInfo();
            ReqClimbTowerPWorldInfo();
        }

        /// <summary>
        /// On a failed load it logs the error, if one is given, and returns; on success it takes
        /// the SpriteRenderer's sprite into the field chosen by the custom parameter.
        /// </summary>
        private void OnEffectLoaded(UnityEngine.Object resource, string error, string resourcePath, System.Object customParam)
        {
            // A null resource with no error text returns without logging.
            if (resource == null)
            {
              
                if (error != null)
                {
                    Debug.Error(error);
                }
                
                return;
            }

            GameObject pFormResource = resource as GameObject;

            SpriteRenderer pSpriteRenderer = pFormResource.GetComponent<SpriteRenderer>();
            if (pSpriteRenderer != null)
            {
                // The custom parameter is the SpriteType passed to LoadResource in Initialize,
                // read back as an int; values not in the switch are ignored.
                SpriteType pSpriteType = (SpriteType)((int)customParam);
                switch (pSpriteType)
                {
                    case SpriteType.Attack_Green:
                        {
                            m_AttactGreenSprit = pSpriteRenderer.sprite;
                        }
                        break;
                    case SpriteType.Attack_Red:
                        {
                            m_AttactRedSprit = pSpriteRenderer.sprite;
                        }
                        break;
                    case SpriteType.Defence_Green:
                        {
                            m_DefenceGreenSprit = pSpriteRenderer.sprite;
                        }
                        break;
                    case SpriteType.Defence_Red:
                        {
                            m_DefenceRedSprit = pSpriteRenderer.sprite;
                        }
                        break;

                }
            }
        }

		/// <summary>
		/// Handles NPC talk actions. For the multi-player event, the first event value must parse
		/// to a positive ID, which opens the multi-dungeon UI; any other value logs the NPC number.
		/// Other event types do nothing.
		/// </summary>
		private void OnTalkActionClickedEnterDungeon(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            eTalkEventType eTalkEvent = (eTalkEventType)nEventID1;

            switch (eTalkEvent)
            {
				case eTalkEventType.EnterDungeonMultiPlayer:
					{
						int iMultiID = 0;
						// Convert.ToInt32 returns 0 for a null string and throws FormatException
						// for text that is not numeric; 0 or a negative number goes to the error
						// log.
						iMultiID = Convert.ToInt32(strEventValue1);
						if (iMultiID > 0)
							MultipleDungeonUI.OpenUI(iMultiID);
						else
							Debug.Error("NPC（Number={0}）指定了错误的进入副本功能触发值。", npcActor.m_PropertyInfo.NpcNO);

						return;
					}
                default:
                    {
                       
                    }
                    break;
            }
        }

        /// <summary>
        /// Coroutine that shows sweep rewards one popup at a time: silver, then bound silver, then
        /// each item, with 1.5 seconds after the initial wait and after each popup shown. Example:
        /// silver plus two known items takes about 6 seconds in total.
        /// </summary>
        private System.Collections.IEnumerator ListShowSweepMsg(CSResSaodangPWorldLevel stCSResSaodangPWorldLevel)
        {
            // The first popup waits 1.5 seconds after the coroutine starts.
            yield return new WaitForSeconds(1.5f);

            IGameTextManager kGameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (stCSResSaodangPWorldLevel != null && kGameTextMgr != null)
            {
                if (stCSResSaodangPWorldLevel.iSilver > 0)
                {
                    string strSilver = TextUtility.GetSilverStr(stCSResSaodangPWorldLevel.iSilver);
                    kGameTextMgr.ShowGameText("獲得銀子" + strSilver, enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);

                    yield return new WaitForSeconds(1.5f);
                }

                if (stCSResSaodangPWorldLevel.iBindSilver > 0)
                {
                    string strBindSilver = TextUtility.GetSilverStr(stCSResSaodangPWorldLevel.iBindSilver);
                    kGameTextMgr.ShowGameText("獲得綁銀" + strBindSilver, enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);

                    yield return new WaitForSeconds(1.5f);
                }

                IGamePropsSys kGamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);

                if (stCSResSaodangPWorldLevel.iItemCnt > 0 && kGamePropsSys != null)
                {
                    // Only the first iItemCnt entries of astItemInfo are read.
                    for (int i = 0; i < stCSResSaodangPWorldLevel.iItemCnt; ++i)
                    {
                        uint _itemID = (uint)stCSResSaodangPWorldLevel.astItemInfo[i].iItemNO;
                        int iCount = stCSResSaodangPWorldLevel.astItemInfo[i].iCount;

                        GameProps props = kGamePropsSys.BuildGameProps(_itemID);
                        // Items that cannot be built are skipped without a popup or delay.
                        if (props != null)
                        {
                            string strMsg = string.Format("獲得{0} X{1}", props.PropsName, iCount);
                            kGameTextMgr.ShowGameText(strMsg, enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);

                            yield return new WaitForSeconds(1.5f);
                        }
                    }
                }
            }

            yield return null;
        }

        /// <summary>
        /// Runs after each map change: for a current dungeon with AutoKill set, it turns on
        /// auto-combat if it is off, then forwards the change to every filled sub-dungeon slot.
        /// </summary>
        private void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId, int param)
        {
            if (m_stCurDungeonData != null && m_stCurDungeonData.AutoKill != 0)
            {
                IAISys pAISys = GameKernel.Get<IAISys>(EServiceType.AISys);
                if (pAISys != null && !pAISys.IsPlayerAIEnabled(ePlayerAIType.DungeonAutoCombat))
                {
                    pAISys.EnablePlayerAI(ePlayerAIType.DungeonAutoCombat);
                }
            }

            // Sub-dungeons receive the map change after the auto-combat check has run.
            for (int i = 0; i < m_dungeonList.Length; i++)
            {
                if (m_dungeonList[i] != null)
                {
                    m_dungeonList[i].OnEndGameStateChange(oldState, newState, preSceneId, param);
                }

            }
        }

        /// <summary>
        /// Private backing events; subscribers attach through the public accessors in the
        /// IDungeonManager region, and OnEnterDungeon and OnLeaveDungeon raise these two.
        /// </summary>
        event NoParaDelegate _OnDungeonEnterCallBack = null;
        event NoParaDelegate _OnDungeonLeaveCallBack = null;

        /// <summary>
        /// Raised by the power notify with (left, total) and by the cnt-info notify with no
        /// arguments.
        /// </summary>
        event Action<int, int> _OnPowerDataChangeEvent = null;
        event Action _OnDungeonCntChangeEvent = null;

        #region IDungeonManager

        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Register OnDungeonEnter handler
        /// </summary>
        public event NoParaDelegate OnDungeonEnterCallBack
        {
            // Each public event only forwards add and remove to its private backing event, so it
            // can only be raised from inside this class.
            add
            {
                _OnDungeonEnterCallBack += value;
            }
            remove
            {
                _OnDungeonEnterCallBack -= value;
            }
        }

        /// <summary>
        /// Register OnDungeonLeave handler
        /// </summary>
        public event NoParaDelegate OnDungeonLeaveCallBack
        {
            add
            {
                _OnDungeonLeaveCallBack += value;
            }
            remove
            {
                _OnDungeonLeaveCallBack -= value;
            }
        }

        public event Action<int, int> OnPowerDataChangeEvent
        {
            add
            {
                _OnPowerDataChangeEvent += value;
            }
            remove
            {
                _OnPowerDataChangeEvent -= value;
            }
        }

        public event Action OnDungeonCntChangeEvent
        {
            add
            {
                _OnDungeonCntChangeEvent += value;
            }
            remove
            {
                _OnDungeonCntChangeEvent -= value;
            }
        }
        #endregion

        /// <summary>
        /// 获取副本经验描述
        /// </summary>
        /// <param name="uiPWorldID"></param>
        /// <returns></returns>
        public static string GetPworldExpAwardShowDes(uint uiPWorldID)
        {
            // Prefers the configured experience text (AwardExpShowText); if it is null or empty,
            // it falls back to the numeric experience at the hero's level, so with no text and
            // 1200 experience it returns "1200". Returns an empty string when the manager service
            // is missing.
            string szRet = string.Empty;

            IDungeonManager pMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (pMgr != null)
            {
                pelnelix.PWorldAwardConfData awardConf = pMgr.GetPWorldAwardConf(uiPWorldID);
                if (awardConf != null)
                {
                    IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
                    if (dataCenter != null)
                    {
                        szRet = dataCenter.GetBinStringByStringID<pelnelix.PWorldAwardConfData>(awardConf.AwardExpShowText);
                    }
                }

                // The fallback also covers a missing award config, since szRet is still empty
                // then.
                if (string.IsNullOrEmpty(szRet))
                {
                    szRet = pMgr.GetPWorldAwardExpData(uiPWorldID).ToString();
                }
            }

            return szRet;
        }

        /// <summary>
        /// 获取副本奖励货币中，特定的货币数额
        /// </summary>
        /// <param name="eMonetyType"></param>
        /// <param name="lstMoney"></param>
        /// <returns></returns>
        public static int GetMoneyAwardFromCurrencyPairList(enmClientMoneyType eMonetyType, ref List<AwardCurrencyPair> lstMoney)
        {
            // Returns the amount of the first pair whose type matches, or 0 when the list is null
            // or has no such pair.
            int iRet = 0;

            if (lstMoney != null)
            {
                for (int i = 0; i < lstMoney.Count; ++i)
                {
                    if (lstMoney[i].eType == eMonetyType)
                    {
                        iRet = lstMoney[i].iNum;

                        break;
                    }
                }
            }

            return iRet;
        }

        /// <summary>
        /// 检查进入副本是否达到体力限制与道具限制
        /// </summary>
        /// <param name="stPworldData"></param>
        /// <returns></returns>
        public static bool CheckCanEnterPworld(pelnelix.PWorldInfo stPworldData)
        {
            // Checks power first, then required items; each failure shows its own game text and
            // returns false. A null dungeon row returns true without any check.
            bool bCanEnter = true;

            if (stPworldData == null)
            {
                return bCanEnter;
            }

            //副本体力检测
            int _iLeftPower = 0;
            // The remaining power comes from the last power notify; before one arrives it is 0, so
            // any dungeon with PowerCost above 0 fails.
            IDungeonManager mgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (mgr != null)
            {
                CSNotifyPWorldPowerInfo powerInfo = mgr.GetPWorldPowerInfo();
                if (powerInfo != null)
                {
                    _iLeftPower = powerInfo.iLeftPower;
                }
            }

            // Equal power is enough: left power 10 with PowerCost 10 passes, and left power 8
            // fails.
            if (_iLeftPower >= stPworldData.PowerCost)
            {
                //副本索要道具检测
                IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                PackBag propPack = gamePropsSys == null ? null : gamePropsSys.GetPack<PackBag>(EnmBagType.BAG_TYPE_PROP);
                // Without a prop bag, the item check is skipped and power alone decides.
                if (propPack != null)
                {
                    for (int i = 0; i < stPworldData.CostItem.Length; i++)
                    {
                        pelnelix.PWorldItemCostData stCost = stPworldData.CostItem[i];
                        // Entries with a non-positive item number or count are treated as empty
                        // slots.
                        if (stCost == null || stCost.CostItemNo <= 0 || stCost.CostItemCount <= 0)
                        {
                            continue;
                        }

                        int propNum = propPack.GetPropsNumByPropsID(stCost.CostItemNo);
                        if (propNum < stCost.CostItemCount)
                        {
                            bCanEnter = false;

                            IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                            if (gameTextManager != null)
                            {
                                string propName = gamePropsSys.GetPropsItemNameByItemID(stCost.CostItemNo);

                                // Slots 1 and 2 are filled with the required count and the item
                                // name right before ShowGameText for the item-shortage text.
                                gameTextManager.SetCustomStringData(1, stCost.CostItemCount.ToString());
                                gameTextManager.SetCustomStringData(2, propName);
                                gameTextManager.ShowGameText(ENMGameTextID.TEXTID_ENTER_DUNGEON_NO_ITEM);
                            }

                            break;
                        }
                    }
                }

            }
            else
            {
                // On a power shortfall, the item check is not done at all.
                bCanEnter = false;
               
                IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameTextManager != null)
                {
                    gameTextManager.ShowGameText(ENMGameTextID.TEXTID_PWORLD_COST_NOT_ENOUGH);
                }
            }

            return bCanEnter;
        }

        /// <summary>
        /// 开启副本UI
        /// </summary>
        /// <param name="uiPWorldID"></param>
        public static void OpenDungonUIByPWorldID(uint uiPWorldID)
        {
            // Looks up the dungeon's map type and opens its entry UI; returns without doing
            // anything if the data center or the row is missing.
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter == null)
            {
                return;
            }

            pelnelix.PWorldInfo pworldData = dataCenter.GetTableDataEx<pelnelix.PWorldInfo>(uiPWorldID);
            if (pworldData == null)
            {
                return;
            }

            // Story, famous and climb-tower types open their own UIs; every other type opens the
            // common UI with this dungeon's own ID.
            switch (pworldData.PWorldMapType)
            {
                case (int)PworldType.PWORLD_STORY://剧情副本
                    {
                        YingXiongShiHuaEnterUI.OpenUI();
                        break;
                    }
                case (int)PworldType.PWORLD_FAMOUS://名将装备
                    {
                        BossChallengeEnterUI.OpenUI();//Boss小径
                        break;
                    }
                case (int)PworldType.PWORLD_CLIMB_TOWER://爬塔副本
                    {
                        ClimbTowerPWorldEnterUI.OpenUI();
                        break;
                    }
                default:
                    {
                        PWorldCommonEnterUI.OpenUI(uiPWorldID);
                        break;
                    }
            }
        }

        /// <summary>
        /// 开启副本UI
        /// </summary>
        /// <param name="iPWorldMapType"></param>
        public static void OpenDungonUIByPWorldType(int iPWorldMapType)
        {
            // Opens an entry UI from a map type alone; types not listed in the switch open
            // nothing.
            switch (iPWorldMapType)
            {
                case (int)PworldType.PWORLD_STORY://剧情副本
                    {
                        YingXiongShiHuaEnterUI.OpenUI();
                        break;
                    }
                case (int)PworldType.PWORLD_FAMOUS://名将装备
                    {
                        BossChallengeEnterUI.OpenUI();
                        break;
                    }
                case (int)PworldType.PWORLD_CLIMB_TOWER://爬塔副本
                    {
                        ClimbTowerPWorldEnterUI.OpenUI();
                        break;
                    }
                // The types from here on open the common UI with a fixed world ID written in the
                // code, not one looked up from the table.
                case (int)PworldType.PWORLD_FAKE_SHAREN://假沙
                    {
                        PWorldCommonEnterUI.OpenUI(22u);
                        break;
                    }
                case (int)PworldType.PWORLD_GUESS_POKER://推牌九
                    {
                        PWorldCommonEnterUI.OpenUI(19u);
                        break;
                    }
                case (int)PworldType.PWORLD_FISH://钓鱼
                    {
                        PWorldCommonEnterUI.OpenUI(20u);
                        break;
                    }
                case (int)PworldType.PWORLD_FAKE_BATTLE://假战
                    {
                        PWorldCommonEnterUI.OpenUI(21u);
                        break;
                    }
            }
        }
    }
}
