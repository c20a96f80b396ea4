/*
 * Drives in-game tutorial guides: it loads the guide config, turns many gameplay and UI events
 * into GuideEventMgr notifications, and starts or ends guides when those notifications match their
 * configured triggers and finish conditions. Initialize creates the helper modules and starts the
 * config load; when the load callback arrives, OnNewGuideConfigLoaded subscribes to the other
 * services and builds the id, group and trigger tables. On role login the server's record of
 * completed guide groups is requested. OnGetGuideRecord marks those groups ended, and
 * GuideInfoInit then either starts each remaining guide at once or registers it for its trigger
 * event. Ending every guide in a group reports that group back to the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using net;
using pelnelix;
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// Runs as a framework service: the kernel calls Initialize, Update and UnInitialize, and other
    /// code reaches it through IGuideSystem.
    /// </summary>
    public class GuideSystem : Framework.IInitializeable, Framework.IUpdateable, IGuideSystem
    {
        /// <summary>
        /// Cached in Initialize and used both for the bag lookup below and for equipment-slot
        /// queries in the equip condition checks.
        /// </summary>
        IGamePropsSys m_propSys;
        /// <summary>
        /// Obtained with an `as` cast, so it is null if the prop bag is not a PackBag; every item
        /// condition check then returns false.
        /// </summary>
        PackBag m_kPackBag;

        /// <summary>
        /// Becomes true only after a successful guide-record response has been applied, so callers
        /// can wait for GuideDataInited before reading guide states.
        /// </summary>
        private bool m_bIsDataInited = false;
        /// <summary>
        /// Set to Initialized at the end of Initialize, even though guide events are only wired
        /// later when the config finishes loading.
        /// </summary>
        protected Framework.eServiceState m_eServiceState;
        AudioEventHandler m_audioEventHandle;
        PropGuide m_propGuide;
        FunctionUnlockModule m_functionUnlock;

        NewGuideConfig m_newGuideConfig;
        /// <summary>
        /// Guide id to runtime info, filled by GuideListInitLocal; lookups depend on the config
        /// having loaded first.
        /// </summary>
        private Dictionary<UInt32, NewGuideInfo> m_guideInfos;
        /// <summary>
        /// Group id to the group's guides and overall state. The server records completion per
        /// group, not per guide.
        /// </summary>
        private Dictionary<UInt32, NewGuideGroupInfo> m_guideGroupInfos;
        /// <summary>
        /// Keyed by Meta.TriggerID. This is a separate key from Meta.Trigger.Type, which keys
        /// m_triggerEventIDMap.
        /// </summary>
        private Dictionary<GuideTriggerID, List<NewGuideInfo>> m_guideTriggerMap;

        /// <summary>
        /// Tracks whether some guide UI is currently active, as reported through StartGuiding and
        /// EndGuiding. It is separate from the per-guide GuideState values.
        /// </summary>
        bool m_inGuiding = false;

        ITitleManager m_titleMgr;

        ITaskSystem m_taskSystem;

        PlayerActor m_hero;

        IBaseProtocalSys m_baseProtocalSys;
        IWarBookSys m_warBookSys;

        ICarterManager m_carterMgr;

        IRideSystem m_rideSys;

        IGatherSys m_gatherSys;

        ICountrySys m_countrySys;
        CountryWar m_countryWar;
        CountryOfficial m_kCountryOfficial;

        FakeCountrWar m_fakeCountryWar;
        IDungeonManager m_dungeonManager;

        private ICityWarMgr m_cityWarMgr;
        ICmdSys m_cmdSys;
        IEmperorSys m_emperorSys;

        ISceneMgr m_sceneMgr;
        IActivitySystem m_activitySystem;
        CountryConvey m_CountryConvey;

        IWarBtnSys m_warBtnSys;

        IBookSys m_iBookSys;
        WarBattleSystem m_warBattleSys;
        ActorManager m_ActorManager;
        IFamilyPKSys m_IFamilyPKSys;
        TaiChangMgr m_TaiChangMgr;
        ISavageAssaultSys m_SavageAssaultSys;

        /// <summary>
        /// Invoked with a guide id each time a guide is moved to the Start state, from either
        /// GuideInfoInit or OnEventTrigger.
        /// </summary>
        public Action<uint> OnGuideTriggered;

        // GameEvent
        public event Action GuideStartedAction;

        public event Action GuideEndedAction;

        public event Action GuideDataInited;

        public UInt32 uiServiceLevel { get; set; }
        /// <summary>
        /// Text ids shown through ShowTextID while inside a dungeon; OnDungeonLeaveCallBack cancels
        /// them all and empties the list.
        /// </summary>
        List<int> TextIDList = new List<int>();

        /// <summary>
        /// GuideListInit builds the guide tables only while this is true, and it starts as true.
        /// </summary>
        bool bLocalInit = true;

        /// <summary>
        /// Trigger event type to the guides waiting for that event. The first guide added for a
        /// type also registers OnEventTrigger with GuideEventMgr, so each type is registered once.
        /// </summary>
        Dictionary<int, List<NewGuideInfo>> m_triggerEventIDMap = new Dictionary<int, List<NewGuideInfo>>();
        /// <summary>
        /// Finish event type to the guides currently waiting to be finished by it. The first entry
        /// per type registers OnFinish.
        /// </summary>
        Dictionary<int, List<NewGuideInfo>> m_finishrEventIDMap = new Dictionary<int, List<NewGuideInfo>>();
        /// <summary>
        /// Wildcard value for the item checks; it equals IgnoreValue, which the other checks use.
        /// For the item checks it switches from a config-id lookup to a subtype lookup.
        /// </summary>
        int m_ignoreValue = 999999;
        /// <summary>
        /// Slot value in the equipment checks that means every slot from eEquipAptMianShi to
        /// eEquipAptPifeng must satisfy the test, instead of one slot or any slot.
        /// </summary>
        int equipPosAll = 99;

        /// <summary>
        /// Order matters here: m_propSys must be set before EventRegister runs later and uses it.
        /// NewGuideInit only starts the config load, so event handlers and guide tables appear
        /// later, in OnNewGuideConfigLoaded.
        /// </summary>
        public void Initialize()
        {
            // This is a direct cast, unlike the `as` lookups in EventRegister, so a service of the
            // wrong type throws here instead of giving null.
            m_propSys = (IGamePropsSys)Framework.GameKernel.Get(EServiceType.GamePropsSys);
            m_kPackBag = m_propSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;

            PropGuideInit();
            FunctionUnlockInit();

            NewGuideInit();

            AudioEventHandlerInit();

            m_eServiceState = Framework.eServiceState.Initialized;
        }

        /// <summary>
        /// The state becomes Shutdown before handlers are detached. If the config never finished
        /// loading, the cached service references are still null and their unsubscriptions are
        /// skipped.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = Framework.eServiceState.Shutdown;
            EventUnregister();

            m_propGuide.UnInit();
        }

        public Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        #region guide frame
        /// <summary>
        /// Only the prop guide needs a per-frame tick. The new-guide flow is driven by events and
        /// by coroutines started in FinishByAutoTime.
        /// </summary>
        public void Update()
        {
            m_propGuide.Update();
        }
        #endregion guide frame

        void AudioEventHandlerInit()
        {
            m_audioEventHandle = new AudioEventHandler();
            m_audioEventHandle.Init();
        }

        #region Prop guide
        public PropGuide GetPropGuide()
        {
            return m_propGuide;
        }

        void PropGuideInit()
        {
            m_propGuide = new PropGuide();
            m_propGuide.Init();
        }
        #endregion prop guide

        #region functionunlock
        public FunctionUnlockModule GetFunctionUnlockModule()
        {
            return m_functionUnlock;
        }

        public bool IsFunctionTabUnlock(int tabId)
        {
            return m_functionUnlock.IsFunctionTabUnlock(tabId);
        }

        public bool IsFunctionUnlock(int cfgId)
        {
            return m_functionUnlock.IsFunctionUnlock(cfgId);
        }

        void FunctionUnlockInit()
        {
            m_functionUnlock = new FunctionUnlockModule();
            m_functionUnlock.Init();
        }
        #endregion functionunlock

        // new guide
        #region IInGuide
        public bool IsInGuiding()
        {
            return m_inGuiding;
        }

        /// <summary>
        /// The flag is set before GuideStartedAction fires, so listeners that call IsInGuiding see
        /// true. UISys is told afterwards with the same value.
        /// </summary>
        public void StartGuiding()
        {
            m_inGuiding = true;
            if (GuideStartedAction != null)
            {
                GuideStartedAction.Invoke();
            }
            CyteTia.Framework.Singleton<UISys>.Instance.NotifyGuideState(m_inGuiding);
        }

        /// <summary>
        /// Mirrors StartGuiding: the flag is cleared first, then listeners run, then UISys is
        /// notified with false.
        /// </summary>
        public void EndGuiding()
        {
            m_inGuiding = false;
            if (GuideEndedAction != null)
            {
                GuideEndedAction.Invoke();
            }
            CyteTia.Framework.Singleton<UISys>.Instance.NotifyGuideState(m_inGuiding);
        }
        #endregion IInGuide

        #region new guide
        /// <summary>
        /// Reads the static config entry for a guide id, not the runtime NewGuideInfo that holds
        /// the guide's state.
        /// </summary>
        public pelnelix.NewGuideMeta GetNewGuideConfig(uint id)
        {
            return m_newGuideConfig.GetNewGuideMeta(id);
        }

        void NewGuideInit()
        {
            NewGuideConfigInit();
        }
        #endregion newguide


        #region new guideConfig
        void NewGuideConfigInit()
        {
            // The handler is attached before Initialize, so the callback is still caught if
            // Initialize raises the loaded event before returning.
            m_newGuideConfig = new NewGuideConfig();
            m_newGuideConfig.OnLoadedHandler += OnNewGuideConfigLoaded;
            m_newGuideConfig.Initialize();
        }

        void OnNewGuideConfigLoaded()
        {
            // Detaches itself first, so a later reload cannot register every game event handler a
            // second time or rebuild the tables.
            m_newGuideConfig.OnLoadedHandler -= OnNewGuideConfigLoaded;
            // Handlers are registered before the tables are built. Both happen in this one call,
            // so the tables exist before any guide record response can be handled.
            EventRegister();
            GuideListInit();
        }
        #endregion new guideConfig


        #region eventregister
        /// <summary>
        /// Caches each service it finds and subscribes the matching handler. A service that is
        /// missing is skipped, and checks that depend on it return false. Several delegate events
        /// are first removed and then added, so a repeated call does not leave a handler attached
        /// twice.
        /// </summary>
        void EventRegister()
        {
            // The response handler for the record request that OnRoleLogin sends; it leads to
            // OnGetGuideRecord.
            CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)(net.EnmCmdID.CS_RES_GET_GUIDE_RECORD), OnGetGuideRecord, eYlmConnectorType.GameSvr);

            m_baseProtocalSys = Framework.GameKernel.Get(EServiceType.BaseProtocalSys) as IBaseProtocalSys;
            if (m_baseProtocalSys != null)
            {
                m_baseProtocalSys.m_RoleLoginEventHandler -= OnRoleLogin;
                m_baseProtocalSys.m_RoleLoginEventHandler += OnRoleLogin;
            }

            m_taskSystem = Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (m_taskSystem != null)
            {
                m_taskSystem.eventOnTaskAccept.RegisterHandler(OnTaskAccept);
                m_taskSystem.eventOnTaskCommit.RegisterHandler(OnTaskCommit);
                m_taskSystem.eventOnTaskFinish.RegisterHandler(OnTaskFinish);
            }

            NpcTaskUI.eventOnShowAward -= OnShowTaskAward;
            NpcTaskUI.eventOnShowAward += OnShowTaskAward;

            Framework.Singleton<UISys>.Instance.UIOpenEventHander.RegisterHandler(OnUIOpen);
            Framework.Singleton<UISys>.Instance.UIDestroyEventHander.RegisterHandler(OnUIDestroy);

            m_titleMgr = Framework.GameKernel.Get(EServiceType.TitleManager) as ITitleManager;
            if (m_titleMgr != null)
            {
                m_titleMgr.m_GetNewTitleCallback -= OnNewTitle;
                m_titleMgr.m_GetNewTitleCallback += OnNewTitle;
            }

            FunctionUnlockUI.OnFunctionUnlock -= OnFunctionUnlock;
            FunctionUnlockUI.OnFunctionUnlock += OnFunctionUnlock;

            if (m_propSys != null)
            {
                m_propSys.OnAddPropsToBag += OnAddPropsToBag;
            }

            if (Framework.Singleton<SkillSys>.Instance != null)
            {
                Framework.Singleton<SkillSys>.Instance.OnSkillUnLockEvent.RegisterHandler(OnSkillUnlock);
            }

            if (Framework.Singleton<GameState>.Instance != null)
            {
                Framework.Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(OnSceneChange);
            }

            // The hero is captured once, when events are wired. If no hero exists yet, the
            // level-change subscription is skipped, and every check that reads m_hero returns
            // false.
            m_hero = ((IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
            if (m_hero != null)
            {
                // Removing before adding keeps the level handler from being attached twice.
                m_hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnChangeIntAttr);
                m_hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnChangeIntAttr);
            }

            //武学书
            m_warBookSys = Framework.GameKernel.Get(EServiceType.WarBookSys) as IWarBookSys;
            if (m_warBookSys != null)
            {
                m_warBookSys.WarbookUpdates -= OnWarBookUpdate;
                m_warBookSys.WarbookUpdates += OnWarBookUpdate;
            }

            m_carterMgr = Framework.GameKernel.Get(EServiceType.CarterManager) as ICarterManager;
            if (m_carterMgr != null)
            {
                m_carterMgr.OnCarterTransEnd -= OnCountryTran;
                m_carterMgr.OnCarterTransEnd += OnCountryTran;
            }

            //国战
            m_countrySys = Framework.GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (m_countrySys != null)
            {
                m_countryWar = m_countrySys.GetCountryWar();
                if (m_countryWar != null)
                {
                    m_countryWar.OnCountryWarStateEvent += OnCountryWarStateEvent;
                    m_countryWar.OnCountryWarCenterMonsterActiveCountDownBegin += OnCountryWarMonsterBossCD;
                    m_countryWar.OnCountryWarMonsterStateChange += OnCountryWarMonsterStateChange;
                }
                m_kCountryOfficial = m_countrySys.GetCountryOfficial();
                if (m_kCountryOfficial != null)
                {
                    m_kCountryOfficial.onOfficialChangeCallBack += OnRoyalPowerChange;
                }
            }

            //伪国战
            m_dungeonManager = Framework.GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
            if (m_dungeonManager != null)
            {
                // This dungeon object is looked up once, at registration. Its four events feed the
                // FakeCw notifications below.
                m_fakeCountryWar = m_dungeonManager.GetDungeon<FakeCountrWar>(enmDungeonType.eDungeon_FakeCountryWar);
                if (m_fakeCountryWar != null)
                {
                    m_fakeCountryWar.m_OnFubenStart += OnFakeCountryWarStart;
                    m_fakeCountryWar.m_OnZHuqueDie += OnFakeCwZhuQueDie;
                    m_fakeCountryWar.m_OnXUanwuDie += OnFakeCwXuanWuDie;
                    m_fakeCountryWar.m_OnShenshouDie += OnFakeCwShenShouDie;
                }

                m_dungeonManager.OnDungeonEnterCallBack += OnDungeonEnterCallBack;
                m_dungeonManager.OnDungeonLeaveCallBack += OnDungeonLeaveCallBack;
            }

            //布局战开始
            m_cityWarMgr = Framework.GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr);
            if (m_cityWarMgr != null)
            {
                m_cityWarMgr.onCityWarStart += OnCityWarStart;
            }

            m_cmdSys = Framework.GameKernel.Get<ICmdSys>(EServiceType.CmdSys);
            if (m_cmdSys != null)
            {
                m_cmdSys.eventOnMonsterOccupyChange += OnCityWarMonsterOccupyChange;
            }

            m_emperorSys = Framework.GameKernel.Get<IEmperorSys>(EServiceType.EmperorSys);
            if (m_emperorSys != null)
            {
                m_emperorSys.m_OnEmperorBattleStart += OnEmperorBattleStart;
                m_emperorSys.m_OnDragonAppear += OnDragonAppear;
                m_emperorSys.m_OnCarriageAppear += OnCarriageAppear;
            }

            m_rideSys = Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            m_gatherSys = Framework.GameKernel.Get(EServiceType.GatherSys) as IGatherSys;

            // These are static events on UI item types, so they are wired whether or not any war
            // service is present.
            UIBattleStatusUnit.OnItemClickAction += OnEmperorWarItemClickAction;
            WarBattleGuide.MonsterBtnOnClickEvent.RegisterHandler(OnMonsterBtnOnClickEvent);
            MonsterItem.OnItemClickAction += OnCityWarItemClickAction;

            m_sceneMgr = Framework.GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);

            m_activitySystem = Framework.GameKernel.Get(EServiceType.ActivitySystem) as IActivitySystem;
            if (m_activitySystem != null)
            {
                m_CountryConvey = m_activitySystem.GetCountryConvey();
                if (m_CountryConvey != null)
                {
                    m_CountryConvey.OnConveyBtnStatChange.RegisterHandler(OnConveyBtnShowed);
                }
            }
            m_warBtnSys = Framework.GameKernel.Get(EServiceType.WarBtnSys) as IWarBtnSys;
            if (m_warBtnSys != null)
            {
                m_warBtnSys.OnWarSignUpEvent.RegisterHandler(OnWarSignUpEvent);
            }
            m_iBookSys = Framework.GameKernel.Get(EServiceType.BookSys) as IBookSys;

            m_warBattleSys = Framework.Singleton<WarBattleSystem>.Instance;
            if (m_warBattleSys != null)
            {
                m_warBattleSys.OnEnterQunYingMapEvent.RegisterHandler(OnEnterQunYingMap);
                m_warBattleSys.OnQunYingBuffOccupyChangeEvent.RegisterHandler(OnQunYingBuffInfoChange);
            }

            // This is the same ActorManager service fetched above, cast here to the concrete
            // class. The revive subscription only happens when that cast succeeds.
            m_ActorManager = Framework.GameKernel.Get(EServiceType.ActorManager) as ActorManager;
            if (m_ActorManager != null)
            {
                m_ActorManager.heroReviveEvent.RegisterHandler(OnHeroReviveEvent);
            }

            m_IFamilyPKSys = Framework.GameKernel.Get(EServiceType.FamilyPKSys) as IFamilyPKSys;
            if (m_IFamilyPKSys != null)
            {
                m_IFamilyPKSys.onFamilyPKBegin.RegisterHandler(onFamilyPKBeginEvent);
            }

            m_TaiChangMgr = TaiChangMgr.GetTaiChangMgr();
            if (m_TaiChangMgr != null)
            {
                m_TaiChangMgr.eventOnCutFlagReady.RegisterHandler(OnCutFlagReady);
                m_TaiChangMgr.eventOnCutFlagStart.RegisterHandler(OnCutFlagStart);
            }
            CutFlagBattleItem.eventOnCutFlagBtnClicked.RegisterHandler(OnCutFlagBtnClicked);

            m_SavageAssaultSys = (ISavageAssaultSys)Framework.GameKernel.Get(EServiceType.SavageAssault);
            if (m_SavageAssaultSys != null)
            {
                m_SavageAssaultSys.NanManGuideEvent.RegisterHandler(OnNanManGuideEventNotify);
            }
        }

        /// <summary>
        /// Detaches handlers through the references cached in EventRegister, so a service that was
        /// null at registration is skipped here too. UISys and NetworkSys are reached through their
        /// singletons and are unregistered unconditionally.
        /// </summary>
        void EventUnregister()
        {
            if (m_baseProtocalSys != null)
            {
                m_baseProtocalSys.m_RoleLoginEventHandler -= OnRoleLogin;
            }

            if (m_hero != null)
            {
                m_hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnChangeIntAttr);
            }

            if (m_taskSystem != null)
            {
                m_taskSystem.eventOnTaskAccept.UnregisterHandler(OnTaskAccept);
                m_taskSystem.eventOnTaskCommit.UnregisterHandler(OnTaskCommit);
                m_taskSystem.eventOnTaskFinish.UnregisterHandler(OnTaskFinish);
            }

            NpcTaskUI.eventOnShowAward -= OnShowTaskAward;

            Framework.Singleton<UISys>.Instance.UIOpenEventHander.UnregisterHandler(OnUIOpen);
            Framework.Singleton<UISys>.Instance.UIDestroyEventHander.UnregisterHandler(OnUIDestroy);

            if (m_titleMgr != null)
            {
                m_titleMgr.m_GetNewTitleCallback -= OnNewTitle;
            }

            FunctionUnlockUI.OnFunctionUnlock -= OnFunctionUnlock;

            if (m_propSys != null)
            {
                m_propSys.OnAddPropsToBag -= OnAddPropsToBag;
            }

            if (Framework.Singleton<GameState>.Instance != null)
            {
                Framework.Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(OnSceneChange);
            }

            if (Framework.Singleton<SkillSys>.Instance != null)
            {
                Framework.Singleton<SkillSys>.Instance.OnSkillUnLockEvent.UnregisterHandler(OnSkillUnlock);
            }

            if (m_carterMgr != null)
            {
                m_carterMgr.OnCarterTransEnd -= OnCountryTran;
            }

            // Removes the record-response handler with the same command id and connector type used
            // to register it.
            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)(net.EnmCmdID.CS_RES_GET_GUIDE_RECORD), OnGetGuideRecord, eYlmConnectorType.GameSvr);

            if (m_countryWar != null)
            {
                m_countryWar.OnCountryWarStateEvent -= OnCountryWarStateEvent;
                m_countryWar.OnCountryWarCenterMonsterActiveCountDownBegin -= OnCountryWarMonsterBossCD;
                m_countryWar.OnCountryWarMonsterStateChange -= OnCountryWarMonsterStateChange;
            }

            if (m_kCountryOfficial != null)
            {
                m_kCountryOfficial.onOfficialChangeCallBack -= OnRoyalPowerChange;
            }

            if (m_fakeCountryWar != null)
            {
                m_fakeCountryWar.m_OnFubenStart -= OnFakeCountryWarStart;
                m_fakeCountryWar.m_OnZHuqueDie -= OnFakeCwZhuQueDie;
                m_fakeCountryWar.m_OnXUanwuDie -= OnFakeCwXuanWuDie;
                m_fakeCountryWar.m_OnShenshouDie -= OnFakeCwShenShouDie;
            }

            if (m_dungeonManager != null)
            {
                m_dungeonManager.OnDungeonEnterCallBack -= OnDungeonEnterCallBack;
                m_dungeonManager.OnDungeonLeaveCallBack -= OnDungeonLeaveCallBack;
            }

            if (m_cityWarMgr != null)
            {
                m_cityWarMgr.onCityWarStart -= OnCityWarStart;
            }

            if (m_cmdSys != null)
            {
                m_cmdSys.eventOnMonsterOccupyChange -= OnCityWarMonsterOccupyChange;
            }

            UIBattleStatusUnit.OnItemClickAction -= OnEmperorWarItemClickAction;
            MonsterItem.OnItemClickAction -= OnCityWarItemClickAction;
            WarBattleGuide.MonsterBtnOnClickEvent.UnregisterHandler(OnMonsterBtnOnClickEvent);

            if (m_CountryConvey != null)
            {
                m_CountryConvey.OnConveyBtnStatChange.UnregisterHandler(OnConveyBtnShowed);
            }

            if (m_warBattleSys != null)
            {
                m_warBattleSys.OnEnterQunYingMapEvent.UnregisterHandler(OnEnterQunYingMap);
                m_warBattleSys.OnQunYingBuffOccupyChangeEvent.UnregisterHandler(OnQunYingBuffInfoChange);
            }

            if (m_ActorManager != null)
            {
                m_ActorManager.heroReviveEvent.UnregisterHandler(OnHeroReviveEvent);
            }

            if (m_IFamilyPKSys != null)
            {
                m_IFamilyPKSys.onFamilyPKBegin.UnregisterHandler(onFamilyPKBeginEvent);
            }

            if (m_TaiChangMgr != null)
            {
                m_TaiChangMgr.eventOnCutFlagReady.UnregisterHandler(OnCutFlagReady);
                m_TaiChangMgr.eventOnCutFlagStart.UnregisterHandler(OnCutFlagStart);
            }
            CutFlagBattleItem.eventOnCutFlagBtnClicked.UnregisterHandler(OnCutFlagBtnClicked);

            if (m_SavageAssaultSys != null)
            {
                m_SavageAssaultSys.NanManGuideEvent.UnregisterHandler(OnNanManGuideEventNotify);
            }
        }
        #endregion eventregister

        #region cutflag
        /// <summary>
        /// The cut-flag handlers pass the attack state as var1, so a trigger's Value1 can pick a
        /// state or use IgnoreValue to accept any state.
        /// </summary>
        void OnCutFlagReady(net.EnmCutFlagAttackStat stat)
        {
            GuideEventMgr.Notify(GuideEventID.CutFlagPrepare, (int)stat, 0);
        }

        void OnCutFlagStart(net.EnmCutFlagAttackStat stat)
        {
            GuideEventMgr.Notify(GuideEventID.CutFlagStart, (int)stat, 0);
        }

        void OnCutFlagBtnClicked(net.EnmCutFlagAttackStat stat)
        {
            GuideEventMgr.Notify(GuideEventID.CutFlagBtnClick, (int)stat, 0);
        }
        #endregion
        /// <summary>
        /// The family PK stage becomes var1. CheckInJZZBCondition compares against the same stage
        /// value, so a trigger and a condition can use matching numbers.
        /// </summary>
        void onFamilyPKBeginEvent(eFamilyPKStage stage)
        {
            GuideEventMgr.Notify(GuideEventID.JZZB_Start, (int)stage, 0);
        }
        #region WARBATTLE

        /// <summary>
        /// Only revive type 0 produces SafeRevive; every other revive type is ignored.
        /// </summary>
        void OnHeroReviveEvent(byte bReviveType)
        {
            if(bReviveType == 0)
            {
                GuideEventMgr.Notify(GuideEventID.SafeRevive, 0, 0);
            }
        }

        void OnEnterQunYingMap()
        {
            GuideEventMgr.Notify(GuideEventID.QunYingBattleStart, 0, 0);
        }

        /// <summary>
        /// Acts only for war type 100. It then reads the cached status for that same type and
        /// notifies only when the status exists and mbCanShow is set.
        /// </summary>
        void OnWarSignUpEvent(int iType)
        {
            if(iType == 100)
            {
                //群英战报名开启
                IWarBtnSys warBtnSys = Framework.GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
                if(warBtnSys != null)
                {
                    WarBtnStatus qunYingWarBtnStat = warBtnSys.GetCacheWarStatus(iType);
                    if(qunYingWarBtnStat != null && qunYingWarBtnStat.mbCanShow)
                    {
                        GuideEventMgr.Notify(GuideEventID.QunYingSignUpStart, 0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Fires EnterGame only on the change from GS_LOGIN to GS_ADVENTURE. Scene changes while
        /// already in GS_ADVENTURE send nothing.
        /// </summary>
        void OnSceneChange(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int value)
        {
            if (oldStat == ENMGameState.GS_LOGIN && newStat == ENMGameState.GS_ADVENTURE)
            {
                GuideEventMgr.Notify(GuideEventID.EnterGame, 0, 0);
            }            
        }

        /// <summary>
        /// Forwards the event id and both values unchanged, so the savage-assault system decides
        /// the guide event directly.
        /// </summary>
        void OnNanManGuideEventNotify(GuideEventID eventid, int var1, int var2)
        {
            GuideEventMgr.Notify(eventid, var1, var2);
        }
        
        /// <summary>
        /// Reacts only when the changed buff point is held by the enemy group. It then counts the
        /// enemy-held points at indices 0 to 2. For example, if indices 0 and 2 are enemy-held, it
        /// notifies with var1 2. With no enemy-held point, nothing is sent.
        /// </summary>
        void OnQunYingBuffInfoChange(int iOccupyGroup)
        {
            if(iOccupyGroup == (int)net.EnmOccupyGroup.OCCUPY_GROUP_ENEMY)
            {
                int iOccupiedCountNum = 0;
                for(int i = 0; i < 3; i++)
                {
                    int occupyGroupTmp = CyteTia.Framework.Singleton<WarBattleSystem>.Instance.GetBuffOccupyGroup(i);
                    if(occupyGroupTmp == (int)net.EnmOccupyGroup.OCCUPY_GROUP_ENEMY)
                    {
                        iOccupiedCountNum++;
                    }
                }
                if(iOccupiedCountNum > 0)
                {
                    GuideEventMgr.Notify(GuideEventID.QunYingBattleBuffOccupied, iOccupiedCountNum, 0);
                }
            }
        }

        /// <summary>
        /// Only the four monster types listed here produce the click event; other monster buttons
        /// are ignored.
        /// </summary>
        void OnMonsterBtnOnClickEvent(EnmMonsterType monType)
        {
            if(monType == EnmMonsterType.Monster_BH || monType == EnmMonsterType.Monster_QL || monType == EnmMonsterType.Monster_XW || monType == EnmMonsterType.Monster_ZQ)
            {
                //布局战小怪
                GuideEventMgr.Notify(GuideEventID.CWLittleMonsterClick, 0, 0);
            }
        }

        #endregion WARBATTLE

        #region EmperorWar

        void OnEmperorWarItemClickAction()
        {
            GuideEventMgr.Notify(GuideEventID.EmperorItemClick, 0, 0);
        }

        #endregion EmperorWar

        #region CityWar

        void OnCityWarItemClickAction()
        {
            GuideEventMgr.Notify(GuideEventID.CityWarMonsterClick, 0, 0);
        }

        #endregion Citywar

        #region TrunCountryBtn

        void OnConveyBtnShowed(bool isEnable)
        {
            if (isEnable)
            {
                GuideEventMgr.Notify(GuideEventID.ConveyBtnShowed, 0, 0);
            }
        }

        #endregion TrunCountryBtn

        #region RoyalPower

        /// <summary>
        /// Sends var1 1 for both KING and OFFICIAL and 0 otherwise. CheckRoyalPowerCondition treats
        /// only KING as 1, so for an OFFICIAL the event carries 1 while that condition with value 1
        /// evaluates false.
        /// </summary>
        void OnRoyalPowerChange()
        {
            if (m_kCountryOfficial != null)
            {
                CountryOfficial.eRoyalPowerType kType = m_kCountryOfficial.HasRoyalPower(m_hero);
                if (kType == CountryOfficial.eRoyalPowerType.KING || kType == CountryOfficial.eRoyalPowerType.OFFICIAL)
                {
                    GuideEventMgr.Notify(GuideEventID.RoyalPower, 1, 0);
                }
                else
                {
                    GuideEventMgr.Notify(GuideEventID.RoyalPower, 0, 0);
                }
            }
        }

        #endregion RoyalPower

        #region dungeon

        /// <summary>
        /// The current dungeon id becomes var1, so an EnterDungeon trigger can name one dungeon or
        /// use IgnoreValue for any dungeon.
        /// </summary>
        void OnDungeonEnterCallBack()
        {
            uint dungeonID = m_dungeonManager.GetDungeonID();
            GuideEventMgr.Notify(GuideEventID.EnterDungeon, (int)dungeonID, 0);
        }

        /// <summary>
        /// Cancels every text that ShowTextID recorded, then clears the list, so the next dungeon
        /// starts with no tracked texts.
        /// </summary>
        void OnDungeonLeaveCallBack()
        {
            for (int i = 0; i < TextIDList.Count; ++i)
            {
                Framework.Singleton<GameTextManager>.Instance.CancelGameText((ENMGameTextID)TextIDList[i]);
            }
            TextIDList.Clear();
        }

        /// <summary>
        /// 进入副本后，显示对应文字引导
        /// </summary>
        /// <param name="textId"></param>
        void ShowTextID(int textId)
        {
            // A dungeon id of 0 means the player is not in a dungeon. In that case the text is
            // neither shown nor recorded, so texts are only ever tracked for later cancellation
            // while inside a dungeon.
            uint dungeonID = m_dungeonManager.GetDungeonID();
            if (dungeonID != 0)
            {
                Framework.Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)textId);
                TextIDList.Add(textId);
            }
        }

        #endregion dungeon

        #region FakeCountryWar
        void OnFakeCountryWarStart()
        {
            GuideEventMgr.Notify(GuideEventID.FakeCwStart, 0, 0);
        }

        void OnFakeCwZhuQueDie()
        {
            GuideEventMgr.Notify(GuideEventID.FakeCwZhuQueKill, 0, 0);
        }

        void OnFakeCwXuanWuDie()
        {
            GuideEventMgr.Notify(GuideEventID.FakeXuanWuKill, 0, 0);
        }

        void OnFakeCwShenShouDie()
        {
            GuideEventMgr.Notify(GuideEventID.FakeShenShouKill, 0, 0);
        }
        #endregion

        #region CityWar

        /// <summary>
        /// The city war type is not forwarded; every city war start produces the same CityWarStart
        /// event with var1 0.
        /// </summary>
        void OnCityWarStart(ENMCityWarType type)
        {
            GuideEventMgr.Notify(GuideEventID.CityWarStart, 0, 0);
        }

        /// <summary>
        /// An enemy takeover sends CityWarNpcSkilled with var1 1. Any other occupy type sends
        /// CityWarNpcSkillAll, but only once every point counts as MyOccupy.
        /// </summary>
        void OnCityWarMonsterOccupyChange(uint npcNo, EnmMonsterOccupyType type)
        {
            if (type == EnmMonsterOccupyType.EnemyOccupy)
            {
                GuideEventMgr.Notify(GuideEventID.CityWarNpcSkilled, 1, 0);//占据第一个据点自动打人
            }
            else
            {
                if (m_cmdSys.IsAllOccupied(EnmMonsterOccupyType.MyOccupy))
                {
                    GuideEventMgr.Notify(GuideEventID.CityWarNpcSkillAll, 0, 0); //占据所有据点
                }
            }
        }
        #endregion CityWar

        #region EmperorWar

        void OnEmperorBattleStart()
        {
            GuideEventMgr.Notify(GuideEventID.EmperorBattleStart, 0, 0);
        }

        void OnDragonAppear()
        {
            GuideEventMgr.Notify(GuideEventID.EmperorBattleDragonAppear, 0, 0);
        }

        void OnCarriageAppear()
        {
            GuideEventMgr.Notify(GuideEventID.EmperorBattleCarriageAppear, 0, 0);
        }

        #endregion EmperorWar

        #region countrywar

        /// <summary>
        /// Only the WAR_BEGIN state produces CountryWarStart; the war type and game state arguments
        /// are ignored.
        /// </summary>
        void OnCountryWarStateEvent(EnmCountryWarState state, EnmCountryWarType warType, ENMGameState eGameState)
        {
            if(state == EnmCountryWarState.WAR_BEGIN)
            {
                GuideEventMgr.Notify(GuideEventID.CountryWarStart, 0, 0);
            }
        }

        /// <summary>
        /// 国战boss守护双生CD时间到自动打boss
        /// </summary>
        void OnCountryWarMonsterBossCD()
        {
            GuideEventMgr.Notify(GuideEventID.CwMonsterWaittoKill, 0, 0);
        }

        /// <summary>
        /// For the three general monsters, only a change from 1 to 0 sends their event. The
        /// Monster_Center state sends CantKill when the new value is 0 and CanKill otherwise, and
        /// also sends ToKill on a change from 0 to 1. For example, old 0 and now 1 sends CanKill
        /// and then ToKill, while old 1 and now 1 sends only CanKill.
        /// </summary>
        void OnCountryWarMonsterStateChange(EnmCountryWarMonsterNo monsterNo, int old, int now)
        {
            switch(monsterNo)
            {
                case EnmCountryWarMonsterNo.Monster_Zhenbian:
                    if(old == 1 && now == 0)
                    {
                        GuideEventMgr.Notify(GuideEventID.CwEnemy1Skilled, 1, 0);
                    }
                    break;
                case EnmCountryWarMonsterNo.Monster_Zhenguan:
                    if(old == 1 && now == 0)
                    {
                        GuideEventMgr.Notify(GuideEventID.CwEnemy2Skilled, 1, 0);
                    }
                    break;
                case EnmCountryWarMonsterNo.Monster_Jinjia:
                    if(old == 1 && now == 0)
                    {
                        GuideEventMgr.Notify(GuideEventID.CwEnemy3Skilled, 1, 0);
                    }
                    break;
                case EnmCountryWarMonsterNo.Monster_QL:
                    break;//逍遥帅
                case EnmCountryWarMonsterNo.Monster_BH:
                    break;
                case EnmCountryWarMonsterNo.Monster_ZQ:
                    break;
                case EnmCountryWarMonsterNo.Monster_XW:
                    break;
                case EnmCountryWarMonsterNo.Monster_Center:
                    if(now == 0)
                    {
                        GuideEventMgr.Notify(GuideEventID.CwMonsterCantKill, 0, 0);
                    }
                    else
                    {
                        GuideEventMgr.Notify(GuideEventID.CwMonsterCanKill, 0, 0);
                    }
                    if(old == 0 && now == 1)
                    {
                        GuideEventMgr.Notify(GuideEventID.CwMonsterToKill, 0, 0);
                    }
                    break; ;
                default:
                    break;
            }

        }

        #endregion countrywar
        #region requestData
        /// <summary>
        /// Each role login asks the server again for the completed guide groups, and the reply is
        /// handled by OnGetGuideRecord.
        /// </summary>
        private void OnRoleLogin()
        {
            ReqGetGuideRecord();
        }

        /// <summary>
        /// Both the skill id and the slot go out, so a trigger can match on either value or use
        /// IgnoreValue for one of them.
        /// </summary>
        private void OnSkillUnlock(UInt32 id, int slot)
        {
            GuideEventMgr.Notify(GuideEventID.SpellUnlock, (int)id, slot);
        }

        /// <summary>
        /// Only level changes are forwarded, with the new level as var1. A trigger with Value1 30
        /// therefore fires only on reaching exactly 30; CheckRoleLevelCondition, by contrast,
        /// accepts any level of at least its value.
        /// </summary>
        private void OnChangeIntAttr(int iType, int iOld, int iNew)
        {
            if (iType == (int)ProtoTable.PropertyTable.ePropertyID.LEVEL)
            {
                GuideEventMgr.Notify(GuideEventID.LevelUp, iNew, 0);
            }
        }

        /// <summary>
        /// Equipment goes to OnEquipAdded and every other type to OnItemAdded. Both casts use `as`,
        /// and each handler returns early on null.
        /// </summary>
        private void OnAddPropsToBag(GameProps gameProps, net.EnmBagType enmBagType, int iGrid)
        {
            if (gameProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                OnEquipAdded(gameProps as GamePropsEquip);
            }
            else
            {
                OnItemAdded(gameProps as GamePropsItem);
            }
        }

        private void OnItemAdded(GamePropsItem props)
        {
            if (props == null)
                return;

            // The listed wine, gift and stone subtypes get no specific event. Every item that
            // reaches this switch, whatever its subtype, still produces NewItem afterwards.
            switch (props.PropsSubType)
            {
                case EnmPropsItemSubType.eItemPropsWine:
                case EnmPropsItemSubType.eItemPropsXiyanWine:
                case EnmPropsItemSubType.eItemPropsVitalGift:
                case EnmPropsItemSubType.eItemStoneMeiLi:
                case EnmPropsItemSubType.eItemStoneRenYi:
                case EnmPropsItemSubType.eItemStoneXiaYi:
                case EnmPropsItemSubType.eItemStoneZhiHui:
                case EnmPropsItemSubType.eItemStoneMingHui:
                case EnmPropsItemSubType.eItemStoneXingChen:
                case EnmPropsItemSubType.eItemStoneMingYue:
                    break;

                case EnmPropsItemSubType.eItemStoneRideSkill:
                    GuideEventMgr.Notify(GuideEventID.NewRideBook, (int)props.ItemConfigID, 0);
                    break;

                case EnmPropsItemSubType.eItemWarBook:
                    GuideEventMgr.Notify(GuideEventID.NewWarBook, (int)props.ItemConfigID, 0);
                    // Asks the war book system for learn info. The reply arrives through
                    // WarbookUpdates and is handled by OnWarBookUpdate, which sends
                    // WarBookCanLearn.
                    WarBookEvent();
                    break;

                case EnmPropsItemSubType.eItemRide:
                    GuideEventMgr.Notify(GuideEventID.NewRideItem, (int)props.ItemConfigID, 0);
                    break;

                case EnmPropsItemSubType.eItemRunne:
                    GuideEventMgr.Notify(GuideEventID.NewRunne, (int)props.ItemConfigID, 0);
                    break;
            }

            GuideEventMgr.Notify(GuideEventID.NewItem, (int)props.ItemConfigID, 0);
        }

        private void WarBookEvent()
        {
            m_warBookSys.ReqQueryLearnWarkBookInfo(0);
        }

        /// <summary>
        /// Sends one WarBookCanLearn per learnable book id, so an empty list sends nothing.
        /// </summary>
        private void OnWarBookUpdate()
        {
            List<int> list = m_warBookSys.GetWarBookToLearnList();
            int count = list.Count;
            for(int i = 0; i < count; i++)
            {
                GuideEventMgr.Notify(GuideEventID.WarBookCanLearn, list[i], 0);
            }
        }

        /// <summary>
        /// Sends TransCountry only when the destination country differs from the hero's own country
        /// attribute. Travel within the home country sends nothing.
        /// </summary>
        private void OnCountryTran(int countryid, int mapid)
        {
            if (m_hero == null)
                return;

            int iCountryID = m_hero.Attribute.GetByteAttribute((int)net.PlayerAttribute.PA_COUNTRY);
            if (iCountryID != countryid)
            {
                GuideEventMgr.Notify(GuideEventID.TransCountry, 0, 0);
            }
        }

        /// <summary>
        /// 添加新装备
        /// </summary>
        /// <param name="props"></param>
        private void OnEquipAdded(GamePropsEquip props)
        {
            if (props == null)
                return;

            // A weapon sends NewWeapon first and then also NewEquip, so guides watching either
            // event see it.
            if (props.IsWeapon)
            {
                //武器
                GuideEventMgr.Notify(GuideEventID.NewWeapon, (int)props.ItemConfigID, 0);
            }

            //装备
            GuideEventMgr.Notify(GuideEventID.NewEquip, (int)props.ItemConfigID, 0);
        }

        private void OnFunctionUnlock(int unlockid)
        {
            GuideEventMgr.Notify(GuideEventID.FunctionUnlock, unlockid, 0);
        }

        private void OnNewTitle(int titleID)
        {
            GuideEventMgr.Notify(GuideEventID.NewTitle, titleID, 0);
        }

        /// <summary>
        /// Every panel open sends UIPanelOpen with the panel id. The revive panel also sends
        /// DeadInScene when the hero is outside the home-country scene and not in any dungeon. For
        /// example, hero country 2, scene country 3 and dungeon id 0 make both checks false, so
        /// DeadInScene is sent.
        /// </summary>
        private void OnUIOpen(UIID panelId)
        {
            GuideEventMgr.Notify(GuideEventID.UIPanelOpen, (int)panelId, 0);

            if (panelId == UIID.UIID_HeroRevive && (CheckInLoaclCondition() == false) && (CheckInDungeonCondition(IgnoreValue) == false))
            {
                GuideEventMgr.Notify(GuideEventID.DeadInScene, 0, 0);
            }
        }

        private void OnUIDestroy(UIID panelId)
        {
            GuideEventMgr.Notify(GuideEventID.UIPanelClose, (int)panelId, 0);
        }

        /// <summary>
        /// Sends TaskAccept first, then plays the accept talk line. The talk is placed on the
        /// releasing NPC's object when that actor is found; otherwise it is passed a null object.
        /// The two listed task ids also open the fly-bird guide panel.
        /// </summary>
        private void OnTaskAccept(TaskData data)
        {
            GuideEventMgr.Notify(GuideEventID.TaskAccept, data.TaskBase.iTaskID, 0);

            //发起任务
            ITaskSystem taskSystem = Framework.GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSystem != null)
            {
                string text = taskSystem.GetTaskAcceptTalkStr(data.TaskBase.iTaskID);
                if (!string.IsNullOrEmpty(text))
                {
                    GameObject npc = null;
                    // Turns the task's release NPC number into an actor id, which is then used to
                    // find the NPC actor in the scene.
                    int npcId = NpcTaskManager.GetInstance().GetTaskNpcIdByNo(data.TaskBase.uiReleaseNpcNo);
                    
                    NPCActor kActor = ((IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager)).GetActorByID(npcId) as NPCActor;
                    if (kActor != null)
                    {
                        npc = kActor.gameObject;
                    }

                    Framework.GameKernel.Get<INPCManager>(EServiceType.NPCManager).PlayNpcTalk(text, npc);
                }
            }

            /// 飞鸟-1（上官）
            /// 飞鸟-2（陆地英雄）
            if (data.TaskBase.iTaskID == (int)EFromLowLvTaskID.FLYBIRD_1 ||
                data.TaskBase.iTaskID == (int)EFromLowLvTaskID.FLYBIRD_2)
            {
                IUISys uiSys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.ReqLoadUI(UIID.UIID_FlyBirdGuide, null, null, UILayer.UILayer_Illegal, null, null);
                }
            }
        }

        /// <summary>
        /// Same talk flow as OnTaskAccept, but it uses the commit NPC and the task's finish talk
        /// string.
        /// </summary>
        private void OnTaskCommit(TaskData data)
        {
            GuideEventMgr.Notify(GuideEventID.TaskCommit, data.TaskBase.iTaskID, 0);

            //完成任务
            ITaskSystem taskSystem = Framework.GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSystem != null)
            {
                string text = taskSystem.GetTaskFinishTalkStr(data.TaskBase.iTaskID);
                if (!string.IsNullOrEmpty(text))
                {
                    GameObject npc = null;
                    int npcId = NpcTaskManager.GetInstance().GetTaskNpcIdByNo(data.TaskBase.uiCommitNpcNo);

                    NPCActor kActor = ((IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager)).GetActorByID(npcId) as NPCActor;
                    if (kActor != null)
                    {
                        npc = kActor.gameObject;
                    }

                    Framework.GameKernel.Get<INPCManager>(EServiceType.NPCManager).PlayNpcTalk(text, npc);
                }
            }       
        }

        private void OnTaskFinish(TaskData data)
        {
            GuideEventMgr.Notify(GuideEventID.TaskFinish, data.TaskBase.iTaskID, 0);
        }

        private void OnShowTaskAward(int taskid)
        {
            GuideEventMgr.Notify(GuideEventID.TaskShowAward, taskid, 0);
        }
        #endregion requestData
        #region newguide

        /// <summary>
        /// Called once the config has loaded; the tables are built only when bLocalInit is set.
        /// </summary>
        void GuideListInit()
        {
            if (bLocalInit == true)
            {
                GuideListInitLocal();
            }
        }

        /// <summary>
        /// Rebuilds all three tables from the config list. Guides with GroupID 0 are skipped, so
        /// they can never be looked up, triggered or recorded. For example, ids 101 and 102 in
        /// group 1 and id 201 in group 2 give group 1 the list [101, 102] and group 2 the list
        /// [201].
        /// </summary>
        void GuideListInitLocal()
        {
            m_guideInfos = new Dictionary<uint, NewGuideInfo>();
            m_guideGroupInfos = new Dictionary<uint, NewGuideGroupInfo>();
            m_guideTriggerMap = new Dictionary<GuideTriggerID, List<NewGuideInfo>>();
            List<NewGuideMeta> metas = m_newGuideConfig.GetNewGuideList();
            for (int i = 0; i < metas.Count; i++)
            {
                // No Store Data
                if (metas[i].GroupID == 0)
                    continue;

                NewGuideInfo info = new NewGuideInfo(metas[i].ID, GuideState.None, metas[i]);
                // add info
                {
                    // A repeated id is logged and kept out of m_guideInfos, but the blocks below
                    // still add that entry to its group and trigger lists.
                    if (m_guideInfos.ContainsKey(info.Id) == false)
                    {
                        m_guideInfos.Add(info.Id, info);
                    }
                    else
                    {
                        CyteTia.Debug.Error("new guide config : repeat id, id = " + info.Id);
                    }
                }
                //add group
                {
                    NewGuideGroupInfo newInfo;
                    if (m_guideGroupInfos.TryGetValue(info.Meta.GroupID, out newInfo) == false)
                    {
                        // The first guide seen for a group creates the group in state None. Later
                        // guides are appended in config order.
                        newInfo = new NewGuideGroupInfo();
                        newInfo.GroupId = info.Meta.GroupID;
                        newInfo.GuideList = new List<NewGuideInfo>();
                        newInfo.GuideList.Add(info);
                        newInfo.State = GuideState.None;
                        m_guideGroupInfos.Add(info.Meta.GroupID, newInfo);
                    }
                    else
                    {
                        newInfo.GuideList.Add(info);
                    }
                }
                // add trigger
                {
                    List<NewGuideInfo> list;
                    // Uses TriggerID for this map, while the event-driven flow keys on
                    // Trigger.Type.
                    GuideTriggerID key = (GuideTriggerID)info.Meta.TriggerID;
                    if (m_guideTriggerMap.TryGetValue(key, out list) == false)
                    {
                        list = new List<NewGuideInfo>();
                        list.Add(info);
                        m_guideTriggerMap.Add(key, list);
                    }
                    else
                    {
                        list.Add(info);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for an id that is not in the table, including ids of guides in group 0.
        /// </summary>
        public NewGuideInfo GetNewGuideInfo(uint id)
        {
            NewGuideInfo info;
            m_guideInfos.TryGetValue(id, out info);
            return info;
        }

        public NewGuideGroupInfo GetNewGuideGroupInfo(uint groupid)
        {
            NewGuideGroupInfo info;
            m_guideGroupInfos.TryGetValue(groupid, out info);
            return info;
        }

        /// <summary>
        /// Uses &amp;= on bools, which does not short-circuit, so every condition is evaluated even
        /// after one fails. An empty array passes.
        /// </summary>
        public bool CheckGuideTriggerCondition(stGuideCondition[] conditionInfos)
        {
            bool ok = true;
            for (int i = 0; i < conditionInfos.Length; i++)
            {
                ok &= CheckGuideTriggerCondition(conditionInfos[i]);
            }
            return ok;
        }

        public bool CheckGuideTriggerCondition(stGuideCondition conditionInfo)
        {
            return CheckCondition((GuideConditionID)conditionInfo.Type, conditionInfo.Value1, conditionInfo.Value2);
        }

        /// <summary>
        /// Dispatches a condition type to its check. Unlisted types leave isPass false. None and
        /// UIPanel both resolve to a check that always passes, and HaveActivity passes
        /// unconditionally.
        /// </summary>
        bool CheckCondition(GuideConditionID type, int var1, int var2)
        {
            bool isPass = false;
            switch (type)
            {
                case GuideConditionID.None:
                case GuideConditionID.UIPanel:
                    isPass = CheckGuideUIPanelCondition(var1, var2);
                    break;

                case GuideConditionID.GuideFinish:
                    isPass = CheckGuideFinishCondition(var1);
                    break;

                case GuideConditionID.ItemRide:
                    isPass = CheckHaveItemRideCondition(var1);
                    break;

                case GuideConditionID.ItemWeapon:
                    isPass = CheckHaveWeaponCondition(var1);
                    break;

                case GuideConditionID.ItemEquip:
                    isPass = CheckHaveEquipCondition(var1);
                    break;

                case GuideConditionID.ItemWarBook:
                    isPass = CheckHaveWarBookCondition(var1);
                    break;

                case GuideConditionID.ItemStuff:
                    isPass = CheckHaveItemCondition(var1);
                    break;

                case GuideConditionID.ItemRideBook:
                    isPass = CheckHaveRideBookCondition(var1);
                    break;

                case GuideConditionID.HaveActivity:
                    isPass = true;
                    break;

                case GuideConditionID.TaskNotUnaccept:
                    isPass = CheckTaskNotUnacceptCondition(var1);
                    break;

                case GuideConditionID.TaskFinished:
                    isPass = CheckTaskFinishedCondition(var1);
                    break;
                case GuideConditionID.TaskCommited:
                    isPass = CheckTaskCommitedCondition(var1);
                    break;
                case GuideConditionID.TaskUnaccept:
                    isPass = CheckTaskUnacceptCondition(var1);
                    break;

                case GuideConditionID.TaskAccepted:
                    isPass = CheckTaskAcceptedCondition(var1);
                    break;

                case GuideConditionID.InGame:
                    isPass = CheckInGameCondition();
                    break;

                case GuideConditionID.HaveTitle:
                    isPass = CheckTitleCondition(var1);
                    break;

                case GuideConditionID.ItemRunne:
                    isPass = CheckHaveRunneCondition(var1);
                    break;

                case GuideConditionID.HaveRide:
                    isPass = CheckHaveRideCondition(var1);
                    break;

                case GuideConditionID.GatherNpc:
                    isPass = CheckGatherNpcCondition(var1);
                    break;

                case GuideConditionID.InteractNpc_enemy:
                    isPass = CheckInteractNpcEnemyCondition(var1);
                    break;

                case GuideConditionID.CwEnemy1Skilled:
                    isPass = CheckCwEnemyStateCondition(var1, EnmCountryWarMonsterNo.Monster_Zhenbian);
                    break;
                case GuideConditionID.CwEnemy2Skilled:
                    isPass = CheckCwEnemyStateCondition(var1, EnmCountryWarMonsterNo.Monster_Zhenguan);
                    break;
                case GuideConditionID.CwEnemy3Skilled:
                    isPass = CheckCwEnemyStateCondition(var1, EnmCountryWarMonsterNo.Monster_Jinjia);
                    break;
                case GuideConditionID.CwMonsterCantKill:
                    isPass = CheckCwMonsterCantKillCondition();
                        break;
                case GuideConditionID.CwMonsterWaittoKill:
                    isPass = CheckCwMonsterCountDownCondition();
                    break;
                case GuideConditionID.CwMonsterCanKill:
                    isPass = CheckCwMonsterCanKillCondition();
                    break;
                case GuideConditionID.CwCamp:
                    isPass = CheckCwCampCondition(var1);
                    break;

                case GuideConditionID.CountryWarStart:
                    isPass = CheckCountryWarStartCondition();
                    break;
                case GuideConditionID.FakeCwStart:
                    isPass = CheckFakeCountryWarStartCondition();
                    break;
                case GuideConditionID.EnterDungeon:
                    isPass = CheckInDungeonCondition(var1);
                    break;

                case GuideConditionID.NotInDungeon:
                    isPass = CheckNotInDungeonCondition(var1);
                    break;

                case GuideConditionID.InCityWar:
                    isPass = CheckInCityWarCondition();
                    break;
                case GuideConditionID.CityWarAllKill:
                    isPass = CheckCityWarMonsterAllKillCondition();
                    break;
                case GuideConditionID.CityWarMonsterOccupy:
                    isPass = CheckCityWarMonsterOccupyCondition();
                    break;

                case GuideConditionID.InEmperorBattle:
                    isPass = CheckInEmperorBattleCondition();
                    break;
                case GuideConditionID.InEmperorBattleLongZhu:
                    isPass = CheckEbLongZhuCondition();
                    break;

                case GuideConditionID.InEmperorBattleShenLong:
                    isPass = CheckEbShenLongCondition();
                    break;

                case GuideConditionID.InEmperorBattleMaChe:
                    isPass = CheckEbMaCheCondition();
                    break;

                case GuideConditionID.EmperorBattleCamp:
                    isPass = CheckEmperorBattleCampCondition(var1);
                    break;
                

                case GuideConditionID.ConveyBtnShowed:
                    isPass = CheckConveyBtnShowedCondition();
                    break;

                case GuideConditionID.CurText:
                    isPass = CheckVurTextCondition(var1);
                    break;
                case GuideConditionID.RoleLevel:
                    isPass = CheckRoleLevelCondition(var1);
                    break;
                case GuideConditionID.RoyalPower:
                    isPass = CheckRoyalPowerCondition(var1);
                    break;
                case GuideConditionID.EquipPosAndQuality:
                    isPass = CheckEquipPosAndQualityCondition(var1, var2);
                    break;

                case GuideConditionID.EquipPosAndLvLessEqualThanHero:
                    isPass = CheckEquipPosAndLvLessEqualThanHeroCondition(var1, var2);
                    break;

                case GuideConditionID.EquipPosAndStarLessEqual:
                    isPass = CheckEquipPosAndStarLessEqualCondition(var1, var2);
                    break;

                case GuideConditionID.QunYinSignUpStarted:
                    isPass = CheckQunYinStartedCondition();
                    break;

                case GuideConditionID.EquipPosAndQualityLargeThan:
                    isPass = CheckEquipPosAndQualityLargeThanCondition(var1, var2);
                    break;

                case GuideConditionID.StolenBook:
                    isPass = CheckStolenBookCondition(var1);
                    break;

                case GuideConditionID.InQunYingBattle:
                    isPass = CheckInQunYingBattleCondition();
                    break;

                case GuideConditionID.InLocal:
                    isPass = CheckInLoaclCondition();
                    break;

                case GuideConditionID.InJZZB:
                    isPass = CheckInJZZBCondition(var1);
                    break;

                case GuideConditionID.InCutFlag:
                    isPass = CheckInCutFlagCondition(var1);
                    break;

                case GuideConditionID.InCutFlagPrepare:
                    isPass = CheckInCutFlagPrepareCondition(var1);
                    break;
            }
            return isPass;
        }

        /// <summary>
        /// Treats a guide's trigger event as a condition on the current state, so a guide can start
        /// at load time without waiting for the event. An event with no mapped condition returns
        /// false, so that guide waits for the live event instead.
        /// </summary>
        public bool CheckConditionByTrigger(stGuideCondition conditionInfos)
        {
            var conditionId = ConvertConditionID((GuideEventID)conditionInfos.Type);
            if (conditionId == GuideConditionID.None)
            {
                return false;
            }
            return CheckCondition(conditionId, conditionInfos.Value1, conditionInfos.Value2);
        }

        /// <summary>
        /// Maps trigger events to condition ids. TaskAccept maps to TaskNotUnaccept rather than
        /// TaskAccepted, and LevelUp maps to RoleLevel's at-least test. Events not listed, and
        /// FamilyElephantDrivenBtnOnEnable, give None.
        /// </summary>
        public GuideConditionID ConvertConditionID(GuideEventID id)
        {
            switch (id)
            {
                case GuideEventID.GuideFinish:
                    return GuideConditionID.GuideFinish;
                case GuideEventID.NewEquip:
                    return GuideConditionID.ItemEquip;
                case GuideEventID.NewItem:
                    return GuideConditionID.ItemStuff;
                case GuideEventID.NewRideBook:
                    return GuideConditionID.ItemRideBook;
                case GuideEventID.NewRideItem:
                    return GuideConditionID.ItemRide;
                case GuideEventID.NewWarBook:
                    return GuideConditionID.ItemWarBook;
                case GuideEventID.NewWeapon:
                    return GuideConditionID.ItemWeapon;
                case GuideEventID.TaskAccept:
                    return GuideConditionID.TaskNotUnaccept;
                case GuideEventID.TaskCommit:
                    return GuideConditionID.TaskCommited;
                case GuideEventID.TaskFinish:
                    return GuideConditionID.TaskFinished;
                case GuideEventID.EnterGame:
                    return GuideConditionID.InGame;
                case GuideEventID.NewTitle:
                    return GuideConditionID.HaveTitle;
                case GuideEventID.NewRunne:
                    return GuideConditionID.ItemRunne;

                case GuideEventID.CountryWarStart:
                    return GuideConditionID.CountryWarStart;
                case GuideEventID.CwEnemy1Skilled:
                    return GuideConditionID.CwEnemy1Skilled;
                case GuideEventID.CwEnemy2Skilled:
                    return GuideConditionID.CwEnemy2Skilled;
                case GuideEventID.CwEnemy3Skilled:
                    return GuideConditionID.CwEnemy3Skilled;
                case GuideEventID.CwMonsterCanKill:
                    return GuideConditionID.CwMonsterCanKill;
                case GuideEventID.CwMonsterWaittoKill:
                    return GuideConditionID.CwMonsterWaittoKill;
                case GuideEventID.CwMonsterCantKill:
                    return GuideConditionID.CwMonsterCantKill;

                case GuideEventID.FakeCwStart:
                    return GuideConditionID.FakeCwStart;

                case GuideEventID.CityWarNpcSkilled:
                    return GuideConditionID.CityWarMonsterOccupy;
                case GuideEventID.CityWarStart:
                    return GuideConditionID.InCityWar;
                case GuideEventID.CityWarNpcSkillAll:
                    return GuideConditionID.CityWarAllKill;

                case GuideEventID.EmperorBattleStart:
                    return GuideConditionID.InEmperorBattle;

                case GuideEventID.EmperorBattleDragonAppear:
                    return GuideConditionID.InEmperorBattleShenLong;

                case GuideEventID.EmperorBattleCarriageAppear:
                    return GuideConditionID.InEmperorBattleMaChe;

                case GuideEventID.ConveyBtnShowed:
                    return GuideConditionID.ConveyBtnShowed;

                case GuideEventID.LevelUp:
                    return GuideConditionID.RoleLevel;
                case GuideEventID.RoyalPower:
                    return GuideConditionID.RoyalPower;

                case GuideEventID.QunYingSignUpStart:
                    return GuideConditionID.QunYinSignUpStarted;

                case GuideEventID.QunYingBattleStart:
                    return GuideConditionID.InQunYingBattle;

                case GuideEventID.JZZB_Start:
                    return GuideConditionID.InJZZB;

                case GuideEventID.CutFlagStart:
                    return GuideConditionID.InCutFlag;

                case GuideEventID.CutFlagPrepare:
                    return GuideConditionID.InCutFlagPrepare;

                case GuideEventID.FamilyElephantDrivenBtnOnEnable:
                    return GuideConditionID.None;

                default:
                    return GuideConditionID.None;
            }
        }

        /// <summary>
        /// Ignores both values and returns true.
        /// </summary>
        bool CheckGuideUIPanelCondition(int var1, int var2)
        {
            return true;
        }

        /// <summary>
        /// True only when the guide exists and has reached End. GuideEnd sends GuideFinish with the
        /// ended guide's id, which lets one guide be gated on another.
        /// </summary>
        bool CheckGuideFinishCondition(int var1)
        {
            NewGuideInfo info = GetNewGuideInfo((uint)var1);
            if (info == null)
                return false;

            if (info.State != GuideState.End)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// IgnoreValue means any equipment of the kind selected by passing false;
        /// CheckHaveWeaponCondition passes true instead. Any other value is an exact config id
        /// looked up in the prop bag.
        /// </summary>
        bool CheckHaveEquipCondition(int var1)
        {
            if (m_kPackBag == null)
                return false;

            if (var1 == m_ignoreValue)
            {
                return m_kPackBag.HaveEquipInSubType(false);
            }
            else
            {
                return m_kPackBag.HaveItemByConfigID((UInt32)var1) ;
            }            
        }

        /// <summary>
        /// IgnoreValue checks for any item of subtype NONE; otherwise it checks the exact config
        /// id.
        /// </summary>
        bool CheckHaveItemCondition(int var1)
        {
            if (m_kPackBag == null)
                return false;
            
            if (var1 == m_ignoreValue)
            {
                return m_kPackBag.HaveItemInSubType(EnmPropsItemSubType.NONE);
            }
            else
            {
                return m_kPackBag.HaveItemByConfigID((UInt32)var1);
            }
        }

        /// <summary>
        /// The pattern is the same as the other item checks: IgnoreValue checks the ride-skill
        /// stone subtype, and any other value is an exact config id.
        /// </summary>
        bool CheckHaveRideBookCondition(int var1)
        {
            if (m_kPackBag == null)
                return false;
            
            if (var1 == m_ignoreValue)
            {
                return m_kPackBag.HaveItemInSubType(EnmPropsItemSubType.eItemStoneRideSkill);
            }
            else
            {
                return m_kPackBag.HaveItemByConfigID((UInt32)var1);
            }
        }

        /// <summary>
        /// IgnoreValue checks the Runne subtype; any other value is an exact config id.
        /// </summary>
        bool CheckHaveRunneCondition(int var1)
        {
            if (m_kPackBag == null)
                return false;
            
            if (var1 == m_ignoreValue)
            {
                return m_kPackBag.HaveItemInSubType(EnmPropsItemSubType.eItemRunne);
            }
            else
            {
                return m_kPackBag.HaveItemByConfigID((UInt32)var1);
            }
        }

        /// <summary>
        /// IgnoreValue checks the ride item subtype; any other value is an exact config id.
        /// </summary>
        bool CheckHaveItemRideCondition(int var1)
        {
            if (m_kPackBag == null)
                return false;
            
            if (var1 == m_ignoreValue)
            {
                return m_kPackBag.HaveItemInSubType(EnmPropsItemSubType.eItemRide);
            }
            else
            {
                return m_kPackBag.HaveItemByConfigID((UInt32)var1);
            }
        }

        /// <summary>
        /// IgnoreValue checks the war book subtype; any other value is an exact config id.
        /// </summary>
        bool CheckHaveWarBookCondition(int var1)
        {
            if (m_kPackBag == null)
                return false;
            if (var1 == m_ignoreValue)
            {
                return m_kPackBag.HaveItemInSubType(EnmPropsItemSubType.eItemWarBook);
            }
            else
            {
                return m_kPackBag.HaveItemByConfigID((UInt32)var1);
            }
        }

        /// <summary>
        /// IgnoreValue checks equipment with the weapon flag true; any other value is an exact
        /// config id.
        /// </summary>
        bool CheckHaveWeaponCondition(int var1)
        {
            if (m_kPackBag == null)
                return false;
            
            if (var1 == m_ignoreValue)
            {
                return m_kPackBag.HaveEquipInSubType(true);
            }
            else
            {
                return m_kPackBag.HaveItemByConfigID((UInt32)var1);
            }
        }

        /// <summary>
        /// Passes a status bitmask, a flag that is true when a specific task id was given, and the
        /// id itself. With IgnoreValue, the query is whether any task has one of the masked
        /// statuses. Here the mask is 2|4|8 (value 14).
        /// </summary>
        bool CheckTaskNotUnacceptCondition(int var1)
        {
            if (m_taskSystem == null)
                return false;

            return m_taskSystem.CheckTaskExsitByStatus(2 | 4 | 8, (var1 != IgnoreValue), var1);
        }

        bool CheckTaskUnacceptCondition(int var1)
        {
            if (m_taskSystem == null)
                return false;

            // Uses mask 1, which does not overlap the 2|4|8 mask of CheckTaskNotUnacceptCondition.
            return m_taskSystem.CheckTaskExsitByStatus(1, (var1 != IgnoreValue), var1);
        }

        bool CheckTaskFinishedCondition(int var1)
        {
            if (m_taskSystem == null)
                return false;

            // Mask 4|8 includes the single bit 8 used by CheckTaskCommitedCondition.
            return m_taskSystem.CheckTaskExsitByStatus(4 | 8, (var1 != IgnoreValue), var1);
        }

        bool CheckTaskAcceptedCondition(int var1)
        {
            if (m_taskSystem == null)
                return false;

            // Mask 2 alone. This is the condition that the TaskAccept event does not map to.
            return m_taskSystem.CheckTaskExsitByStatus(2, (var1 != IgnoreValue), var1);
        }

        bool CheckTaskCommitedCondition(int var1)
        {
            if (m_taskSystem == null)
                return false;

            return m_taskSystem.CheckTaskExsitByStatus(8, (var1 != IgnoreValue), var1);
        }

        /// <summary>
        /// True only in GS_ADVENTURE, the same state whose entry from login sends EnterGame.
        /// </summary>
        bool CheckInGameCondition()
        {
            ENMGameState enmGameState = CyteTia.Framework.Singleton<GameState>.Instance.GetCurGameState();
            if (enmGameState == ENMGameState.GS_ADVENTURE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A missing title entry fails; otherwise any nonzero bHasThisTitle passes.
        /// </summary>
        bool CheckTitleCondition(int var1)
        {
            ClientTitleInfo info = m_titleMgr.GetTitleInfo(var1);
            if (info == null)
                return false;

            return info.bHasThisTitle != 0;
        }

        /// <summary>
        /// Passes whenever the ride system returns resource info for the id.
        /// </summary>
        bool CheckHaveRideCondition(int var1)
        {
            RideResInfo rideInfo = m_rideSys.GetRideResInfo((UInt32)var1);
            if (rideInfo != null)
            {
                return true;
            }
            
            return false;
        }

        bool CheckGatherNpcCondition(int var1)
        {
            return (m_gatherSys != null && m_gatherSys.CanGatherNpc((uint)var1));
        }

        /// <summary>
        /// Passes when the NPC the hero is interacting with has npcNO equal to var1 and the current
        /// scene belongs to a country other than the hero's.
        /// </summary>
        bool CheckInteractNpcEnemyCondition(int var1)
        {
            IUISys uiSys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                NPCHintUI hintUI = uiSys.GetUI(UIID.UIID_NPCHintUI).GetComponent<NPCHintUI>();
                if(hintUI != null)
                {
                    NPCActor npc = hintUI.GetInteractNpc();
                    if (npc != null && m_hero != null)
                    {
                        ENMCountryID heroCountry = (ENMCountryID)m_hero.Attribute.GetByteAttribute((int)PlayerAttribute.PA_COUNTRY);
                        if (heroCountry != (ENMCountryID)m_sceneMgr.GetSceneCountryID() && npc.npcNO == var1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Passes only during a family PK whose current stage equals var1, the same number
        /// onFamilyPKBeginEvent sends.
        /// </summary>
        bool CheckInJZZBCondition(int var1)
        {
            if (m_IFamilyPKSys != null && m_IFamilyPKSys.isInFamilyPK)
            {
                if (var1 == (int)m_IFamilyPKSys.pkStage)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// var1 selects the camp: the attack value reads inAttackStat, the defence value reads
        /// inDefenseStat, and any other value fails.
        /// </summary>
        bool CheckInCutFlagCondition(int var1)
        {
            if (m_TaiChangMgr != null)
            {
                if (var1 == (int)EnmTaiChangCamp.eCamp_Att)
                {
                    return m_TaiChangMgr.inAttackStat;
                }
                if (var1 == (int)EnmTaiChangCamp.eCamp_Def)
                {
                    return m_TaiChangMgr.inDefenseStat;
                }
            }

            return false;
        }

        /// <summary>
        /// Same camp selection as CheckInCutFlagCondition, but it reads the ready-phase flags.
        /// </summary>
        bool CheckInCutFlagPrepareCondition(int var1)
        {
            if (m_TaiChangMgr != null)
            {
                if (var1 == (int)EnmTaiChangCamp.eCamp_Att)
                {
                    return m_TaiChangMgr.inAttackReadyStat;
                }
                if (var1 == (int)EnmTaiChangCamp.eCamp_Def)
                {
                    return m_TaiChangMgr.inDefenseReadyStat;
                }
            }

            return false;
        }

        /// <summary>
        /// True when the hero's country equals the current scene's country. With no cached hero it
        /// is false.
        /// </summary>
        bool CheckInLoaclCondition()
        {
            if (m_hero != null)
            {
                ENMCountryID heroCountry = (ENMCountryID)m_hero.Attribute.GetByteAttribute((int)PlayerAttribute.PA_COUNTRY);
                if (heroCountry == (ENMCountryID)m_sceneMgr.GetSceneCountryID())
                {
                    return true;
                }
            }
            return false;
        }

        bool CheckCwEnemyStateCondition(int var1, EnmCountryWarMonsterNo npcNo)
        {
            if(m_countryWar != null)
            {
                //O alive， 1 dead
                EnmGeneralNPCType aliveType = m_countryWar.GetJiangjunAttackType((int)npcNo);
                // && binds tighter than ||, so this reads (Alive and var1 0) or (var1 1 and Dead).
                // Any other var1 fails.
                if(aliveType == EnmGeneralNPCType.Alive && var1 == 0 || var1 == 1 && aliveType == EnmGeneralNPCType.Dead)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checked only while in the country war field or the ally field; there, the Wudi status
        /// counts as cannot-kill.
        /// </summary>
        bool CheckCwMonsterCantKillCondition()
        {
            if(m_countryWar != null)
            {
                if (m_countryWar.InCountryWarField() || m_countryWar.InAllyCountryWarField())
                {
                    EnmCenterMonsterStatus status = m_countryWar.GetCenterMonsterStatus();
                    if(status == EnmCenterMonsterStatus.Wudi)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same field test, with the Attack status counting as can-kill.
        /// </summary>
        bool CheckCwMonsterCanKillCondition()
        {
            if(m_countryWar != null)
            {
                if (m_countryWar.InCountryWarField() || m_countryWar.InAllyCountryWarField())
                {
                    EnmCenterMonsterStatus status = m_countryWar.GetCenterMonsterStatus();
                    if(status == EnmCenterMonsterStatus.Attack)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        bool CheckCountryWarStartCondition()
        {
            return (m_countryWar != null && m_countryWar.InAttendingCountryWar());
        }

        bool CheckFakeCountryWarStartCondition()
        {
            return (m_fakeCountryWar != null) && m_fakeCountryWar.isFubenStart();
        }

        /// <summary>
        /// A dungeon id of 0 means not in a dungeon and fails. IgnoreValue accepts any dungeon;
        /// otherwise the id must match. For example, with cid 5, var1 5 passes and var1 7 fails.
        /// The int var1 and uint cid are compared as long, so a negative var1 never matches.
        /// </summary>
        bool CheckInDungeonCondition(int var1)
        {
            if (m_dungeonManager != null)
            {
                uint cid = m_dungeonManager.GetDungeonID();
                if (cid == 0)
                    return false;
                if (var1 == IgnoreValue)
                    return true;
                if (var1 == cid)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// With no dungeon, any var1 passes. Inside a dungeon, IgnoreValue fails and any other id
        /// passes when it differs. For example, cid 5 and var1 7 pass. A missing dungeon manager
        /// fails.
        /// </summary>
        bool CheckNotInDungeonCondition(int var1)
        {
            if (m_dungeonManager != null)
            {
                uint cid = m_dungeonManager.GetDungeonID();
                if (cid == 0)
                    return true;
                if (var1 == IgnoreValue)
                    return false;
                if (var1 != cid)
                    return true;
            }
            return false;
        }

        bool CheckInCityWarCondition()
        {
            return (m_cityWarMgr != null && m_cityWarMgr.isInCityWarMap);
        }

        bool CheckCityWarMonsterAllKillCondition()
        {
            return (m_cmdSys != null && m_cmdSys.IsAllOccupied(EnmMonsterOccupyType.MyOccupy));
        }

        /// <summary>
        /// Returns false, so a guide triggered by CityWarNpcSkilled cannot start at load time and
        /// waits for the live event.
        /// </summary>
        bool CheckCityWarMonsterOccupyCondition()
        {
            return false;
        }

        bool CheckInEmperorBattleCondition()
        {
            return (m_emperorSys != null && m_emperorSys.isInEmperorWar);
        }

        bool CheckEbLongZhuCondition()
        {
            return (m_emperorSys != null && m_emperorSys.battleStage == EnmEmpBatStage.ENM_EMP_BAT_STAGE_LONGZHU);
        }

        bool CheckEbShenLongCondition()
        {
            return (m_emperorSys != null && m_emperorSys.battleStage == EnmEmpBatStage.ENM_EMP_BAT_STAGE_DRAGON);
        }

        bool CheckEbMaCheCondition()
        {
            return (m_emperorSys != null && m_emperorSys.battleStage == EnmEmpBatStage.ENM_EMP_BAT_STAGE_MACHE);
        }

        /// <summary>
        /// val 1 requires the attacking side and val 0 the defending side; other values fail.
        /// </summary>
        bool CheckEmperorBattleCampCondition(int val)
        {
            if(m_emperorSys != null)
            {
                if(m_emperorSys.atkOrDef == eEmperorAtkOrDef.Atk && val == 1 ||
                   m_emperorSys.atkOrDef == eEmperorAtkOrDef.Def && val == 0)
                {
                    return true;
                }
            }

            return false;
        }

        bool CheckConveyBtnShowedCondition()
        {
            return (m_CountryConvey != null && m_CountryConvey.IsConveyBtnShowing());
        }

        /// <summary>
        /// Passes when a message box is open and shows the game text id var1.
        /// </summary>
        bool CheckVurTextCondition(int var1)
        {
            MessageBoxResponse mbr = MessageBoxResponse.GetMessageBoxUI();
            return ((mbr != null) && (var1 == mbr.gameTextID));
        }

        /// <summary>
        /// An at-least test: level 35 passes for var1 30. The LevelUp trigger, in contrast,
        /// compares exact values.
        /// </summary>
        bool CheckRoleLevelCondition(int var1)
        {
            if (m_hero != null)
            {
                int level = m_hero.Attribute.GetIntAttribute((int)ProtoTable.PropertyTable.ePropertyID.LEVEL);
                if (level >= var1)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// var1 1 passes only for KING, and var1 0 passes for every other power type, OFFICIAL
        /// included.
        /// </summary>
        bool CheckRoyalPowerCondition(int var1)
        {
            if (m_kCountryOfficial != null)
            {
                CountryOfficial.eRoyalPowerType kType = m_kCountryOfficial.HasRoyalPower(m_hero);
                if ((kType == CountryOfficial.eRoyalPowerType.KING && var1 == 1) || (kType != CountryOfficial.eRoyalPowerType.KING && var1 == 0))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// There are three modes. IgnoreValue passes if any slot from MianShi to Pifeng has color
        /// var2. A specific slot passes if that slot has color var2. equipPosAll passes unless some
        /// filled slot has another color. Empty slots are skipped in the all-slot mode, so an empty
        /// equipment bag passes there.
        /// </summary>
        bool CheckEquipPosAndQualityCondition(int var1, int var2)
        {
            if (m_propSys != null)
            {
                if (var1 == IgnoreValue)
                {
                    for (int i = (int)EnmEquipApt.eEquipAptMianShi; i <= (int)EnmEquipApt.eEquipAptPifeng; i++)
                    {
                        GameProps props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i);
                        if (props != null && props.Color == var2)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    if (var1 != this.equipPosAll)
                    {
                        GameProps props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, var1);
                        if (props != null && props.Color == var2)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        for (int i = (int)EnmEquipApt.eEquipAptMianShi; i <= (int)EnmEquipApt.eEquipAptPifeng; i++)
                        {
                            GameProps props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i);
                            if (props != null && props.Color != var2)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same three modes with color at least var2. For example, with var2 3, slots of colors 4
        /// and 3 plus empty slots pass the all-slot mode, while a single slot of color 2 fails it.
        /// </summary>
        bool CheckEquipPosAndQualityLargeThanCondition(int var1, int var2)
        {
            if (m_propSys != null)
            {
                if (var1 == IgnoreValue)
                {
                    for (int i = (int)EnmEquipApt.eEquipAptMianShi; i <= (int)EnmEquipApt.eEquipAptPifeng; i++)
                    {
                        GameProps props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i);
                        if (props != null && props.Color >= var2)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    if (var1 != this.equipPosAll)
                    {
                        GameProps props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, var1);
                        if (props != null && props.Color >= var2)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        for (int i = (int)EnmEquipApt.eEquipAptMianShi; i <= (int)EnmEquipApt.eEquipAptPifeng; i++)
                        {
                            GameProps props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i);
                            if (props != null && props.Color < var2)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A slot passes when its equipment level plus var2 is at most the hero level. For example,
        /// equipment level 40 with var2 5 against hero level 44 gives 45, which fails. The same
        /// three slot modes apply as in the quality checks.
        /// </summary>
        bool CheckEquipPosAndLvLessEqualThanHeroCondition(int var1, int var2)
        {
            if (m_hero == null)
                return false;

            if (m_propSys != null)
            {
                int iHeroLevel = m_hero.Attribute.GetIntAttribute((int)ProtoTable.PropertyTable.ePropertyID.LEVEL);
                if (var1 == IgnoreValue)
                {
                    for (int i = (int)EnmEquipApt.eEquipAptMianShi; i <= (int)EnmEquipApt.eEquipAptPifeng; i++)
                    {
                        GamePropsEquip props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i) as GamePropsEquip;
                        if (props != null && ((int)props.m_kEquipBaseInfo.Level + var2) <= iHeroLevel)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    if (var1 != this.equipPosAll)
                    {
                        GamePropsEquip props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, var1) as GamePropsEquip;
                        if (props != null && ((int)props.m_kEquipBaseInfo.Level + var2) <= iHeroLevel)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        for (int i = (int)EnmEquipApt.eEquipAptMianShi; i <= (int)EnmEquipApt.eEquipAptPifeng; i++)
                        {
                            GamePropsEquip props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i) as GamePropsEquip;
                            if (props != null && ((int)props.m_kEquipBaseInfo.Level + var2) > iHeroLevel)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Equipment with no star data passes every mode. In the single-slot mode an empty slot
        /// fails, while the all-slot mode skips empty slots and fails only when some star count
        /// exceeds var2.
        /// </summary>
        bool CheckEquipPosAndStarLessEqualCondition(int var1, int var2)
        {
            if (m_propSys != null)
            {
                if (var1 == IgnoreValue)
                {
                    for (int i = (int)EnmEquipApt.eEquipAptMianShi; i <= (int)EnmEquipApt.eEquipAptPifeng; i++)
                    {
                        GamePropsEquip props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i) as GamePropsEquip;
                        if (props != null)
                        {
                            if(props.m_kCSEquipAddStarAttr == null)
                            {
                                return true;
                            }
                            else if(props.m_kCSEquipAddStarAttr != null && props.m_kCSEquipAddStarAttr.bCurrStar <= var2)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
                else
                {
                    if (var1 != this.equipPosAll)
                    {
                        GamePropsEquip props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, var1) as GamePropsEquip;
                        if (props == null)
                            return false;
                        if(props.m_kCSEquipAddStarAttr == null)
                        {
                            return true;
                        }
                        else if(props.m_kCSEquipAddStarAttr.bCurrStar <= var2)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        for (int i = (int)EnmEquipApt.eEquipAptMianShi; i <= (int)EnmEquipApt.eEquipAptPifeng; i++)
                        {
                            GamePropsEquip props = m_propSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i) as GamePropsEquip;
                            if (props != null)
                            {
                                if(props.m_kCSEquipAddStarAttr != null && props.m_kCSEquipAddStarAttr.bCurrStar > var2)
                                {
                                    return false;
                                }
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        bool CheckQunYinStartedCondition()
        {
            if(m_warBtnSys != null)
            {
                // Reads the cached status for war type 100, the same type OnWarSignUpEvent reacts
                // to, and compares its battle status with 3.
                WarBtnStatus btnStat = m_warBtnSys.GetCacheWarStatus(100);
                if(btnStat != null && btnStat.m_iWarBattleStatus == 3)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// var 1 requires that the hero has a stolen book and var 0 that the hero has none; other
        /// values fail.
        /// </summary>
        bool CheckStolenBookCondition(int var)
        {
            if(m_iBookSys != null)
            {
                bool hasStolenBook = m_iBookSys.IsHeroHasStolenBook();
                if(hasStolenBook && var == 1)
                {
                    return true;
                }
                else if(!hasStolenBook && var == 0)
                {
                    return true;
                }
            }

            return false;
        }

        bool CheckInQunYingBattleCondition()
        {
            return WarBattleSystem.IsInQunYingBattle();
        }

        /// <summary>
        /// var1 0 accepts Defence or DefenceAlly and var1 1 accepts Attack or AttackAlly; other
        /// values fail.
        /// </summary>
        bool CheckCwCampCondition(int var1)
        {
            if(m_countryWar != null)
            {
                EnmWarIdentity identity = m_countryWar.GetHeroCountryWarIdentity();
                if(var1 == 0 && (identity == EnmWarIdentity.Defence || identity == EnmWarIdentity.DefenceAlly) ) 
                {
                    return true;
                }
                else if(var1 == 1 && (identity == EnmWarIdentity.Attack || identity == EnmWarIdentity.AttackAlly) )
                {
                    return true;
                }
            }
            return false;
        }

        bool CheckCwMonsterCountDownCondition()
        {
            return (m_countryWar != null) && m_countryWar.IsCenterMonsterActiveCountDown();
        }

        /// <summary>
        /// Looks up a string from the guide config's text table. PlayGuideAudio uses it to turn an
        /// audio event id into an event name.
        /// </summary>
        public string GetNewGuideString(int id)
        {
            return m_newGuideConfig.GetTextInBin(id);
        }

        /// <summary>
        /// Returns null when no guide uses that trigger id.
        /// </summary>
        public List<NewGuideInfo> GetGuideInfosByTriggerID(GuideTriggerID id)
        {
            List<NewGuideInfo> list;
            m_guideTriggerMap.TryGetValue(id, out list);
            return list;
        }

        //Send && Recv
        public void ReqAddGuideRecord(int guideGroupID)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)EnmCmdID.CS_REQ_ADD_GUIDE_RECORD);
            // Tells the server a whole group is complete. The group id is narrowed to Int16, which
            // in an unchecked context keeps only the low 16 bits.
            msg.stBody.stCSReqAddGuideRecord.iGuideID = (Int16)guideGroupID;
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        /// Starts the exchange that ends in OnGetGuideRecord.
        /// </summary>
        public void ReqGetGuideRecord()
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)EnmCmdID.CS_REQ_GET_GUIDE_RECORD);
            msg.stBody.stCSReqGetGuideRecord.bReserved = 0;
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        /// An error result returns before the flag and GuideDataInited are touched, so listeners
        /// are not told. Each reported group id that is known has its group and all its guides set
        /// to End, and unknown ids are skipped. The remaining guides are then evaluated by
        /// GuideInfoInit before the data is flagged ready.
        /// </summary>
        void OnGetGuideRecord(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            CSResGetGuideRecord res = msg.stBody.stCSResGetGuideRecord;
            for (int i = 0; i < res.iNum; i++)
            {
                NewGuideGroupInfo info;
                if (m_guideGroupInfos.TryGetValue((uint)res.aiGuideID[i], out info))
                {
                    if (info.GuideList != null)
                    {
                        for (int j = 0; j < info.GuideList.Count; j++)
                        {
                            info.GuideList[j].State = GuideState.End;
                        }
                    }
                    info.State = GuideState.End;
                }
            }

            GuideInfoInit();
            m_bIsDataInited = true;
            if (GuideDataInited != null)
            {
                GuideDataInited();
            }
        }
        #endregion new guide
        #region control
        /// <summary>
        /// Public entry for ending a guide by id, for example when its UI closes.
        /// </summary>
        public void GuideEnd(uint id)
        {
            var info = GetNewGuideInfo(id);
            GuideEnd(info);
        }

        /// <summary>
        /// Marks the guide End, then scans its group. Once every guide in the group is End, the
        /// group is marked End and reported to the server. For example, with group [101 End, 102
        /// Guiding], ending 102 sends the record. GuideFinish is sent last with the guide id, but
        /// only when the group was found.
        /// </summary>
        void GuideEnd(NewGuideInfo info)
        {
            info.State = GuideState.End;
            NewGuideGroupInfo groupInfo = GetNewGuideGroupInfo(info.Meta.GroupID);
            if (groupInfo == null || groupInfo.GuideList == null)
                return;
            bool allend = true;
            int guideCount = groupInfo.GuideList.Count;
            for (int i = 0; i < guideCount; i++)
            {
                if (groupInfo.GuideList[i].State != GuideState.End)
                {
                    allend = false;
                    break;
                }
            }
            if (allend)
            {
                groupInfo.State = GuideState.End;
                this.ReqAddGuideRecord((int)(groupInfo.GroupId));
            }
            GuideEventMgr.Notify(GuideEventID.GuideFinish, (int)info.Id, 0);
        }

        public bool IsDataInited()
        {
            return m_bIsDataInited;
        }

        /// <summary>
        /// Maps a widget id to its UI path entry, then to the prefab path text. It returns an empty
        /// string when there is no path entry.
        /// </summary>
        public string GetGuidePath(int wgtId)
        {
            var metaPath = m_newGuideConfig.GetGuideUIPaths(wgtId);
            return metaPath != null ? m_newGuideConfig.GetTextInGuideUIPathsBin(metaPath.PrefabPath) : string.Empty;
        }

        void AddToTriggerEventIDMap(int id, NewGuideInfo info)
        {
            List<NewGuideInfo> list;
            if (m_triggerEventIDMap.TryGetValue(id, out list))
            {
                list.Add(info);
            }
            else
            {
                list = new List<NewGuideInfo>() { info };
                m_triggerEventIDMap.Add(id, list);
                // Registers with Trigger.Type from the guide's meta. GuideInfoInit passes that
                // same value as id, so the registration and the map key agree.
                GuideEventMgr.Register((GuideEventID)(info.Meta.Trigger.Type), OnEventTrigger);
            }
        }

        List<NewGuideInfo> GetTriggerEventGuideList(int id)
        {
            List<NewGuideInfo> list;
            m_triggerEventIDMap.TryGetValue(id, out list);
            return list;
        }

        void AddToFinishEventIDMap(int id, NewGuideInfo info)
        {
            List<NewGuideInfo> list;
            if (m_finishrEventIDMap.TryGetValue(id, out list))
            {
                list.Add(info);
            }
            else
            {
                list = new List<NewGuideInfo>() { info };
                m_finishrEventIDMap.Add(id, list);
                // Registers with GuideEventMgr's GuideFinishID overload, once per finish type.
                GuideEventMgr.Register((GuideFinishID)id, OnFinish);
            }
        }

        List<NewGuideInfo> GetFinishEventGuideList(int id)
        {
            List<NewGuideInfo> list;
            m_finishrEventIDMap.TryGetValue(id, out list);
            return list;
        }

        /// <summary>
        /// Called after the server record is applied. Ended guides are skipped. A guide whose
        /// trigger-as-condition and extra conditions already hold is moved to Start and shown now;
        /// every other guide is queued by its trigger type to wait for the live event.
        /// </summary>
        void GuideInfoInit()
        {
            Dictionary<uint, NewGuideInfo>.Enumerator e = m_guideInfos.GetEnumerator();
            while (e.MoveNext())
            {
                var info = e.Current.Value;
                if (info.State == GuideState.End)
                {
                    continue;
                }
                if (!CanShowGuide(info))
                {
                    AddToTriggerEventIDMap(info.Meta.Trigger.Type, info);
                    continue;
                }

                info.State = GuideState.Start;
                if (OnGuideTriggered != null)
                {
                    OnGuideTriggered(info.Id);
                }
                ShowSlideUI(info);
            }
        }

        /// <summary>
        /// Only Text widgets are handled here: they show the dungeon text and move on to Guiding.
        /// Other widget types stay in Start here, and GuidingStart is public for other callers.
        /// </summary>
        void ShowSlideUI(NewGuideInfo newGuideInfo)
        {
            if ((int)GuideWidgetType.Text == newGuideInfo.Meta.WidgetType)
            {
                var textId = newGuideInfo.Meta.WidgetParam;
                ShowTextID(textId);

                GuidingStart(newGuideInfo);
            }
        }

        /// <summary>
        /// The trigger is checked first as a state condition; the extra TriggerConditions are
        /// evaluated only when it passes.
        /// </summary>
        bool CanShowGuide(NewGuideInfo info)
        {
            if (CheckConditionByTrigger(info.Meta.Trigger))
                return CheckGuideTriggerCondition(info.Meta.TriggerConditions);
            return false;
        }

        /// <summary>
        /// Considers only guides still in None, so a guide that has started or ended cannot be
        /// triggered again. A matching guide moves to Start, is reported through OnGuideTriggered
        /// and is shown.
        /// </summary>
        void OnEventTrigger(int eventId, int var1, int var2)
        {
            List<NewGuideInfo> list = GetTriggerEventGuideList(eventId);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].State != GuideState.None)
                    continue;

                if (CheckTrigger(list[i].Meta.Trigger, eventId, var1, var2) && CheckGuideTriggerCondition(list[i].Meta.TriggerConditions))
                {
                    list[i].State = GuideState.Start;
                    if (OnGuideTriggered != null)
                    {
                        OnGuideTriggered(list[i].Id);
                    }
                    ShowSlideUI(list[i]);
                }
            }
        }

        /// <summary>
        /// Value1 and Value2 each match exactly or by IgnoreValue. For example, a trigger of Type
        /// LevelUp, Value1 30 and Value2 IgnoreValue matches Notify(LevelUp, 30, 0) but not
        /// Notify(LevelUp, 31, 0).
        /// </summary>
        bool CheckTrigger(stGuideCondition cfg, int eventId, int var1, int var2)
        {
            return cfg.Type == eventId && (cfg.Value1 == var1 || cfg.Value1 == IgnoreValue) && (cfg.Value2 == var2 || cfg.Value2 == IgnoreValue);
        }

        /// <summary>
        /// Sets Guiding, then registers finish and cancel handling, then plays audio. The audio
        /// step runs only if CheckForFinish returns without throwing.
        /// </summary>
        public void GuidingStart(NewGuideInfo info)
        {
            info.State = GuideState.Guiding;
            CheckForFinish(info);
            CheckForCancel(info);
            PlayGuideAudio(info.Id, info.Meta.AudioEvent);
        }

        /// <summary>
        /// Event-based finish types queue the guide in m_finishrEventIDMap. AfterTime starts a
        /// timer of Value1 seconds. None and FocusOnClick do nothing here. Any other type throws
        /// ArgumentOutOfRangeException, which stops the remaining steps of GuidingStart.
        /// </summary>
        void CheckForFinish(NewGuideInfo info)
        {
            for (int i = 0; i < info.Meta.FinishConditions.Length; i++)
            {
                GuideFinishID type = (GuideFinishID)(info.Meta.FinishConditions[i].Type);
                switch (type)
                {
                    case GuideFinishID.None:
                        break;
                    case GuideFinishID.FocusOnClick:
                        break;


                    case GuideFinishID.UIPanelOpen:
                    case GuideFinishID.NewWeapon:
                    case GuideFinishID.TransCountry:

                    case GuideFinishID.EmperorItemClick:

                    case GuideFinishID.CWLittleMonsterClick:
                    case GuideFinishID.CityWarMonsterClick:
                    case GuideFinishID.CutFlagBtnClick:
                        AddToFinishEventIDMap((info.Meta.FinishConditions[i].Type), info);
                        break;
                    case GuideFinishID.AfterTime:
                        FinishByAutoTime(info, info.Meta.FinishConditions[i].Value1);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }


        /// <summary>
        /// An AfterTime cancel ends the guide through the same timer path as a finish. TaskFinish
        /// and unlisted types take no action here.
        /// </summary>
        void CheckForCancel(NewGuideInfo info)
        {
            switch ((GuideCancelID)info.Meta.CancelCondition.Type)
            {
                case GuideCancelID.AfterTime:
                    FinishByAutoTime(info, info.Meta.CancelCondition.Value1);
                    break;
                case GuideCancelID.TaskFinish:
                    break;
            }
        }

        /// <summary>
        /// Converts the event back to a finish type and walks the guides queued for it. For each
        /// guide not yet ended, any of its finish conditions whose Value1 and Value2 match, exactly
        /// or by IgnoreValue, ends it. The condition's type is not compared again at this step.
        /// </summary>
        void OnFinish(int eventId, int var1, int var2)
        {
            var finishId = GuideEventMgr.ConvertEventIdToGuideFinishId((GuideEventID)eventId);
            List<NewGuideInfo> list = GetFinishEventGuideList((int)finishId);
            if (list == null)
                return;
            for (int i = 0; i < list.Count; i++)
            {
                var info = list[i];
                if (info != null && info.State != GuideState.End)
                {
                    for (int j = 0; j < info.Meta.FinishConditions.Length; j++)
                    {
                        if (info.Meta.FinishConditions[j].Value1 == var1 || info.Meta.FinishConditions[j].Value1 == IgnoreValue)
                        {
                            if (info.Meta.FinishConditions[j].Value2 == var2 || info.Meta.FinishConditions[j].Value2 == IgnoreValue)
                            {
                                GuideEnd(info);
                                break;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// The same value as m_ignoreValue. The trigger, finish, task, dungeon and equipment checks
        /// compare against this field.
        /// </summary>
        protected int IgnoreValue = 999999;

        /// <summary>
        /// Runs the wait on the kernel's coroutine host, since this class is not a MonoBehaviour;
        /// time is in seconds.
        /// </summary>
        void FinishByAutoTime(NewGuideInfo info, float time)
        {
            CyteTia.Framework.GameKernel.StartMonoCoroutine(FinishByTime(info, time));
        }

        /// <summary>
        /// Waits the given time and then ends the guide through GuideEnd, which applies the group
        /// completion logic.
        /// </summary>
        IEnumerator FinishByTime(NewGuideInfo info, float time)
        {
            yield return new WaitForSeconds(time);
            GuideEnd(info);
        }

        /// <summary>
        /// Holds the guide ids whose audio has already played, so each guide's audio plays at most
        /// once for the life of this instance.
        /// </summary>
        HashSet<uint> AudioGuideIdList = new HashSet<uint>();
        /// <summary>
        /// An audioEventID of -1 means the guide has no audio. Otherwise the id is resolved to an
        /// event name through the config text table.
        /// </summary>
        void PlayGuideAudio(uint guideID, int audioEventID)
        {
            if (audioEventID == -1)
            {
                return;
            }
            if (AudioGuideIdList.Contains(guideID))
            {
                return;
            }

            string audioEvent = GetNewGuideString(audioEventID);
            CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent(audioEvent);
            this.AudioGuideIdList.Add(guideID);
        }

        /// <summary>
        /// Plays the audio event of every config entry without checking or adding to
        /// AudioGuideIdList, skipping entries whose text is empty.
        /// </summary>
        public void PlayAllGuideAudio_Test()
        {
            List<NewGuideMeta> metas = m_newGuideConfig.GetNewGuideList();
            for (int i = 0; i < metas.Count; ++i)
            {
                string strText = GetNewGuideString(metas[i].AudioEvent);
                if (!string.IsNullOrEmpty(strText))
                {
                    CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent(strText);
                }
            }
        }

        /// <summary>
        /// Lets other code inject a guide event into the same Notify path the internal handlers
        /// use.
        /// </summary>
        public void NotifyGuideEvent(GuideEventID eventid, int var1, int var2)
        {
            GuideEventMgr.Notify(eventid, var1, var2);
        }
        #endregion control
    }
}
