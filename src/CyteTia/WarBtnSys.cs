/*
 * Keeps a cache of war-button status objects pushed by several war systems, and turns each change
 * into UI refreshes and FastEvent notifications. Initialize subscribes OnWarBtnStatusChange to the
 * status delegates of the emperor, city-war, SGZ, country-war, family-PK, savage-assault and
 * TaiChang systems. It also hooks the end-of-state-change and hero-attribute events and starts
 * loading the war-button config file, and UnInitialize detaches the same handlers.
 * OnWarBtnStatusChange adds, updates or removes entries in m_lstStatusCache by war type, and each
 * added entry is initialized from the config dictionary. Scene changes and hero level changes
 * re-check which cached entries can show, and the query methods at the end only read the cache.
 */
using System;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public class WarBtnSys : IInitializeable, IWarBtnSys
    {
        #region Fields

        /// <summary>
        /// Becomes Initialized only when the config callback gets no error and a non-null list, and
        /// becomes Shutdown in UnInitialize; GetServiceState returns it as is.
        /// </summary>
        eServiceState m_eServiceState;

        /// <summary>
        /// Comes from the config load callback and stays null until then, so GetWarBtnConfString
        /// returns null before loading.
        /// </summary>
        BinStringTable m_kWarBtnBinStringTable;

        /// <summary>
        /// Plain C# event raised by TriggerWarBtnStrChange with a war type and text; this class
        /// passes the text on and does not store it.
        /// </summary>
        public event Action<int, String> eventOnWarBtnStrChange;

        /// <summary>
        /// Raised with the war type whenever an incoming status is eSignUp, whether that status was
        /// added, updated or ignored.
        /// </summary>
        public FastEvent<OnWarSignUpEventDelegate> OnWarSignUpEvent
        {
            get { return m_kOnWarSignUpEvent; }
        }

        private readonly FastEvent<OnWarSignUpEventDelegate> m_kOnWarSignUpEvent =
            new FastEvent<OnWarSignUpEventDelegate>();

        /// <summary>
        /// Raised with no arguments after a scene change or a hero level change alters whether any
        /// cached entry can show.
        /// </summary>
        public FastEvent<OnMultiWarBattleRefreshEventDelegate> OnMultiWarBattleRefreshEvent
        {
            get { return m_kOnMultiWarBattleRefreshEvent; }
        }

        private readonly FastEvent<OnMultiWarBattleRefreshEventDelegate> m_kOnMultiWarBattleRefreshEvent =
            new FastEvent<OnMultiWarBattleRefreshEventDelegate>();

        /// <summary>
        /// Raised with the newly cached status, but only when that entry can show right after
        /// OnInitialize.
        /// </summary>
        public FastEvent<OnAddWarBattleEventDelegate> OnAddWarBattleEvent
        {
            get { return m_kOnAddWarBattleEvent; }
        }

        private readonly FastEvent<OnAddWarBattleEventDelegate> m_kOnAddWarBattleEvent =
            new FastEvent<OnAddWarBattleEventDelegate>();

        /// <summary>
        /// Raised with a war type on removal, on deactivation, and on an update that leaves the
        /// cached entry hidden.
        /// </summary>
        public FastEvent<OnDeleteWarBattleEventDelegate> OnDeleteWarBattleEvent
        {
            get { return m_kOnDeleteWarBattleEvent; }
        }

        private readonly FastEvent<OnDeleteWarBattleEventDelegate> m_kOnDeleteWarBattleEvent =
            new FastEvent<OnDeleteWarBattleEventDelegate>();

        /// <summary>
        /// Raised with the cached object, not the incoming one, when an update leaves the entry
        /// visible.
        /// </summary>
        public FastEvent<OnUpdateWarBattleEventDelegate> OnUpdateWarBattleEvent
        {
            get { return m_kOnUpdateWarBattleEvent; }
        }

        private readonly FastEvent<OnUpdateWarBattleEventDelegate> m_kOnUpdateWarBattleEvent =
            new FastEvent<OnUpdateWarBattleEventDelegate>();

        /// <summary>
        /// Entries enter only through AddWarBtn, which OnWarBtnStatusChange calls only after a
        /// lookup by type finds nothing, so each war type has at most one entry. The list holds the
        /// pushed objects themselves, and later updates are applied to those cached objects.
        /// </summary>
        List<WarBtnStatus> m_lstStatusCache = new List<WarBtnStatus>();
        /// <summary>
        /// Config records keyed by iWarType; when the file has duplicates, the first record for a
        /// type is kept.
        /// </summary>
        Dictionary<int, bralevan.WarBtnConfData> m_dicWarBtnConf = new Dictionary<int, bralevan.WarBtnConfData>();

        public uint uiServiceLevel { get; set; }

        #endregion

        /// <summary>
        /// Status pushes can arrive before OnWarBtnConfDataLoaded has filled m_dicWarBtnConf. In
        /// that case GetWarBtnConfData returns null and AddWarBtn drops the status without caching
        /// it.
        /// </summary>
        public void Initialize()
        {
            RegisterStatusListener();

            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(EndSceneChange);
            }

            IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (kActorMgr != null)
            {
                SceneActor heroActor = kActorMgr.GetHero();
                if (heroActor != null)
                {
                    // Removing the handler before adding it keeps a repeated Initialize from
                    // leaving this handler registered twice.
                    heroActor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnHeroAttrChange);
                    heroActor.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnHeroAttrChange);
                }
            }

            // The callback fills m_dicWarBtnConf and the string table, and it is the only place
            // the service state becomes Initialized.
            BinFileLoader.LoadBinFileData<bralevan.WarBtnConfData>("BinFile/war/c_warbtn_conf.bin",
                OnWarBtnConfDataLoaded);
        }

        /// <summary>
        /// Only detaches handlers and marks the state; the cached statuses and loaded config stay
        /// in memory.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            UnRegisterStatusListener();
            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(EndSceneChange);
            }

            IActorManager kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (kActorMgr != null)
            {
                SceneActor heroActor = kActorMgr.GetHero();
                if (heroActor != null)
                {
                    heroActor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnHeroAttrChange);
                }
            }
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// Callback for the bin-file load. It casts each record to WarBtnConfData, skips anything
        /// that is not one, and indexes the rest by war type.
        /// </summary>
        void OnWarBtnConfDataLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> lst, BinStringTable binStringTable,
            string error)
        {
            // An error returns before the dictionary or state is touched, so the service state
            // stays where it was.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // A null list also leaves the state unset and does not store the string table.
            if (lst == null)
            {
                return;
            }

            for (int i = 0; i < lst.Count; ++i)
            {
                bralevan.WarBtnConfData info = lst[i] as bralevan.WarBtnConfData;
                if (info != null)
                {
                    // Example: if two records both have iWarType 5, the first is stored and the
                    // second only logs an error. Later lookups for 5 return the first record.
                    if (m_dicWarBtnConf.ContainsKey(info.iWarType))
                    {
                        Debug.Error("有重复的战争类型：{0}", info.iWarType);
                    }
                    else
                    {
                        m_dicWarBtnConf[info.iWarType] = info;
                    }
                }
            }

            // The string table is stored even when no record in the list is a WarBtnConfData.
            m_kWarBtnBinStringTable = binStringTable;

            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// 获取战争按钮的配置数据
        /// </summary>
        public bralevan.WarBtnConfData GetWarBtnConfData(int iWarType)
        {
            // Returns null for an unknown type or before the config has loaded; AddWarBtn treats
            // null as "do not cache".
            bralevan.WarBtnConfData data = null;
            m_dicWarBtnConf.TryGetValue(iWarType, out data);
            return data;
        }

        /// <summary>
        /// 根据ID获取战争按钮配置字符串
        /// </summary>
        public string GetWarBtnConfString(int iStringID)
        {
            // Returns null until the config callback has stored a string table.
            if (m_kWarBtnBinStringTable != null)
            {
                return m_kWarBtnBinStringTable.GetStringByID(iStringID);
            }

            return null;
        }

        #region Cache

        /// <summary>
        /// Runs after a game-state change and re-evaluates every cached entry. The UI toggle and
        /// the multi-refresh event fire once, and only if at least one entry reported a change.
        /// </summary>
        void EndSceneChange(ENMGameState state, ENMGameState newState, int para, int progress)
        {
            bool showChange = false;
            for (int i = 0; i < m_lstStatusCache.Count; ++i)
            {
                WarBtnStatus st = m_lstStatusCache[i];
                if (st != null)
                {
                    // The two refreshes are separate ifs, so both run on every entry even when the
                    // first already reported a change.
                    if (st.RefreshCanShowStatus())
                    {
                        showChange = true;
                    }

                    if (st.RefreshEffectStatus())
                    {
                        showChange = true;
                    }
                }
            }

            // When nothing changed, neither the UI nor subscribers are notified, which avoids a
            // redundant refresh on every scene switch.
            if (showChange)
            {
                if (FunclistUI_Stable.Instance != null)
                {
                    FunclistUI_Stable.Instance.OnRefreshWarBtnToggleStatus();
                }

                if (m_kOnMultiWarBattleRefreshEvent != null)
                {
                    m_kOnMultiWarBattleRefreshEvent.Invoke();
                }
            }
        }

        /// <summary>
        /// Reacts only to hero level changes and only checks entries that are currently hidden. A
        /// level change can therefore make buttons appear here, but already visible entries are
        /// never hidden by this path.
        /// </summary>
        void OnHeroAttrChange(int type, int iold, int inew)
        {
            if (type == (int) ENMAttrType.eRoleAttr_level)
            {
                bool showChange = false;
                for (int i = 0; i < m_lstStatusCache.Count; ++i)
                {
                    WarBtnStatus st = m_lstStatusCache[i];
                    if (st == null)
                    {
                        continue;
                    }

                    // An entry counts as changed only if it goes from hidden to shown. For
                    // example, a hidden entry that stays hidden after RefreshCanShowStatus does
                    // not trigger a refresh.
                    if (!st.mbCanShow)
                    {
                        st.RefreshCanShowStatus();
                        if (st.mbCanShow)
                        {
                            showChange = true;
                        }
                    }
                }

                if (showChange)
                {
                    if (FunclistUI_Stable.Instance != null)
                    {
                        FunclistUI_Stable.Instance.OnRefreshWarBtnToggleStatus();
                    }

                    if (m_kOnMultiWarBattleRefreshEvent != null)
                    {
                        m_kOnMultiWarBattleRefreshEvent.Invoke();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the live cache list, not a copy, so callers that modify it change this system's
        /// state.
        /// </summary>
        public List<WarBtnStatus> GetCacheWarBtns()
        {
            return m_lstStatusCache;
        }

        /// <summary>
        /// 获取缓存的战争状态
        /// </summary>
        public WarBtnStatus GetCacheWarStatus(int iType)
        {
            // Linear search that returns the first non-null entry with the given type, or null if
            // there is none.
            for (int i = 0; i < m_lstStatusCache.Count; ++i)
            {
                WarBtnStatus st = m_lstStatusCache[i];
                if (st != null && st.m_iWarBattleType == iType)
                {
                    return st;
                }
            }

            return null;
        }

        /// <summary>
        /// Initializes the status from its config, then caches it. A null status or a null config,
        /// such as a type missing from the file, is dropped silently.
        /// </summary>
        void AddWarBtn(WarBtnStatus st, bralevan.WarBtnConfData stConf)
        {
            if (st == null || stConf == null)
            {
                return;
            }

            // OnInitialize must run before mbCanShow is read below, because it may set visibility.
            st.OnInitialize(stConf);
            m_lstStatusCache.Add(st);

            // A hidden entry is still cached but not announced. It can appear later through
            // EndSceneChange or OnHeroAttrChange, which raise the multi-refresh event instead of
            // the add event.
            if (st.mbCanShow)
            {
                if (FunclistUI_Stable.Instance != null)
                {
                    FunclistUI_Stable.Instance.OnRefreshWarBtnToggleStatus();
                }

                if (m_kOnAddWarBattleEvent != null)
                {
                    m_kOnAddWarBattleEvent.Invoke(st);
                }
            }
        }

        /// <summary>
        /// Merges the new status into the cached one and tells subscribers whether the entry is
        /// still visible afterwards.
        /// </summary>
        void UpdateWarBtn(WarBtnStatus stOld, WarBtnStatus stNew)
        {
            if (stOld == null || stNew == null)
            {
                return;
            }

            // Because the cached object is updated in place, references handed out earlier by the
            // add or update events stay the same object.
            stOld.OnUpdate(stNew);

            // The UI toggle refreshes on every update, whether or not visibility changed.
            if (FunclistUI_Stable.Instance != null)
            {
                FunclistUI_Stable.Instance.OnRefreshWarBtnToggleStatus();
            }

            // An update that hides the entry is reported as a delete by type, but the entry stays
            // in the cache.
            if (stOld.mbCanShow)
            {
                if (m_kOnUpdateWarBattleEvent != null)
                {
                    m_kOnUpdateWarBattleEvent.Invoke(stOld);
                }
            }
            else
            {
                if (m_kOnDeleteWarBattleEvent != null)
                {
                    m_kOnDeleteWarBattleEvent.Invoke(stOld.m_iWarBattleType);
                }
            }
        }

        /// <summary>
        /// Removes the first entry with this type. The UI refresh and the delete event fire even
        /// when no entry matched.
        /// </summary>
        public void RemoveWarStatus(int iType)
        {
            for (int i = 0; i < m_lstStatusCache.Count; ++i)
            {
                WarBtnStatus st = m_lstStatusCache[i];
                if (st != null && st.m_iWarBattleType == iType)
                {
                    m_lstStatusCache.RemoveAt(i);
                    // Stopping right after RemoveAt means only one entry is removed, and the loop
                    // never reads the shifted index.
                    break;
                }
            }

            if (FunclistUI_Stable.Instance != null)
            {
                FunclistUI_Stable.Instance.OnRefreshWarBtnToggleStatus();
            }

            if (m_kOnDeleteWarBattleEvent != null)
            {
                m_kOnDeleteWarBattleEvent.Invoke(iType);
            }
        }

        //主要针对本身已经显示在战斗按钮栏上的，但是由于没有达到等级限制，而无法显示的战斗类型
        public void DeActiveWarStatus(int iType)
        {
            // Deactivates the first matching entry but leaves it in the cache, so it can still be
            // found by type. The delete event and UI refresh fire even if no entry matched.
            for (int i = 0; i < m_lstStatusCache.Count; ++i)
            {
                WarBtnStatus st = m_lstStatusCache[i];
                if (st != null && st.m_iWarBattleType == iType)
                {
                    st.DeActive();
                    break;
                }
            }

            if (FunclistUI_Stable.Instance != null)
            {
                FunclistUI_Stable.Instance.OnRefreshWarBtnToggleStatus();
            }

            if (m_kOnDeleteWarBattleEvent != null)
            {
                m_kOnDeleteWarBattleEvent.Invoke(iType);
            }
        }

        /// <summary>
        /// Routes one pushed status by war type and status. Example: a type already cached with
        /// status eInvalid is removed; a cached type with any other status is merged into the
        /// cache; an uncached type with a non-invalid status is added with its config; an uncached
        /// eInvalid status is ignored.
        /// </summary>
        public void OnWarBtnStatusChange(WarBtnStatus st)
        {
            if (st == null)
            {
                return;
            }

            int iType = st.m_iWarBattleType;
            int iStatus = st.m_iWarBattleStatus;
            WarBtnStatus stCache = GetCacheWarStatus(iType);
            if (stCache != null)
            {
                if (iStatus == (int) ENMWarBtnStatus.eInvalid)
                {
                    RemoveWarStatus(iType);
                }
                else
                {
                    UpdateWarBtn(stCache, st);
                }
            }
            else
            {
                if (iStatus != (int) ENMWarBtnStatus.eInvalid)
                {
                    AddWarBtn(st, GetWarBtnConfData(iType));
                }
            }

            // The sign-up event runs after the cache step and fires regardless of which branch
            // ran, including when AddWarBtn dropped the status for lack of config.
            if (iStatus == (int) ENMWarBtnStatus.eSignUp)
            {
                if (m_kOnWarSignUpEvent != null)
                {
                    m_kOnWarSignUpEvent.Invoke(iType);
                }
            }
        }

        /// <summary>
        /// Asks the system that owns the given war type whether the player is currently in its
        /// battlefield. Any service that is missing leaves the result false.
        /// </summary>
        public bool IsInWarfield(int iType)
        {
            bool bIn = false;
            switch (iType)
            {
                // The None type stays false without querying anything.
                case (int) ENMWarBattleType.eWarBattleType_None:
                    break;
                // Country and allied-country wars share the CountryWar object but check different
                // maps.
                case (int) ENMWarBattleType.eWarBattleType_CountryWiam:
                    ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
                    if (countrySys != null)
                    {
                        CountryWar countryWar = countrySys.GetCountryWar();
                        if (countryWar != null)
                        {
                            bIn = countryWar.InCountryWarMap();
                        }
                    }
                    break;
                case (int) ENMWarBattleType.eWarBattleType_AllyCountryWiam:
                    ICountrySys allyCountrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
                    if (allyCountrySys != null)
                    {
                        CountryWar allyCountryWar = allyCountrySys.GetCountryWar();
                        if (allyCountryWar != null)
                        {
                            bIn = allyCountryWar.InAllyCountryWarMap();
                        }
                    }
                    break;
                case (int) ENMWarBattleType.eWarBattleType_TaiChang:
                    IEmperorSys sys = GameKernel.Get(EServiceType.EmperorSys) as IEmperorSys;
					if (sys != null)
					{
                        bIn = (sys.isInEmperorWar);
					}
                    break;
                // Both city-war types use the same flag, so the two cannot be told apart here.
                case (int) ENMWarBattleType.eWarBattleType_CityWar_Normal:
                case (int) ENMWarBattleType.eWarBattleType_CityWar_Final:
                    ICityWarMgr cityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
					if (cityWarMgr != null)
					{
                        bIn = cityWarMgr.isInCityWarMap;
					}
                    break;
                // All four family-PK variants answer from the single isInFamilyPK flag.
                case (int) ENMWarBattleType.eWarBattleType_FamilyPk:
                case (int) ENMWarBattleType.eWarBattleType_FamilyPkFinal:
                case (int) ENMWarBattleType.eWarBattleType_FamilyPkEqual50:
                case (int) ENMWarBattleType.eWarBattleType_FamilyPkEqual40:
					IFamilyPKSys familyPkSys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
					if (familyPkSys != null)
					{
						bIn = familyPkSys.isInFamilyPK;
					}
                    break;
                default:
                    // Types with no case here are passed to the script function with the type. If
                    // the script manager is missing, the result stays false.
                    if (LuaScriptMgr.Instance != null)
                    {
                        bIn = LuaScriptMgr.Instance.InvokeFunc<bool, string, string, int>("YlmCallSysFunc", false,
                            "YlmWarBattleSystem", "IsInWarfield", iType);
                    }

                    break;
            }

            return bIn;
        }

        #endregion

        #region WarBtn Status Listener

        /// <summary>
        /// Each source gets a remove followed by an add, so repeated calls keep at most one
        /// subscription of this handler per delegate. A missing service only logs an error, and the
        /// other sources are still registered.
        /// </summary>
        void RegisterStatusListener()
        {
            IEmperorSys kEmperorSys = GameKernel.Get(EServiceType.EmperorSys) as IEmperorSys;
            if (kEmperorSys != null)
            {
                kEmperorSys.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
                kEmperorSys.m_OnWarBtnStatusChanged += OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("devuser: EmperorSys找不到呀！！");
            }

            ICityWarMgr kCityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
            if (kCityWarMgr != null)
            {
                kCityWarMgr.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
                kCityWarMgr.m_OnWarBtnStatusChanged += OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("devuser: CityWarMgr找不到呀！！");
            }

            ISGZSys kSGZSys = GameKernel.Get(EServiceType.SGZSys) as ISGZSys;
            if (kSGZSys != null)
            {
                kSGZSys.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
                kSGZSys.m_OnWarBtnStatusChanged += OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("devuser: sgzMgr找不到呀！！");
            }

            // The country-war source is reached through the country system. A null CountryWar is
            // skipped without a log, unlike a missing CountrySys.
            ICountrySys kCountrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (kCountrySys != null)
            {
                CountryWar countryWar = kCountrySys.GetCountryWar();
                if (countryWar != null)
                {
                    countryWar.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
                    countryWar.m_OnWarBtnStatusChanged += OnWarBtnStatusChange;
                }
            }
            else
            {
                Debug.Error("devuser: CountrySys找不到呀！！");
            }

			IFamilyPKSys kFamilyPKSys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
			if (kFamilyPKSys != null)
			{
				kFamilyPKSys.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
				kFamilyPKSys.m_OnWarBtnStatusChanged += OnWarBtnStatusChange;
			}
			else
			{
				Debug.Error("kFamilyPKSys找不到！！");
			}

            ISavageAssaultSys kSavageSys = GameKernel.Get(EServiceType.SavageAssault) as ISavageAssaultSys;
            if (kSavageSys != null)
            {
                kSavageSys.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
                kSavageSys.m_OnWarBtnStatusChanged += OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("devuser: SavageAssaultSys找不到呀！！");
            }

            // TaiChangMgr is fetched through its own static getter rather than GameKernel.
            TaiChangMgr taiChangMgr = TaiChangMgr.GetTaiChangMgr();
            if (taiChangMgr != null)
            {
                taiChangMgr.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
                taiChangMgr.m_OnWarBtnStatusChanged += OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("devuser: TaiChangMgr找不到呀！！妈蛋你能不能别卖萌了！！？？？");
            }
        }

        /// <summary>
        /// Mirrors RegisterStatusListener source by source, so every delegate subscribed there is
        /// detached here if its service can still be found.
        /// </summary>
        void UnRegisterStatusListener()
        {
            IEmperorSys kEmperorSys = GameKernel.Get(EServiceType.EmperorSys) as IEmperorSys;
            if (kEmperorSys != null)
            {
                kEmperorSys.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("devuser: EmperorSys找不到呀！！");
            }

            ICityWarMgr kCityWarMgr = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
            if (kCityWarMgr != null)
            {
                kCityWarMgr.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("devuser: CityWarMgr找不到呀！！");
            }

            ISGZSys kSGZSys = GameKernel.Get(EServiceType.SGZSys) as ISGZSys;
            if (kSGZSys != null)
            {
                kSGZSys.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("devuser: sgzMgr找不到呀！！");
            }

            ICountrySys kCountrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (kCountrySys != null)
            {
                CountryWar countryWar = kCountrySys.GetCountryWar();
                if (countryWar != null)
                {
                    countryWar.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
                }
            }
            else
            {
                Debug.Error("devuser: CountrySys找不到呀！！");
            }

            IFamilyPKSys kFamilyPKSys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
            if (kFamilyPKSys != null)
            {
                kFamilyPKSys.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("kFamilyPKSys找不到！！");
            }

            ISavageAssaultSys kSavageSys = GameKernel.Get(EServiceType.SavageAssault) as ISavageAssaultSys;
            if (kSavageSys != null)
            {
                kSavageSys.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("devuser: SavageAssaultSys找不到呀！！");
            }

            TaiChangMgr taiChangMgr = TaiChangMgr.GetTaiChangMgr();
            if (taiChangMgr != null)
            {
                taiChangMgr.m_OnWarBtnStatusChanged -= OnWarBtnStatusChange;
            }
            else
            {
                Debug.Error("devuser: TaiChangMgr找不到呀！！妈蛋你能不能别卖萌了！！？？？");
            }
        }

        #endregion

        #region 低优先级的公共接口

        /// <summary>
        /// Lets other code broadcast notice text for a war type. The text is not written into the
        /// cached status, so GetWarBtnStr does not see it.
        /// </summary>
        public void TriggerWarBtnStrChange(int iType, string str)
        {
            if (eventOnWarBtnStrChange != null)
            {
                eventOnWarBtnStrChange(iType, str);
            }
        }

        /// <summary>
        /// Reads the notice text from the cached status. Returns null if the type is not cached,
        /// and returns the text even for hidden entries.
        /// </summary>
        public string GetWarBtnStr(int iType)
        {
            WarBtnStatus st = GetCacheWarStatus(iType);
            if (st != null)
            {
                return st.mStrWarNoticeText;
            }

            return null;
        }

        /// <summary>
        /// True as soon as any cached entry can show. An empty cache or a cache with only hidden
        /// entries returns false.
        /// </summary>
        public bool NeedShowWarToggleBtn()
        {
            for (int i = 0; i < m_lstStatusCache.Count; ++i)
            {
                WarBtnStatus st = m_lstStatusCache[i];
                if (st != null && st.mbCanShow)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Hidden entries are ignored, so a red point on a button the player cannot see does not
        /// count.
        /// </summary>
        public bool HasRedPoint()
        {
            for (int i = 0; i < m_lstStatusCache.Count; ++i)
            {
                WarBtnStatus st = m_lstStatusCache[i];
                if (st != null && st.mbCanShow)
                {
                    if (st.mbShowRedPoint)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same filtering as HasRedPoint: only visible entries with mbShowEffect set make this
        /// true.
        /// </summary>
        public bool HasEffect()
        {
            for (int i = 0; i < m_lstStatusCache.Count; ++i)
            {
                WarBtnStatus st = m_lstStatusCache[i];
                if (st != null && st.mbCanShow)
                {
                    if (st.mbShowEffect)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion
    }
}
