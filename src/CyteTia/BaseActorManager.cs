/*
 * Keeps every player and NPC actor in the scene in per-type lists and a serial-ID dictionary, and
 * drives their GameObjects through a pooled instance cache that loads asynchronously.
 * BaseInitialize sets up the pool, builders, distance policies and the hero, and BaseUnInitialize
 * undoes the global registrations. Each frame, Update runs RefreshScene, a time-sliced pass that
 * prefetches, instantiates, shows, hides or releases actor models by squared distance to the hero;
 * it can stop early and resume on the next frame. Pool callbacks hand finished humanoid and ride
 * instances to _SetupActorInstanceCommon, which swaps them in once both parts are ready. The rest
 * provides lookups, area picking, player hiding under a visible-count cap, and move requests sent
 * to the server.
 */
#define YLM_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using net;
using pelnelix;
using bralevan;

namespace CyteTia
{
	/// <summary>
	/// Actor lists, policies, builders, update times and roots are all indexed by (int)eActorType
	/// and sized 2, so ePlayer and eNPC must convert to 0 and 1. The methods that accept eNA either
	/// reject it or treat it as all types.
	/// </summary>
	public class BaseActorManager : IActorManager, IUpdateable, ILateUpdateable
	{		
		/// <summary>
		/// Carried through the pool's create calls. Only the serial ID is kept, so each callback
		/// looks the actor up again and finds null if the actor was destroyed meanwhile.
		/// </summary>
		public class ActorInstanceCallbackParam
		{
			public int m_nActorSerialID;
            public GameObject m_ActorRootGameObj;
            public IActorBuilder m_ActorBuilder;
            /// <summary>
            /// True when the instance replaces a model after a skeleton change; the setup code then
            /// calls NotifyAfterChangePrefab.
            /// </summary>
            public bool m_bIsChangePrefab;
		}

        /// <summary>
        /// Variant for the equip-job preview actor. This class never passes that actor to Create,
        /// so the actor reference itself is carried instead of being looked up by ID.
        /// </summary>
        public class EquipJobDisplayActorInstanceCallbackParam : ActorInstanceCallbackParam
        {
            public SceneActor m_Actor;
            public eEuipJob m_EquipJob;
            public bool m_Male;
        }

		/////////////////////////////////////////////////////
		// Public constants and data fields
		/////////////////////////////////////////////////////
		private static eActorType[] m_ActorTypes = new eActorType[] {
				eActorType.ePlayer,
				eActorType.eNPC,
			};
        /// <summary>
        /// These are squared distances, compared with mDistSq when choosing players to hide.
        /// SetOptimizationDistanceWhenFPSChange selects one by (int)eFPSType, so the passed value
        /// must stay below the array length.
        /// </summary>
        private static float[] m_OptimizationDistances = new float[] // 按fps: 非常流畅，最流畅，容易卡，最卡
        {
            225.0f,     // 15m
            100.0f,     // 10m
            25.0f,      // 5m
        };

		// 限制资源引用计数的时候对Animator等竟然不进行释放，而是直接断开引用关系的问题。这块已经确认实际是不会unload掉资源的，
		// 但是会导致很多问题
		//  1. 引用计数问题。
		//  2. 时序相关问题。这类问题暂时虽然没有出现，但是从原理上会导致bug。因此需要更好的解决办法。
		public static UnloadableComponentType[] m_ActorUnloadableComponentTypes = new UnloadableComponentType[] 
		{
			UnloadableComponentType.MeshFilter, 
			UnloadableComponentType.MeshRenderer, 
			UnloadableComponentType.SkinnedMeshRenderer, 
			UnloadableComponentType.Projector,
			UnloadableComponentType.Animator, 
		};

		/// <summary>
		/// Registered on a model's body child when its resources gain or lose a reference.
		/// </summary>
		public static UnloadableComponentType[] UnloadableRendererComponents = new UnloadableComponentType[] 
		{
			UnloadableComponentType.MeshFilter, 
			UnloadableComponentType.MeshRenderer, 
			UnloadableComponentType.SkinnedMeshRenderer, 
		};

		/// <summary>
		/// Registered on the instance root itself, so the Animator is tracked even when no body
		/// child is found.
		/// </summary>
		public static UnloadableComponentType[] UnloadableAnimatorComponents = new UnloadableComponentType[] 
		{
			UnloadableComponentType.Animator, 
		};

        public const int m_nLocalNPCStartID = 1000000;
        /// <summary>
        /// Used as the fixed serialID of the equip-job preview actor in CreateEquipJobDisplayActor.
        /// </summary>
        public const int m_nEquipJobDisplayActorID = 2000000;
        public const int m_nFamilyGrilStartID = 3000000;

        public int m_nFamilyGrilNum = 0;

        /// <summary>
        /// Emptied by ClearAll together with the actor lists.
        /// </summary>
        public Dictionary<ulong, int> m_dicGrilInfo
            = new Dictionary<ulong, int>(); //家族美女角色Id（这里是禁代号时的家族角色Id） -> 战力排行

        /// <summary>
        /// Raised from Create only for an actor flagged m_bIsHero, after NotifyCreateActor.
        /// </summary>
        public event Action<SceneActor> OnHeroActorInitEvent;
		/// <summary>
		/// Invoked from Create with the new actor as the single argument, after name labels are set
		/// up.
		/// </summary>
		private FastEvent<Action<SceneActor>> _onActorCreatEvent = new FastEvent<Action<SceneActor>>();
		public FastEvent<Action<SceneActor>> OnActorCreatEvent
        {
            get
            {
                return _onActorCreatEvent;
            }
        }
        
        /// <summary>
        /// Invoked from Destroy after NotifyDestory and before the actor's instances are released,
        /// so handlers still see its GameObject.
        /// </summary>
        private FastEvent<Action<SceneActor>> _onActorDestroyEvent = new FastEvent<Action<SceneActor>>();
        public FastEvent<Action<SceneActor>> OnActorDestroyEvent
        {
            get { return _onActorDestroyEvent;  }
        }

        protected FastEvent<Action<SceneActor>> m_OnHeroAssistEnterMapEvent = new FastEvent<Action<SceneActor>>();
        public FastEvent<Action<SceneActor>> OnHeroAssistEnterMapEvent
        {
            get { return m_OnHeroAssistEnterMapEvent; }
        }

        /// <summary>
        /// Invoked from Destroy for a recycled actor whose master role is the hero, just before the
        /// actor is Reset.
        /// </summary>
        protected FastEvent<Action<SceneActor>> m_OnHeroAssistLeaveMapEvent = new FastEvent<Action<SceneActor>>();
        public FastEvent<Action<SceneActor>> OnHeroAssistLeaveMapEvent
        {
            get { return m_OnHeroAssistLeaveMapEvent; }
        }

        /// <summary>
        /// Maps Level to TopRenderExp. InitLevelUpInfo fills it at the end of BaseInitialize, so it
        /// is null before that.
        /// </summary>
        private Dictionary<uint, long> m_dicLevelupInfo = null;

        /////////////////////////////////////////////////////
        // Protected data fields
        /////////////////////////////////////////////////////
        protected eServiceState m_eServiceState;
		/// <summary>
		/// One list per eActorType index. BaseInitialize creates them, so they are null until it
		/// runs.
		/// </summary>
		protected List<SceneActor>[] mTypedActors 
			= new List<SceneActor>[2];

		/// <summary>
		/// Serial-ID lookup. Actors with serialID 0 go into mTypedActors but are never entered
		/// here.
		/// </summary>
		protected Dictionary<int, SceneActor> mDictActors 
			= new Dictionary<int, SceneActor>();

        /// <summary>
        /// Destroyed PlayerActors kept for reuse, capped at ValueUtl.m_MaxActorPoolCount and handed
        /// out oldest first.
        /// </summary>
        protected List<PlayerActor> mlstPlayerActorRecycle = new List<PlayerActor>();

		/// <summary>
		/// Per-type radii used by RefreshScene, each stored both plain and squared.
		/// </summary>
		private ActorManagePolicy[] mPolicies
			= new ActorManagePolicy[2];

        /// <summary>
        /// Radii used instead of the per-type policy for actors whose IsFarDistanceRefreshActor
        /// returns true.
        /// </summary>
        private ActorManagePolicy m_FarDistancePloicie
            = new ActorManagePolicy();

		/// <summary>
		/// Seconds between two refreshes of the same actor in RefreshScene, per type.
		/// </summary>
		private float[] mActorUpdateTime 
			= new float[2];

		/// <summary>
		/// Parent GameObjects for instantiated actors, one per type, made by CreateActorRoot or
		/// ResetActorRoot.
		/// </summary>
		private GameObject[] mActorRoot = new GameObject[2];

		protected InstancePool<ActorInstance> m_ActorInstancePool = new InstancePool<ActorInstance>();

        private IActorBuilder[] mBuilders
            = new IActorBuilder[2];

		/// <summary>
		/// Gate for RefreshScene. ResetHeroPlayer sets it; PrepearSwitchState and BaseUnInitialize
		/// clear it.
		/// </summary>
		private bool mRunRefreshScene = false;

        /////////////////////////////////////////////////////
        // Public member functions
        /////////////////////////////////////////////////////
        protected SceneActor mHero = null;

		public BaseActorManager()
		{
		}

		/// <summary>
		/// Handlers are unregistered before the global systems they feed are released. The pool is
		/// cleared last, with true.
		/// </summary>
		public void BaseUnInitialize()
		{
            Singleton<PerformanceDetector>.Instance.OnLowMemoryStateEvent.UnregisterHandler(this._OnLowMemoryState);
            EffectManager.m_OnEffectQualityChanged.UnregisterHandler(_OnEffectLODChanged);

            PlayerPort.GlobalRelease();
			ActorEffectComponent.GlobalRelease();

			mRunRefreshScene = false;

			// The native attribute buffer exists only when BaseInitialize allocated it under this
			// same flag.
			if (Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
			{
				NativeLib.ReleaseAllActorAttributes();
				ActorAttribute.FreeNativeBuffer();
			}

			m_ActorInstancePool.Clear(true);
		}

		/// <summary>
		/// Appends the pool counters and per-category actor counts. Monsters, normal NPCs and
		/// gather objects are told apart by NpcType through _NpcActorFilter.
		/// </summary>
		public void GenerateActorDebugInfo(List<string> InfoList)
		{
			InfoList.Add("ActorInstCount:" + m_ActorInstancePool.GetInstanceCount().ToString());
			InfoList.Add("ActorRecycledCount:" + m_ActorInstancePool.GetRecycledInstanceCount().ToString());
			InfoList.Add("ActorResourceCount:" + m_ActorInstancePool.GetResourceCount().ToString());
            InfoList.Add("NonSimplifiedPlayer:" + PlayerActor.NonSimplifiedActorCount.ToString());
            
            this._GenerateTypedActorDebugInfo(InfoList, "Player: ", eActorType.ePlayer);
            this._GenerateTypedActorDebugInfo(InfoList, "Monster: ", eActorType.eNPC, this._NpcActorFilter, (uint)ENpcType.NpcType_Monster);
            this._GenerateTypedActorDebugInfo(InfoList, "NPC: ", eActorType.eNPC, this._NpcActorFilter, (uint)ENpcType.NpcType_Normal);
            this._GenerateTypedActorDebugInfo(InfoList, "GatherObj: ", eActorType.eNPC, this._NpcActorFilter, (uint)ENpcType.NpcType_Collection);
		}

        /// <summary>
        /// ActorFilterCallback that keeps NPCs whose NpcType equals param. param is unboxed to
        /// uint, so a boxed value of any other type throws InvalidCastException.
        /// </summary>
        protected bool _NpcActorFilter(SceneActor sceneActor, object param)
        {
            NPCActor npcActor = sceneActor as NPCActor;
            if (npcActor == null || npcActor.m_PropertyInfo == null)
            {
                return false;
            }

            if (npcActor.m_PropertyInfo.NpcType == (uint)param)
            {
                return true;
            }

            return false;
        }

        protected delegate bool ActorFilterCallback(SceneActor sceneActor, object param);

        /// <summary>
        /// Returns the serial IDs of matching actors, each followed by a comma (for example
        /// "12,15," for two matches), and writes the match count to count. With no matches it
        /// returns an empty string and 0.
        /// </summary>
        protected string GetCurrentTypedActorIdList(eActorType actorType, ref int count, ActorFilterCallback filterCallback = null, object filterParam = null)
        {
            count = 0;
            StringBuilder id_list = new StringBuilder();
            List<SceneActor> actorList_player = mTypedActors[(int)actorType];
            if (actorList_player != null)
            {
                for (int i = 0; i < actorList_player.Count; i++)
                {
                    SceneActor actor = actorList_player[i];
                    if (actor != null)
                    {
                        if (filterCallback == null || filterCallback(actor, filterParam))
                        {
                            count++;
                            id_list.Append(actor.serialID).Append(",");
                        }
                    }
                }
            }

            return id_list.ToString();
        }

        /// <summary>
        /// InstCount counts matches that have a GameObject, and VisibleCount those whose GameObject
        /// is also activeInHierarchy, so VisibleCount &lt;= InstCount &lt;= Count.
        /// </summary>
        protected void _GenerateTypedActorDebugInfo(List<string> InfoList, string strDesc
            , eActorType actorType, ActorFilterCallback filterCallback = null, object filterParam = null)
        {
            List<SceneActor> actorList_player = mTypedActors[(int)actorType];
            if (actorList_player != null)
            {
                int playerCount = 0;
                int playerActiveInHierarchyCount = 0;
                int playerVisibleCount = 0;

                for (int i = 0; i < actorList_player.Count; i++)
                {
                    SceneActor actor = actorList_player[i];
                    if (actor != null)
                    {
                        if (filterCallback == null || filterCallback(actor, filterParam))
                        {
                            playerCount++;

                            if (actor.gameObject != null)
                            {
                                playerActiveInHierarchyCount++;
                            }

                            if (actor.gameObject != null && actor.gameObject.activeInHierarchy)
                            {
                                playerVisibleCount++;
                            }
                        }
                    }
                }

                InfoList.Add(string.Format("{0} Count = {1:D}", strDesc, playerCount));
                InfoList.Add(string.Format("{0} InstCount = {1:D}", strDesc, playerActiveInHierarchyCount));
                InfoList.Add(string.Format("{0} VisibleCount = {1:D}", strDesc, playerVisibleCount));
            }
        }

        /// <summary>
        /// Marks the player as recycled so Destroy later resets it. A null player or a full pool is
        /// dropped silently, and that player keeps m_bRecycled false.
        /// </summary>
        protected void RecyclePlayerActor(PlayerActor player)
        {
            if (player == null || mlstPlayerActorRecycle == null || mlstPlayerActorRecycle.Count >= ValueUtl.m_MaxActorPoolCount)
            {
                return;
            }

            player.m_bRecycled = true;
            mlstPlayerActorRecycle.Add(player);
        }

        /// <summary>
        /// Takes the oldest recycled player first; returns null when the list is empty.
        /// </summary>
        protected PlayerActor GetRecycledPlayerActor()
        {
            PlayerActor playerActor = null;
            if (mlstPlayerActorRecycle != null && mlstPlayerActorRecycle.Count > 0)
            {
                playerActor = mlstPlayerActorRecycle[0];
                mlstPlayerActorRecycle.RemoveAt(0);
            }

            return playerActor;
        }

        /// <summary>
        /// Order matters: the lists, policies and builders are set up before Create(mHero), because
        /// Create indexes mTypedActors and reads mHero.
        /// </summary>
        public void BaseInitialize()
		{
            GraphicQualitySettings baseSetting = Singleton<PerformanceDetector>.Instance.GetHighestGraphicQualitySettingsOnMachine();
            // Falls back to 50 pooled instances when no quality setting is available.
            int poolSize = baseSetting == null ? 50 : baseSetting.m_nActorPoolSize;
			m_ActorInstancePool.Initialize("Recycled Actors", poolSize, 30.0f, 1.0f, 30.0f);

            Singleton<PerformanceDetector>.Instance.OnLowMemoryStateEvent.RegisterHandler(this._OnLowMemoryState);

			if (Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
			{
				ActorAttribute.AllocNativeBuffer();
			}

			// Tracks the components in m_ActorUnloadableComponentTypes for unloading.
			// RegisterAssets later registers them in two subsets, renderers on the body and the
			// Animator on the root.
			m_ActorInstancePool.InitUnloadableAssetsManager(m_ActorUnloadableComponentTypes, true);

			ActorEffectComponent.GlobalInitialize();
			PlayerPort.GlobalInitialize();
            EffectManager.m_OnEffectQualityChanged.RegisterHandler(_OnEffectLODChanged);

			mTypedActors[0] = new List<SceneActor>();
			mTypedActors[1] = new List<SceneActor>();

			mPolicies[0] = new ActorManagePolicy();
			mPolicies[1] = new ActorManagePolicy();
            SetBuilder(eActorType.eNPC, new NPCBuilder());
            SetBuilder(eActorType.ePlayer, PlayerBuilder.GetInstance());

            // Radii run prepare > instantiate > sight; for example NPC 35/30/25 gives squares
            // 1225/900/625. A model's assets are therefore prefetched before it is built, and it
            // is built before it is shown.
            SetPolicy(eActorType.eNPC, 35, 30, 25);
			SetPolicy(eActorType.ePlayer, 40, 35, 30);
            // Far policy: 200/190/180 give squares 40000/36100/32400.
            SetFarDistancePolicy(200, 190, 180);

			// RefreshScene re-examines an NPC at most about every 0.8 s and a player every 0.5 s.
			SetActorUpdateTime(eActorType.eNPC, 0.8f);
			SetActorUpdateTime(eActorType.ePlayer, 0.5f);

			PlayerActor.InitializeSkeletonPrefabInfos();

			// Create hero actor
			mHero = new PlayerActor(true, true); //need hero sync load
            // The hero takes the PlayerID from the data center's HeroCreateData when one is
            // present; otherwise its serialID is left unchanged.
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                HeroCreateData heroData = dataCenter.GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
                if (heroData != null)
                {
                    mHero.serialID = heroData.PlayerID;
                }
            }
            mHero.Init();

			// With a serialID of 0 the hero goes only into the player list, not mDictActors;
			// GetActorByID still finds it through mHero.
			Create(mHero);

            // Routes the hero's byte-attribute changes to the PK relation manager.
            if (mHero.Attribute != null)
            {
                mHero.Attribute.OnModifyByteAttributeEvent.RegisterHandler(
                    ((IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr)).OnPKModeChange);
            }

            this.InitLevelUpInfo();
		}

        public eServiceState GetServiceState()
		{
			return this.m_eServiceState;
		}

		// 场景重新加载之前对已有的SceneActor的处理

		// 清除一类SceneActor
		public void Clear(eActorType type)
		{
			// eNA cannot index mTypedActors, so it is rejected.
			if (type == eActorType.eNA)
			{
				Debug.Error("Must specify the actor type to clear.");
				return;
			}

			List<SceneActor> actorList = mTypedActors[(int)type];
			// IDs are copied first because Destroy removes entries from this same list, which
			// would shift indices during a direct loop.
			int[] serialIds = new int[actorList.Count];
			for (int j = 0; j < serialIds.Length; ++j)
			{
				serialIds[j] = actorList[j].serialID;
			}

			for (int j = 0; j < serialIds.Length; ++j)
			{
				// The hero is never destroyed here, so it survives scene clears.
				if (serialIds[j] != mHero.serialID)
				{
					Destroy(serialIds[j]);
				}
			}
		}

		// 清除所有场景中玩家和NPC数据
		public void ClearAll()
		{
			for (int i = 0; i < m_ActorTypes.Length; i++)
			{ 
				eActorType type = m_ActorTypes[i];
				Clear(type);
			}

			// Clears with false, unlike BaseUnInitialize's true, after all non-hero actors are
			// gone.
			m_ActorInstancePool.Clear(false);
            m_dicGrilInfo.Clear();
		}

		// 在跳回登录的时候，销毁ActorRoot相关的对象（应在清除所有Actor之后调用）
		public void DestroyActorRoot()
		{
			for (int i = 0; i < mActorRoot.Length; ++i)
			{
				UnityEngine.Object.Destroy(mActorRoot[i]);
				mActorRoot[i] = null;
			}
		}

		// 这里只是设置一个标记位，正在的重置场景的操作在反复在ResetHeroPlayer，RefreshScene中执行。
		public void PrepearSwitchState()
		{
			mRunRefreshScene = false;
		}

		// 跳出登录再回去的时候，需要重新建立这个GameObject
		// * 这个函数必须先于ResetHeroPlayer调用。因为需要保证ActorDisplayRoot先于ResetHeroPlayer中创建的的Actor的GameObject建立
		public void OnResetActorRoot(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
		{
			// Roots are made only on the login-to-adventure transition. CreateActorRoot marks them
			// DontDestroyOnLoad, so later scene changes keep them.
			if (oldState == ENMGameState.GS_LOGIN && newState == ENMGameState.GS_ADVENTURE)
			{
				CreateActorRoot(eActorType.ePlayer);
				CreateActorRoot(eActorType.eNPC);
			}
		}

		// 根据传入状态，对hero player进行重置。
		// * 此函数需要保证对hero player的重置操作只做一次。（内部已经处理此问题） 执行此操作时，需要保证mbPrepearRefreshScene为false。
        public void ResetHeroPlayer(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
        {
            // Any other target state leaves the hero untouched.
            if (newState != ENMGameState.GS_ADVENTURE)
            { 
                return;
            }

            HeroCreateData roleData = ((IDataCenter)GameKernel.Get(EServiceType.DataCenter)).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
			if (roleData != null)
			{
				mHero.serialID = roleData.PlayerID;
				// The agent is disabled around the position write, the same pattern
				// _SetupActorInstanceCommon uses when placing a GameObject.
				if (mHero.NavAgent != null)
				{
					mHero.NavAgent.enabled = false;
				}

				mHero.position = Scene.Get3DPos(roleData.Pos / 100.0f, 1000.0f);
				if (mHero.NavAgent != null)
				{
					mHero.NavAgent.enabled = true;
				}
                UINameLabelManager.GetInstance().CreateNamelabel(mHero);
                mHero.SetLabelName(true);
			}

            // The hero's model is requested here directly. m_LoadingSkeletonType is set first, so
            // RefreshScene sees no skeleton change and does not request the model a second time.
            if (mHero.m_ActorInstanceHumanoid == null)
            {
                ActorInstanceCallbackParam param1 = new ActorInstanceCallbackParam();
                param1.m_nActorSerialID = mHero.serialID;
                param1.m_ActorRootGameObj = mActorRoot[(int)(eActorType.ePlayer)];
                param1.m_ActorBuilder = mBuilders[(int)(eActorType.ePlayer)];

                if (mHero.m_ActorInstanceRide != null)
                {
                    //真正的逻辑中，应该是不会走到这里的。因此留下这个代码主要是作为一个检测的手段。

                    Debug.Error("重置玩家控制的自身角色时，人物游戏对象实例为空，但坐骑对象实例却不为空。（Player ID = {0}）", mHero.serialID);
                    // Drops the stray ride instance so the humanoid and ride load again as a
                    // matched pair.
                    m_ActorInstancePool.DestroyInstance(mHero.m_ActorInstanceRide, this._RecycleActorRideInstanceCallback, param1);
                }

                SceneActor.SkeletonPrefabInfo skelctonPrefabInfo = mHero.GetCurrentSkeletonPrefabInfo();
                mHero.m_LoadingSkeletonType = mHero.m_CurrentSkeletonType;
                bool isMounted = mHero.IsUsingMountedSkeleton();

                m_ActorInstancePool.CreateInstance(skelctonPrefabInfo.m_strHumanoidPrefabPath, this._InitializeActorHumanoidInstanceCallback, this._ReuseActorHumanoidInstanceCallback
                    , param1, true, this._OnHumanoidResourceRefChange, new ResourceRefParam(mHero.type));

                // A mounted skeleton also needs the ride model; _SetupActorInstanceCommon waits
                // for both parts before swapping them in.
                if (isMounted)
                {
                    m_ActorInstancePool.CreateInstance(skelctonPrefabInfo.m_strRidePrefabPath, this._InitializeActorRideInstanceCallback, this._ReuseActorRideInstanceCallback
                        , param1, true, this._OnRideResourceRefChange, new ResourceRefParam(mHero.type));
                }
            }
            else
            {
                // When the hero already has a model nothing is loaded, so the loading window is
                // closed here.
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_LoadingWnd);
                }
            }

            // RefreshScene passes start with the next Update.
            mRunRefreshScene = true;
            
            TssSys.HeroInitialized = true;
        }

		public SceneActor GetHero()
		{
			return mHero;
		}

		/// <summary>
		/// Returns null when there is no hero or the hero is not a PlayerActor.
		/// </summary>
		public PlayerActor GetHeroPlayer()
		{
			PlayerActor result = null;

			SceneActor hero = this.GetHero();
			if (hero != null)
			{
				result = hero as PlayerActor;
			}

			return result;
		}

		public void SetBuilder(eActorType type, IActorBuilder builder)
		{
			mBuilders[(int) type] = builder;
		}

		/// <summary>
		/// Adds the actor to its type list, registers its serialID, sets up name labels, then
		/// raises the creation events. mHero must be non-null, because its GameObject is read.
		/// </summary>
		public void Create(SceneActor actor)
		{
			mTypedActors[(int)actor.type].Add(actor);
			if (actor.serialID != 0)
			{
				// 如果actor的serialID不为0，且字典中已经存在该SerialId时，对状态错误的actor进行清除。
				// YLM-1566 新建场景后，玩家身上带小剪刀卡剪刀。特此处理这类错误。当前不记录此类行为，只只作业务逻辑上的修复。
				// YLM-2682 上线后多次出现此问题。这里记录日志。
				// YLM-2683 SceneActor对象进行保存的方式是动态数组，因此无法自动检查已经被析构的对象的残留，需要显式的Destroy此对象才能保证数据正确性。
				if (mDictActors.ContainsKey(actor.serialID))
				{
					Destroy(actor.serialID);
					Debug.Error("Actor Dictionary already contains key :" + actor.serialID);
				}

				// Add would throw on a duplicate key; the Destroy above removes the old entry
				// under this same ID first.
				mDictActors.Add(actor.serialID, actor);
			}

			if (mHero.gameObject != null)
			{
				// Distance data is set now, so the hiding passes and RefreshScene have a value
				// before this actor's first visit.
				actor.RefreshDistSign(mHero.gameObject.transform.position);
			}

			// Monsters get no label. Silver cars, track NPCs and, during a QunYing battle, actors
			// with a positive GetQunyingType get a label that starts hidden.
			bool bNeedNameLabel = true;
			bool bShowByDefault = true;
			if (actor.type == eActorType.eNPC)
			{
				// The cast requires every eNPC actor to be an NPCActor.
				NPCActor npcActor = (NPCActor)actor;
				if (npcActor.npcType == ENpcType.NpcType_Monster)
				{
					bNeedNameLabel = false;
				}

				if (npcActor.npcSubType == ENpcMonsterSubType.NpcSubType_Silver_Car
                    || npcActor.npcSubType == ENpcMonsterSubType.NpcSubType_Track_Npc)
				{
					bNeedNameLabel = true;
					bShowByDefault = false;
				}

                // 军营需求商人 在战役的时候显示名字
                if (WarBattleSystem.IsInQunYingBattle())
                {
                    //如果是 军营商人 商人
                    int qunyingid = actor.GetQunyingType();
                    if (qunyingid > 0)
                    {
                        bNeedNameLabel = true;
                        bShowByDefault = false;
                    }
                }


			}
			
			if (bNeedNameLabel)
			{
				UINameLabelManager namelabelMgr = UINameLabelManager.GetInstance();
				if (namelabelMgr != null)
				{
					namelabelMgr.StartToCreateNameLabel(actor);
					if (!bShowByDefault)
					{
                        namelabelMgr.SetNameLableActive(actor, false);
					}
				}
			}

			actor.NotifyCreateActor();

			if (actor.m_bIsHero && OnHeroActorInitEvent != null)
			{
				this.OnHeroActorInitEvent(actor);
			}

			if (OnActorCreatEvent != null)
			{
				OnActorCreatEvent.Invoke(new object[] { actor });
			}
		}

		/// <summary>
		/// Stores each radius with its square so per-frame checks can compare against mDistSq
		/// without a square root. An out-of-range type or an unset slot is ignored.
		/// </summary>
		public void SetPolicy(eActorType type, float prepareR, float instR, float sightR)
		{
			int i = (int)type;
			if (mPolicies != null && i >= 0 && i < mPolicies.Length && mPolicies[i] != null)
			{
				mPolicies[i].assetPrepareRadius = prepareR;
				mPolicies[i].assetPrepareRadiusSQ = prepareR * prepareR;
				mPolicies[i].instantiateRadius = instR;
				mPolicies[i].instantiateRadiusSQ = instR * instR;
				mPolicies[i].sightRadius = sightR;
				mPolicies[i].sightRadiusSQ = sightR * sightR;
			}
		}

		/// <summary>
		/// Returns the plain radii, not the squares.
		/// </summary>
		public void GetPolicy(eActorType type, out float prepareR, out float instR, out float sightR)
		{
			int index = (int)type;
			prepareR = mPolicies[index].assetPrepareRadius;
			instR = mPolicies[index].instantiateRadius;
			sightR = mPolicies[index].sightRadius;
		}

        private void SetFarDistancePolicy(float prepareR, float instR, float sightR)
        {
            m_FarDistancePloicie.assetPrepareRadius = prepareR;
            m_FarDistancePloicie.assetPrepareRadiusSQ = prepareR * prepareR;
            m_FarDistancePloicie.instantiateRadius = instR;
            m_FarDistancePloicie.instantiateRadiusSQ = instR * instR;
            m_FarDistancePloicie.sightRadius = sightR;
            m_FarDistancePloicie.sightRadiusSQ = sightR * sightR;
        }

        /// <summary>
        /// Types outside 0..1 are ignored.
        /// </summary>
        public void SetActorUpdateTime(eActorType type, float fUpdateTime)
		{
			if ((int)type >= 0 && (int)type < 2)
			{
				int index = (int)type;

				mActorUpdateTime[index] = fUpdateTime;
			}
		}

		/// <summary>
		/// RefreshScene runs first, so model changes are decided before the per-actor logic. Then
		/// every actor updates, except normal NPCs beyond the NPC prepare radius plus 5.
		/// </summary>
		public void Update()
		{
			RefreshScene();

			// 远程NPC所需距离
			ActorManagePolicy npcPolicy = mPolicies[(int)eActorType.eNPC];
			// With the NPC prepare radius of 35 this gives 40, squared 1600. Monsters and other
			// NPC types update at any distance.
			float fDistanceThHold = npcPolicy.assetPrepareRadius + 5.0f;
			float fDistanceThHoldSQ = fDistanceThHold * fDistanceThHold;

			for (int i = 0; i < mTypedActors.Length; ++i)
			{
				List<SceneActor> sceneActorList = mTypedActors[i];
				if (sceneActorList != null)
				{
					for (int j = 0; j < sceneActorList.Count; ++j)
					{
						SceneActor sceneActor = sceneActorList[j];
						if (sceneActor != null)
						{
							// 删除最远NPC
							bool bNpcRemoteBev = (sceneActor.type == eActorType.eNPC);
							if (bNpcRemoteBev)
							{
								NPCActor actor = (NPCActor) sceneActor;
								if (actor.npcType == ENpcType.NpcType_Normal && sceneActor.mDistSq > fDistanceThHoldSQ)
								{
									continue;
								}
							}

							sceneActor.Update();
						}
					}
				}
			}
		}
		
		public void LateUpdate()
		{
			m_ActorInstancePool.LateUpdate();
		}

        /// <summary>
        /// Resume point of the time-sliced pass. A pass that returns early keeps these values, and
        /// the next call continues with the following actor; -1 means the current type list starts
        /// from its first actor.
        /// </summary>
        private int m_iLastTraversEnum_Index = 0; //用于缓存"ActorManager::ActorManager::eActorType"，也就是为分帧刷新的遍历做缓存
        private int m_iLastCurTypeActor_Index = -1; //用于缓存“具体指定类型的ActorList中刷到哪一个Actor了”
        private void RefreshScene()
		{
			if (!mRunRefreshScene)
			{
				return;
			}

            #region 梳理场景中可控的玩家数量不超过上限
            // Player hiding is recomputed only at the start of a full pass, not on resumed frames.
            if (m_iLastTraversEnum_Index == 0 && m_iLastCurTypeActor_Index == -1)
            {
                this.RefreshVisiblePlayerList();
            }
            #endregion

            for (int iEnumActorType = m_iLastTraversEnum_Index, iEnumActorTypemax = m_ActorTypes.Length; iEnumActorType < iEnumActorTypemax; ++iEnumActorType)
            {
                m_iLastTraversEnum_Index = iEnumActorType; //缓存

                eActorType actorType = m_ActorTypes[iEnumActorType];

                List<SceneActor> currEnumerateTypedActors = mTypedActors[(int)actorType];
                float fCurrEnumerateActorUpdateTime = mActorUpdateTime[(int)actorType];
                for (int iCurTypeActor = m_iLastCurTypeActor_Index + 1; iCurTypeActor < currEnumerateTypedActors.Count; ++iCurTypeActor)
                {
                    m_iLastCurTypeActor_Index = iCurTypeActor; //缓存

                    bool neededToAsyncLoading = false; //是否需要显式触发异步资源加载
                    SceneActor sceneActor = currEnumerateTypedActors[iCurTypeActor];
                    float fDistanceOfCurrActorToHero = 0; //当前Actor与Hero的距离
                    // The hero skips throttling and keeps distance 0, so it is inside every radius
                    // and processed on every visit.
                    if (sceneActor != mHero) //排除Hero对象自己
                    {
                        //过度频繁刷新场景需要分帧
                        sceneActor.m_fLastRefreshSceneTime += Time.deltaTime;
                        // The accumulated time wraps by modulo: for example 0.45 + 0.1 = 0.55 >
                        // 0.5 leaves 0.05, so a slow frame does not push the next refresh further
                        // out.
                        if (sceneActor.m_fLastRefreshSceneTime > fCurrEnumerateActorUpdateTime)
                        {
                            sceneActor.m_fLastRefreshSceneTime = sceneActor.m_fLastRefreshSceneTime % fCurrEnumerateActorUpdateTime;
                        }
                        else
                        {
                            continue;
                        }

                        //刷新场景中LocalPlayer的距离，因为场景中人和怪是动态处理的，暂不做优化
                        sceneActor.RefreshDistSign(mHero.position);
                        fDistanceOfCurrActorToHero = sceneActor.mDistSq;
                    }

                    //根据精细渲染的选定根据哪一种策略加载资产（用平常对角色的精细渲染的策略的时候，根据迁徙策略而定）
                    ActorManagePolicy actorManagePolicy = null;
                    if (sceneActor.IsFarDistanceRefreshActor())
                    {
                        actorManagePolicy = m_FarDistancePloicie;
                    }
                    else
                    {
                        actorManagePolicy = mPolicies[(int)actorType];
                    }

                    //根据此次刷新的Actor的与LocalPlayer的距离，决定异步加载资产的实例化资产与否
                    if (fDistanceOfCurrActorToHero < actorManagePolicy.assetPrepareRadiusSQ) //粗粒度的，Asset主要是指资源
                    {
                        // Actors without skeleton prefab info are skipped entirely.
                        SceneActor.SkeletonPrefabInfo currSkeletonPrefabInfo = sceneActor.GetCurrentSkeletonPrefabInfo();
                        if (currSkeletonPrefabInfo == null) //此类Actor并没有骨骼却有Unity版的“细粒度可视性判定”组件,为了代码逻辑不得不使用else if，而不能用if，目的比较的是第3层骨骼判定的条件
                        {
                            continue;
                        }

                        //Actor显示所需资源异步加载接口
                        bool isCurrActorMounted = sceneActor.IsUsingMountedSkeleton();
                        // Changed means no model has been requested for the current skeleton yet.
                        // Setting m_LoadingSkeletonType below clears it, and DestroyOnlyGameObject
                        // and Destroy set it back to 0 so the model is requested again later.
                        bool isCurrActorSkeletonChanged = (sceneActor.m_CurrentSkeletonType != sceneActor.m_LoadingSkeletonType);
                        bool isAssetCacheCountLimitExceedRelaxed = sceneActor.m_bIsHero;//CYTETIA-2605 redmine 44513
                        // Hidden actors get no prefetch.
                        if (!sceneActor.m_IsInvisiableByHideType)
                        {
                            if (isCurrActorSkeletonChanged) //如果是换骨骼即换模型的，才异步prepareRes，至关重要，否则会引起太多不必要的reuse实例
                            {
                                if (m_ActorInstancePool.PrefetchResource(currSkeletonPrefabInfo.m_strHumanoidPrefabPath, false, isAssetCacheCountLimitExceedRelaxed, this._OnHumanoidResourceRefChange, new ResourceRefParam(sceneActor.type)))
                                {
                                    neededToAsyncLoading = true;
                                }

                                if (isCurrActorMounted)
                                {
                                    if (m_ActorInstancePool.PrefetchResource(currSkeletonPrefabInfo.m_strRidePrefabPath, false, isAssetCacheCountLimitExceedRelaxed, this._OnRideResourceRefChange, new ResourceRefParam(sceneActor.type)))
                                    {
                                        neededToAsyncLoading = true;
                                    }
                                }
                            }
                        }

                        //真正创建和重用Actor资产实例
                        if (fDistanceOfCurrActorToHero < actorManagePolicy.instantiateRadiusSQ)
                        {
                            if (isCurrActorSkeletonChanged)
                            {
                                //YLM-3020，文件隐藏头发功能优化性能的关系，导致骨骼类型很频发的变化，触发了很多异步加载资源并实例化GameObject。经过性能分析，发现并没有必要。
                                //          无骨骼角色的隐藏头发功能，可以通过更改Mesh的backfaceTriangles来实现（如使用Mesh.backfaceTriangles资源的shader进行渲染，否则不显示）。
                                //          这样可以避免频发实例化，但是系统层面还是有新的对象有实例化开销。需要进一步的工作。

                                if (sceneActor.m_IsInvisiableByHideType)
                                {
                                    if (sceneActor.m_ActorInstanceHumanoid != null)
                                    {
                                        this.DestroyOnlyGameObject(sceneActor);
                                    }

                                    // 不需要创建。直接放弃。
                                }
                                else
                                {
                                    sceneActor.NotifyBeforeChangePrefab();

                                    // The same param object goes to the humanoid and ride
                                    // requests, so both callbacks see the same serial ID and
                                    // change flag.
                                    ActorInstanceCallbackParam param = new ActorInstanceCallbackParam();
                                    param.m_nActorSerialID = sceneActor.serialID;
                                    if (mActorRoot[(int)actorType] != null)
                                    {
                                        param.m_ActorRootGameObj = mActorRoot[(int)actorType];
                                    }
                                    param.m_ActorBuilder = mBuilders[iEnumActorType];
                                    param.m_bIsChangePrefab = isCurrActorSkeletonChanged;

                                    // Marked as loading before the request, so later visits see no
                                    // change while the asynchronous load is pending.
                                    sceneActor.m_LoadingSkeletonType = sceneActor.m_CurrentSkeletonType;
                                    m_ActorInstancePool.CreateInstance(currSkeletonPrefabInfo.m_strHumanoidPrefabPath, this._InitializeActorHumanoidInstanceCallback, this._ReuseActorHumanoidInstanceCallback
                                        , param, isAssetCacheCountLimitExceedRelaxed, this._OnHumanoidResourceRefChange, new ResourceRefParam(sceneActor.type));

                                    if (isCurrActorMounted)
                                    {
                                        m_ActorInstancePool.CreateInstance(currSkeletonPrefabInfo.m_strRidePrefabPath, this._InitializeActorRideInstanceCallback, this._ReuseActorRideInstanceCallback
                                            , param, isAssetCacheCountLimitExceedRelaxed, this._OnRideResourceRefChange, new ResourceRefParam(sceneActor.type));
                                    }
                                }

                                neededToAsyncLoading = true;
                            }
                            else if (sceneActor.m_ActorInstanceHumanoid != null && sceneActor.m_IsInvisiableByHideType)
                            {
                                // 销毁已经不需要显示的内容。

                                this.DestroyOnlyGameObject(sceneActor);
                            }

                            // Newly set-up instances are left inactive, so this branch is what
                            // first shows them once the actor is inside the sight radius.
                            if (sceneActor.gameObject != null && !sceneActor.m_IsInvisiableByHideType)
                            {
                                //根据此次刷新的Actor的与LocalPlayer的距离，决定是否播出
                                if (fDistanceOfCurrActorToHero >= actorManagePolicy.sightRadiusSQ //细粒度的，暂时指场景中人物是否进入视野
                                    && sceneActor.gameObject.activeSelf)
                                {
                                    sceneActor.NotifyOutSight();
                                }
                                else if (fDistanceOfCurrActorToHero < actorManagePolicy.sightRadiusSQ
                                        && !sceneActor.gameObject.activeSelf)
                                {
                                    sceneActor.NotifyInSight();
                                }
                            }
                        }//end："检测是否达到粒度为“护送守株待兔内存时间”的条件，否则删除此类Actor的相关GameObject”
                    }
                    else if (sceneActor.m_ActorInstanceHumanoid != null && !sceneActor.m_IsInvisiableByHideType)
                    {
                        // 销毁已经不需要显示的内容。

                        this.DestroyOnlyGameObject(sceneActor);
                    }

                    if (neededToAsyncLoading) //如果为真的话，表明“本帧确认要异步加载”，那么可以中断此次刷新了
                    {
                        return;
                    }
                }

                // This type list is finished; the next type starts from its first actor.
                m_iLastCurTypeActor_Index = -1;
            }

            // Full pass done. The next call starts over and reruns RefreshVisiblePlayerList.
            m_iLastTraversEnum_Index = 0;
        }

        /// <summary>
        /// 销毁玩家的humanoid和ride子游戏对象实例，但是保留null Actor
        /// </summary>
        /// <param name="actor"></param>
        public void DestroyOnlyGameObject(SceneActor actor)
        {
            actor.NotifyOutSight();
            actor.NotifyUnInst();

            // 相比Destroy操作，唯一的区别在于不去管理字典、Actor本身
            if (actor.m_ActorInstanceHumanoid != null)
            {
                m_ActorInstancePool.DestroyInstance(actor.m_ActorInstanceHumanoid, this._RecycleActorHumanoidInstanceCallback, actor.serialID);
                actor.m_ActorInstanceHumanoid = null;
            }
            actor.m_LoadingSkeletonType = 0;
            actor.m_LoadedSkeletonType = 0;

            if (actor.m_ActorInstanceRide != null)
            {
                m_ActorInstancePool.DestroyInstance(actor.m_ActorInstanceRide, this._RecycleActorRideInstanceCallback, actor.serialID);
                actor.m_ActorInstanceRide = null;
            }
        }

        /// <summary>
        /// Looks up by serial ID, which also matches the hero; an unknown ID does nothing.
        /// </summary>
        public void Destroy(int playerID)
		{
			SceneActor actorToDestroy = this.GetActorByID(playerID);
			this.Destroy(actorToDestroy);
		}

		/// <summary>
		/// Runs in this order: optional recycling, destroy notifications, the assist actor, model
		/// instances, list and dictionary removal, then the reset of a recycled player.
		/// </summary>
		public void Destroy(SceneActor actorToDestroy)
		{
			if (actorToDestroy == null)
            {
                return;
            }

            int playerId = actorToDestroy.serialID;

            // 判定对象是否需要回收利用
            // 对象回收机制仅仅对玩家起做用
            if (Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_iRecycleActor > 0)
            {
                if (actorToDestroy.type == eActorType.ePlayer)
                {
                    PlayerActor player = actorToDestroy as PlayerActor;
                    if (!player.m_bIsFamilyGril)
                    {
                        this.RecyclePlayerActor(player);
                    }
                }

                if (actorToDestroy.type == eActorType.eNPC)
                {
                    NPCActor npc = actorToDestroy as NPCActor;
                    INPCManager npcMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
                    if (npcMgr != null)
                    {
                        npcMgr.RecycleNPCActor(npc);
                    }
                }
            }

            actorToDestroy.NotifyDestory();

			if (OnActorDestroyEvent != null)
			{
				OnActorDestroyEvent.Invoke(new object[] { actorToDestroy });
			}

            // The assist actor is destroyed by its ID through the same method, so it is removed
            // along with this actor.
            if (actorToDestroy.m_iAssistId > 0)
            {
                this.Destroy(actorToDestroy.m_iAssistId);
            }

            // 场景中的玩家和Actor的销毁和回收机制严格区分。

            HeroPick.GetInstance().UnSelect(actorToDestroy);

            // 场景中的玩家销毁，以及玩家登出（DropHero）的时候需要销毁人物实例GameObject
            if (actorToDestroy.gameObject != null)
            {
                m_ActorInstancePool.DestroyInstance(actorToDestroy.m_ActorInstanceHumanoid, this._RecycleActorHumanoidInstanceCallback, actorToDestroy.serialID);
                actorToDestroy.m_ActorInstanceHumanoid = null;
                actorToDestroy.m_LoadingSkeletonType = 0;
                actorToDestroy.m_LoadedSkeletonType = 0;

                if (actorToDestroy.m_ActorInstanceRide != null)
                {
                    m_ActorInstancePool.DestroyInstance(actorToDestroy.m_ActorInstanceRide, this._RecycleActorRideInstanceCallback, actorToDestroy.serialID);
                    actorToDestroy.m_ActorInstanceRide = null;
                }
            }

            // Instances that were loaded but not yet swapped in, such as a humanoid ready while
            // its ride still loads, are returned to the pool too.
            if (actorToDestroy.m_LoadedActorInstanceHumanoid != null)
            {
                m_ActorInstancePool.DestroyInstance(actorToDestroy.m_LoadedActorInstanceHumanoid, this._RecycleActorHumanoidInstanceCallback, actorToDestroy.serialID);
                actorToDestroy.m_LoadedActorInstanceHumanoid = null;
            }

            if (actorToDestroy.m_LoadedActorInstanceRide != null)
            {
                m_ActorInstancePool.DestroyInstance(actorToDestroy.m_LoadedActorInstanceRide, this._RecycleActorRideInstanceCallback, actorToDestroy.serialID);
                actorToDestroy.m_LoadedActorInstanceRide = null;
            }

            // 场景切换和玩家登出（DropHero）的时候需要释放所有的Player类型的Actor对象。
            // 玩家登录（OnHeroLogin）的时候需要重置hero.exist，ResetHeroPlayer内部会用到这个标记，清空hero的状态以及家族美女actor以及小伙伴actor的标记。
            List<SceneActor> typedActorList = mTypedActors[(int)actorToDestroy.type];
            // Removes only this actor instance, searching from the end. Another actor with the
            // same serial id is left in the list.
            for (int i = typedActorList.Count - 1; i >= 0; --i)
            {
                SceneActor actor = typedActorList[i];
                if (actorToDestroy == actor)
                {
                    typedActorList.RemoveAt(i);
                    break;
                }
            }

            // 场景切换和玩家登出（DropHero）的时候需要释放所有的玩家类型的Actor对象。
            mDictActors.Remove(playerId);

            // RecyclePlayerActor sets m_bRecycled above; such a player is cleared with Reset so
            // GetRecycledPlayerActor can hand it out again.
            if (actorToDestroy.m_bRecycled)
            {
                SceneActor heroActor = this.GetActorByRoleId(actorToDestroy.Attribute.GetUlongAttribute((int)ActorAttributeExtend.MasterRoleId));
                if (heroActor != null && m_OnHeroAssistLeaveMapEvent != null && heroActor.m_bIsHero)
                {
                    m_OnHeroAssistLeaveMapEvent.Invoke(new object[] { actorToDestroy });
                }

                actorToDestroy.Reset();
            }

            // Marks the object as no longer available for anyone still holding a reference.
            actorToDestroy.m_bAvailable = false;
		}

        /// <summary>
        /// The hero is checked first, so it is found by its current serialID even after
        /// ResetHeroPlayer changed it without touching mDictActors. Returns null for an unknown ID.
        /// </summary>
        public SceneActor GetActorByID(int id)
        {
            if (mHero != null && mHero.serialID == id)
            {
                return mHero;
            }

            SceneActor a = null;
            mDictActors.TryGetValue(id, out a);

            return a;
        }

        /// <summary>
        /// Returns the live list, not a copy. Destroy changes it, so callers that destroy while
        /// iterating must copy IDs first, as Clear does.
        /// </summary>
        public List<SceneActor> GetSceneActorByType(eActorType type)
        {
            int typeIndex = (int)type;
            if (typeIndex >= 0 && typeIndex < mTypedActors.Length)
            {
                return mTypedActors[typeIndex];
            }

            return null;
        }

        /// <summary>
        /// Linear scan of players comparing the RoleId attribute; NPCs are not searched.
        /// </summary>
        public SceneActor GetActorByRoleId(ulong roleId)
        {
            if (mHero != null && mHero.Attribute.GetUlongAttribute((int)ActorAttributeExtend.RoleId) == roleId)
            {
                return mHero;
            }

            List<SceneActor> actorList = mTypedActors[(int)(eActorType.ePlayer)];
            if (actorList != null && actorList.Count > 0)
            {
                for (int i = 0; i < actorList.Count; ++i)
                {
                    if (actorList[i].Attribute.GetUlongAttribute((int)ActorAttributeExtend.RoleId) == roleId)
                    {
                        return actorList[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first NPC, in list order, whose table NpcNO matches.
        /// </summary>
        public SceneActor GetNpcActorByNpcNumber(uint NpcNumber)
        {
            List<SceneActor> actorList = mTypedActors[(int)(eActorType.eNPC)];
            if (actorList != null && actorList.Count > 0)
            {
                for (int i = 0; i < actorList.Count; ++i)
                {
                    NPCActor npcActor = actorList[i] as NPCActor;
                    if (npcActor != null)
                    {
                        if (npcActor.m_PropertyInfo.NpcNO == NpcNumber)
                        {
                            return npcActor;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same format as GetCurrentTypedActorIdList: comma-terminated serial IDs.
        /// </summary>
        public string GetCurrentPlayerIdList(ref int count)
        {
            return this.GetCurrentTypedActorIdList(eActorType.ePlayer, ref count);
        }

        public string GetCurrentMonsterIdList(ref int count)
        {
            return this.GetCurrentTypedActorIdList(eActorType.eNPC, ref count, this._NpcActorFilter, (uint)ENpcType.NpcType_Monster);
        }

        /// <summary>
        /// Builds a statue PlayerActor that is not registered through Create; the caller owns it.
        /// </summary>
        public SceneActor GetStatuaryActor(CSStatuaryRoleDataInfo statuaryRoleDataInfo, Vector3 pos, short angle)
        {
			// NPC雕像
            if (statuaryRoleDataInfo == null)
            {
                return null;
            }

			PlayerActor player = new PlayerActor(false, false);
            player.serialID = (int)statuaryRoleDataInfo.dwNpcID;

            CSItemDetail[] astItemDetail = statuaryRoleDataInfo.astItemDetail;
            if (astItemDetail == null)
            {
                return null;
            }

            int clothesID = 0;
            int weaponID = 0;
            // Only the first iNum items, clamped to the array length, are scanned. A cloth item
            // and a dress item both write clothesID, so whichever comes later wins unless the loop
            // has already stopped.
            for (int i = 0, iMax = Mathf.Min(astItemDetail.Length, statuaryRoleDataInfo.iNum); i < iMax; ++i)
            {
                if ((int)(astItemDetail[i].bGrid) == (int)EnmItemPutFlag.ENM_ITEM_PUT_WEAPONLR && (int)(astItemDetail[i].wBagType) == (int)CSBagType.CS_BAG_TYPE_AVATAR)
                {
                    weaponID = (int)(astItemDetail[i].stBaseAttr.dwItemNo);
                }

                if ((int)(astItemDetail[i].bGrid) == (int)EnmItemPutFlag.ENM_ITEM_PUT_CLOTH && (int)(astItemDetail[i].wBagType) == (int)CSBagType.CS_BAG_TYPE_AVATAR)
                {
                    clothesID = (int)(astItemDetail[i].stBaseAttr.dwItemNo);
                }

                // CYTETIA-1634 看需求文档说需要显示时装，这个时候需要进行判定
                if ((int)(astItemDetail[i].bGrid) == (int)EnmItemPutFlag.ENM_ITEM_PUT_DRESS && (int)(astItemDetail[i].wBagType) == (int)CSBagType.CS_BAG_TYPE_AVATAR)
                {
                    clothesID = (int)(astItemDetail[i].stBaseAttr.dwItemNo);
                }

                // Stops once both the weapon and the clothes are known.
                if (weaponID > 0 && clothesID > 0)
                {
                    break;
                }
            }

            player.Attribute.SetActorAttribute(statuaryRoleDataInfo.stHeroAttrInfo);
			// A missing weapon or missing clothes fall back to defaults. The clothes default
			// depends on the gender copied from stHeroAttrInfo just above, so SetActorAttribute
			// must run first.
			if (weaponID == 0)
			{
				weaponID = StatuaryCommdef.GetDefaultWeapon();
			}
			
			ENMGender gender;
            if (clothesID == 0)
            {
                gender = (ENMGender)(player.Attribute.GetByteAttribute((int)ActorAttributeExtend.Gender));
                clothesID = StatuaryCommdef.GetDefaultCloth(gender);
            }
            player.Attribute.SetIntAttribute((int)ActorAttributeExtend.WeaponRId, weaponID);
            player.Attribute.SetIntAttribute((int)ActorAttributeExtend.FashionID, clothesID);
            // The skeleton is chosen after WeaponRId and FashionID are set.
            player.SetPlayerSkeleton();

            // 需求要求NPC在城市的角色上，所以此处修改高度
            Vector3 targetPos = Scene.Get3DPosOnLayer(pos, (int)LayerInfo.NPC, ValueUtl.m_Scene3DPointHeight);
            player.position = targetPos;

            player.scale   = 1.5f;

            // Rotates the statue only about the vertical axis.
            player.eulerAngles = new Vector3((float)0, angle, (float)0);

            return player;
        }

        /// <summary>
        /// Only the hero gets a preview actor. Its wear flag, equip look and gender are copied from
        /// the hero, and the weapon and clothes come from the display table for nEquipJobID.
        /// </summary>
        public void CreateEquipJobDisplayActor(SceneActor actor, int nEquipJobID)
        {
            if (actor != null && actor.m_bIsHero)
            {
                actor.equipJobDisplayActor = new PlayerActor(false, true);
                actor.equipJobDisplayActor.m_bEquipJobDisplayActor = true;
                // Every preview actor uses this same fixed serial.
                actor.equipJobDisplayActor.serialID = m_nEquipJobDisplayActorID;
                actor.equipJobDisplayActor.ForceEffectLOD = 0;

                actor.equipJobDisplayActor.Init();

                int nItemWeaponID = 0;
                int nFashionID = 0;
                int nGenderType = actor.Attribute.GetByteAttribute((int)ActorAttributeExtend.Gender);
                bool bIsMale = false;


                IEquipJobDisplaySystem equipJobDisplaySystem = GameKernel.Get<IEquipJobDisplaySystem>(EServiceType.EquipJobDisplaySystem);
                if (equipJobDisplaySystem != null)
                {
                    EquipJobDisplayInfo equipJobDisplayInfo = equipJobDisplaySystem.GetEquipJobDisplayInfo(nEquipJobID);
                    nItemWeaponID = equipJobDisplayInfo.m_nWeaponID;
                    // Any gender value other than male selects the female cloth.
                    if (nGenderType == (int)ENMGender.ENM_GNederType_Male)
                    {
                        nFashionID = equipJobDisplayInfo.m_nMaleClothID;
                        bIsMale = true;
                    }
                    else
                    {
                        nFashionID = equipJobDisplayInfo.m_nFemaleClothID;
                    }
                }

                //fashion
                int nFashionValue = actor.Attribute.GetIntAttribute((int)ActorAttributeExtend.WearFlag);
                actor.equipJobDisplayActor.Attribute.SetIntAttribute((int)ActorAttributeExtend.WearFlag, nFashionValue);

                actor.equipJobDisplayActor.Attribute.SetLongAttribute((int)ActorAttributeExtend.EquipLook, actor.Attribute.GetLongAttribute((int)ActorAttributeExtend.EquipLook));

                actor.equipJobDisplayActor.Attribute.SetByteAttribute((int)ActorAttributeExtend.Gender, (byte)nGenderType);
                actor.equipJobDisplayActor.Attribute.SetIntAttribute((int)ActorAttributeExtend.WeaponRId, nItemWeaponID);
                actor.equipJobDisplayActor.Attribute.SetIntAttribute((int)ActorAttributeExtend.FashionID, nFashionID);
                actor.equipJobDisplayActor.SetPlayerSkeleton();

                actor.equipJobDisplayActor.position = new Vector3((float)(102.6), 0, -(float)(2.1));
                actor.equipJobDisplayActor.scale = 1.2f;

                EquipJobDisplayActorInstanceCallbackParam param = new EquipJobDisplayActorInstanceCallbackParam();
                {
                    param.m_nActorSerialID = actor.equipJobDisplayActor.serialID;
                    param.m_ActorRootGameObj = mActorRoot[(int)(eActorType.ePlayer)];
                    param.m_ActorBuilder = mBuilders[(int)(eActorType.ePlayer)];
                    param.m_Actor = actor.equipJobDisplayActor;
                    param.m_Male = bIsMale;
                    param.m_EquipJob = (eEuipJob)nEquipJobID;
                }

                SceneActor.SkeletonPrefabInfo skelctonPrefabInfo = actor.equipJobDisplayActor.GetCurrentSkeletonPrefabInfo();
                // Marked as loading before the request, as RefreshScene does, so the callback can
                // copy it into m_LoadedSkeletonType.
                actor.equipJobDisplayActor.m_LoadingSkeletonType = actor.equipJobDisplayActor.m_CurrentSkeletonType;

                if (skelctonPrefabInfo != null)
                {
                    // The same method serves as both create and reuse callback. No ride is
                    // requested, so the preview is never mounted.
                    m_ActorInstancePool.CreateInstance(skelctonPrefabInfo.m_strHumanoidPrefabPath, this._EquipJobDisplayActorInstanceCallback,
                        this._EquipJobDisplayActorInstanceCallback, param, true, this._OnHumanoidResourceRefChange, new ResourceRefParam(actor.type));
                }
            }
        }

        StarSuiteEffectContext m_EquipJobDisplayStarSuiteEffectContext = null;

        /// <summary>
        /// Swaps the loaded humanoid in, places and builds the preview object, shows it, and
        /// replaces any running star-suit effect with one for the selected job.
        /// </summary>
        private void _EquipJobDisplayActorInstanceCallback(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            ActorInstance actorInstance = instanceObject as ActorInstance;
            EquipJobDisplayActorInstanceCallbackParam actorParam = param as EquipJobDisplayActorInstanceCallbackParam;
            SceneActor actor = actorParam.m_Actor;

            // If the actor is missing or the instance is not an ActorInstance, any previously
            // stashed loaded instance is returned to the pool.
            if (actorInstance == null || actor == null) 
            {
                if (actor != null && actor.m_LoadedActorInstanceHumanoid != null)
                {
                    m_ActorInstancePool.DestroyInstance(actor.m_LoadedActorInstanceHumanoid, this._RecycleActorHumanoidInstanceCallback, actor.serialID);
                }
                return;
            }

            actor.m_LoadedActorInstanceHumanoid = actorInstance;

            if (actor.m_ActorInstanceHumanoid != null)
            {
                m_ActorInstancePool.DestroyInstance(actor.m_ActorInstanceHumanoid, this._RecycleActorHumanoidInstanceCallback, actor.serialID);
                actor.m_ActorInstanceHumanoid = null;
            }

            actor.m_ActorInstanceHumanoid = actor.m_LoadedActorInstanceHumanoid;
            actor.m_ActorInstanceRide = actor.m_LoadedActorInstanceRide;
            actor.m_LoadedActorInstanceHumanoid = null;
            actor.m_LoadedActorInstanceRide = null;


            actor.m_LoadedSkeletonType = actor.m_LoadingSkeletonType;

            GameObject obj = actor.gameObject;
            PlayerPort playerPort = obj.GetComponent<PlayerPort>();
            if (playerPort != null)
            {
                playerPort.Initialize(/*rideActorObj*/ null, actor.m_bIsHero, actor.m_bSyncLoad);
            }

            // Placed at serverPos directly, without the ground projection that
            // _SetupActorInstanceCommon applies.
            obj.transform.position = actor.serverPos; //DEBUG: 此句暂时也作为场景中DynNpc在场景中按照服务器数据的刷新，维护。
            obj.transform.localScale = new Vector3(actor.scale, actor.scale, actor.scale);
            obj.transform.eulerAngles = actor.eulerAngles;

            actorParam.m_ActorBuilder.Build(actor);

            if (actorParam.m_ActorRootGameObj != null)
            {
                obj.transform.SetParent(actorParam.m_ActorRootGameObj.transform, false);
            }

            // Toggled off and on around NotifyInst and NotifyAfterChangePrefab. The preview is not
            // in the lists RefreshScene walks, so it is shown here at once.
            obj.SetActive(false);
            actor.NotifyInst();

            if (actorParam.m_bIsChangePrefab)//gpubuilder return false,so call here.
            {
                actor.NotifyAfterChangePrefab();
            }

            actor.gameObject.SetActive(true);

            obj.name = "DisplayPlayer";

            // Only one star-suit effect context exists at a time; the old one is undone before the
            // new one runs.
            if (m_EquipJobDisplayStarSuiteEffectContext != null)
            {
                m_EquipJobDisplayStarSuiteEffectContext.UnExecuteEffect();
                m_EquipJobDisplayStarSuiteEffectContext = null;
            }

            m_EquipJobDisplayStarSuiteEffectContext = new StarSuiteEffectContext(actorParam.m_EquipJob, (int)StarSuiteEffectDefine.STAR_SUIT_SHANGYANG_EFFECT, actorParam.m_Male, false, actor.playerPort);
            m_EquipJobDisplayStarSuiteEffectContext.ExecuteEffect();
        }

        /// <summary>
        /// Releases the preview's humanoid instance, the preview actor and the star-suit effect.
        /// Does nothing when there is no preview.
        /// </summary>
        public void DestroyEquipJobDisplayActor(SceneActor actor)
        {
            if (actor.equipJobDisplayActor != null)
            {
                if (actor.equipJobDisplayActor.gameObject != null)
                {
                    m_ActorInstancePool.DestroyInstance(actor.equipJobDisplayActor.m_ActorInstanceHumanoid, this._RecycleActorHumanoidInstanceCallback, actor.equipJobDisplayActor.serialID);
                    actor.equipJobDisplayActor.m_ActorInstanceHumanoid = null;
                    actor.equipJobDisplayActor.m_LoadedSkeletonType = 0;
                }

                actor.equipJobDisplayActor.Release();
                actor.equipJobDisplayActor = null;

                // 销毁相关的星级套装特效和变量
                if (m_EquipJobDisplayStarSuiteEffectContext != null)
                {
                    m_EquipJobDisplayStarSuiteEffectContext.UnExecuteEffect();
                }
                m_EquipJobDisplayStarSuiteEffectContext = null;
            }
        }

        //根据半径获取当前类型周围的人员ID
        public List<SceneActor> GetEnemiesAround(SceneActor targetActor, Vector3 centerPt, float radius, eActorType actorType = eActorType.eNA, bool includeInActive = false)
        {
            List<SceneActor> sceneActorList = null;

            if (targetActor == null || targetActor.gameObject == null)
            {
                return sceneActorList;
            }
            sceneActorList = new List<SceneActor>();

            // eNA searches both types.
            if (actorType == eActorType.eNA || actorType == eActorType.eNPC)
            {
                List<SceneActor> npcActorList = GetSceneActorByType(eActorType.eNPC);
                if (npcActorList != null)
                {
                    NPCActor attacker = null;
                    for (int i = 0; i < npcActorList.Count; i++)
                    {
                        attacker = npcActorList[i] as NPCActor;
                        // Unless includeInActive is set, actors without an active GameObject are
                        // skipped.
                        if (!includeInActive && (attacker.gameObject == null || !attacker.gameObject.activeInHierarchy))
                        {
                            continue;
                        }
                        if (attacker.npcType != ENpcType.NpcType_Monster)
                        {
                            continue;
                        }
                        if (attacker.DeadStatus)
                        {
                            continue;
                        }

                        if (!targetActor.CanAttack(npcActorList[i]))
                        {
                            continue;
                        }

                        Vector3 distance = attacker.position - centerPt;
                        float sqr_magn = distance.sqrMagnitude;
                        // Compared squared: for example radius 3 accepts a sqrMagnitude up to 9.
                        if (sqr_magn <= radius * radius)
                        {
                            sceneActorList.Add(npcActorList[i]);
                        }
                    }
                }
            }

            if (actorType == eActorType.eNA || actorType == eActorType.ePlayer)
            {
                List<SceneActor> playerActorList = GetSceneActorByType(eActorType.ePlayer);
                if (playerActorList != null)
                {
                    PlayerActor attacker = null;
                    for (int i = 0; i < playerActorList.Count; i++)
                    {
                        attacker = playerActorList[i] as PlayerActor;
                        if (!includeInActive && (attacker.gameObject == null || !attacker.gameObject.activeInHierarchy))
                        {
                            continue;
                        }

                        // The target itself is excluded from the player results.
                        if (playerActorList[i] == targetActor) //自己不能攻击自己
                        {
                            continue;
                        }

                        if (attacker.DeadStatus)
                        {
                            continue;
                        }

                        if (!targetActor.CanAttack(playerActorList[i]))
                        {
                            continue;
                        }

                        Vector3 distance = attacker.position - centerPt;
                        float sqr_magn = distance.sqrMagnitude;
                        if (sqr_magn <= radius * radius)
                        {
                            sceneActorList.Add(playerActorList[i]);
                        }
                    }
                }
            }

            // Orders the results by ActorUtility.SortActorList relative to the target's position
            // and facing.
            ActorUtility.SortActorList(sceneActorList, targetActor.position, targetActor.gameObject.transform.forward, false, false);

            return sceneActorList;
        }

		/// <summary>
		///  取得周围的银车
		/// </summary>
		public List<SceneActor> GetAroundSilverCar(SceneActor heroActor, Vector3 centerPt, float radius, bool includeInActive = false)
		{
			// Returns an empty list, never null. A car closer than every earlier one is inserted
			// at the front, so only the first element is sure to be nearest: squared distances 4,
			// 16, 9 stay in the order 4, 16, 9.
			List<SceneActor> sceneActorList = new List<SceneActor>();

            if (heroActor == null || heroActor.gameObject == null)
			{
                return sceneActorList;
			}

			List<SceneActor> npcActorList = mTypedActors[(int)eActorType.eNPC];
			float fNearestSqrMagnitude = float.MaxValue; ;
			if (npcActorList != null)
            {
                NPCActor actor = null;
				for (int i = 0; i < npcActorList.Count; ++i)
				{
					actor = npcActorList[i] as NPCActor;
					if (actor.DeadStatus)
					{
						continue;
					}

                    // With includeInActive false, only a missing GameObject excludes a car; an
                    // inactive one still counts.
                    if (!includeInActive && actor.gameObject == null)
                    {
                        continue;
                    }

					// Keeps only monsters of the silver-car subtype.
					if (actor.npcType != ENpcType.NpcType_Monster || (actor.npcType == ENpcType.NpcType_Monster && actor.npcSubType != ENpcMonsterSubType.NpcSubType_Silver_Car))
					{
						continue;
					}

					Vector3 distance = actor.position - centerPt;
					float sqr_magn = distance.sqrMagnitude;
					if (sqr_magn <= radius * radius)
					{
						if (sqr_magn < fNearestSqrMagnitude)
						{
							fNearestSqrMagnitude = sqr_magn;
							sceneActorList.Insert(0, npcActorList[i]);
						}
						else
						{
							sceneActorList.Add(npcActorList[i]);
						}
					}
				}
			}

            return sceneActorList;
		}

		// 获取场景中活跃的Actor实例数量（来自Player和NPC）
		public int GetActorActiveInstanceCountInSight()
		{
            // Counts actors of both types that currently have a GameObject, whether active or not.
            int count = 0;

            List<SceneActor> actorList = null;

            for (int i = (int)eActorType.ePlayer; i <= (int)eActorType.eNPC; ++i)
			{
				actorList = mTypedActors[i];
				if (actorList != null)
				{
					for (int j = 0; j < actorList.Count; ++j)
					{
						SceneActor actor = actorList[j];
                        if (actor == null)
                        {
                            continue;
                        }

						if (actor.gameObject != null)
						{
							count++;
						}
					}
				}
			}

            return count;
		}

		// 点线面的数据集合
		public bool PickActorByRadiusAndAngle(eActorType type,
												Vector3 hostPos,
												Vector3 hostForward,
												float radius,
												float angle,
												bool includeHero,
												List<SceneActor> actors)
		{
			// Results are appended to the caller's list. The return value tells whether this call
			// added any, measured against the count on entry.
			int count = actors.Count;

			if (type == eActorType.eNA)
			{
				bool bPicked = false;
				// eNA picks NPCs first, then players, into the same list.
				bPicked |= PickActorByRadiusAndAngle(eActorType.eNPC, hostPos, hostForward, radius, angle, includeHero, actors);
				bPicked |= PickActorByRadiusAndAngle(eActorType.ePlayer, hostPos, hostForward, radius, angle, includeHero, actors);
				return bPicked;
			}

			List<SceneActor> actorList = mTypedActors[(int)type];
			if (actorList != null)
			{
				for (int j = 0; j < actorList.Count; ++j)
				{
					SceneActor actor = actorList[j];
					if (actor.DeadStatus)
					{
						continue;
					}

					// The capsule radius widens the reach: for example radius 5 with a 0.5 capsule
					// accepts centres up to 5.5 away.
					CapsuleCollider collider = actor.GetComponent<CapsuleCollider>();
					float actor_radius = (collider != null) ? collider.radius : 0.0f;

					bool validDist = false;
					bool validAngle = false;
					Vector3 diff = actor.position - hostPos;
					validDist = (diff.magnitude <= radius + actor_radius);
					validAngle = false;
					// A zero forward vector or a zero angle means no angle limit. Otherwise angle
					// is the full cone width, so 90 allows 45 degrees either side, measured on the
					// 3D direction.
					if (hostForward.Equals(Vector3.zero) || Mathf.Approximately(angle, 0.0f))
					{
						validAngle = true;
					}
					else
					{
						validAngle = Vector3.Angle(hostForward, (actor.position - hostPos)) <= (angle * 0.5f);
					}

					if (validDist && validAngle)
					{
						// 自己主机的玩家不进行包含
						if ((!includeHero && actor != mHero) || includeHero)
						{
							actors.Add(actor);
						}
					}
				}
			}

			return ((actors.Count - count) != 0);
		}

		/// <summary>
		/// True when p lies on the same side of line ab as c, or on the line. The caller flattens
		/// the points to y = 0, so both cross products point along y only, and the Vector2 cast,
		/// which drops z, loses nothing.
		/// </summary>
		private bool IsSameSide(Vector3 a, Vector3 b, Vector3 c, Vector3 p)
		{
			Vector3 ab = b - a;
			Vector3 ac = c - a;
			Vector3 ap = p - a;

			Vector3 v1 = Vector3.Cross(ab, ac);
			Vector2 v2 = (Vector2)Vector3.Cross(ab, ap);

			return (Vector3.Dot(v1, (Vector3)v2) >= 0);
		}

		/// <summary>
		/// Point-in-triangle test in the XZ plane: the point must be on the inner side of all three
		/// edges.
		/// </summary>
		private bool IsPointInTriangle(Vector3 targetPoint, Vector3 v0, Vector3 v1, Vector3 v2)
		{
			v0.y = 0.0f;
			v1.y = 0.0f;
			v2.y = 0.0f;
			targetPoint.y = 0.0f;

			return IsSameSide(v0, v1, v2, targetPoint)
					&& IsSameSide(v1, v2, v0, targetPoint)
					&& IsSameSide(v2, v0, v1, targetPoint);
		}

		/// <summary>
		/// Picks actors inside a rectangle that starts at hostPos, is fWidth wide across
		/// hostForward and extends fHeight along it. Appends to actors and returns whether any were
		/// added.
		/// </summary>
		public bool PickActorByRectangle(eActorType type,
										Vector3 hostPos,
										Vector3 hostForward,
										float fHeight,
										float fWidth,
										bool includeHero,
										List<SceneActor> actors)
		{
			int count = actors.Count;

			if (type == eActorType.eNA)
			{
				bool bPicked = false;
				bPicked |= PickActorByRectangle(eActorType.eNPC, hostPos, hostForward, fHeight, fWidth, includeHero, actors);
				bPicked |= PickActorByRectangle(eActorType.ePlayer, hostPos, hostForward, fHeight, fWidth, includeHero, actors);
				return bPicked;
			}

			List<SceneActor> actorList = mTypedActors[(int)type];
			if (actorList != null)
			{
				// The right-hand axis is forward × up, normalised. hostForward itself is not
				// normalised, so the depth equals fHeight only for a unit forward vector.
				Vector3 hostRight = Vector3.Cross(hostForward, new Vector3(0.0f, 1.0f, 0.0f));
				hostRight.Normalize();
				for (int j = 0; j < actorList.Count; ++j)
				{
					SceneActor actor = actorList[j];
					if (actor.DeadStatus)
					{
						continue;
					}

					CapsuleCollider collider = actor.GetComponent<CapsuleCollider>();
					float actor_radius = (collider != null) ? collider.radius : 0.0f;

					// Each side is widened by the actor's capsule radius: for example width 4 and
					// radius 0.5 put each side edge 2.5 from hostPos.
					Vector3 pLeftTop = hostPos + hostRight * (fWidth * 0.5f + actor_radius);
					Vector3 pRightTop = hostPos - hostRight * (fWidth * 0.5f + actor_radius);
					Vector3 pLeftBottom = pLeftTop + hostForward * fHeight;
					Vector3 pRightBottom = pRightTop + hostForward * fHeight;
					Vector3 targetDir = pRightBottom - pLeftTop;
					Vector3 targetPos = actor.position;
					Vector3 diff = targetPos - hostPos;
					// Quick reject: nothing farther away than the rectangle's diagonal can be
					// inside.
					if (diff.magnitude > targetDir.magnitude)
					{
						continue;
					}

					// 判断点是否在斜三角形内部
					bool bVaild = (IsPointInTriangle(targetPos, pLeftTop, pRightTop, pLeftBottom)
						|| IsPointInTriangle(targetPos, pRightBottom, pLeftBottom, pRightTop));

					if (bVaild)
					{
						// 自己主机的玩家不进行包含
						if ((!includeHero && actor != mHero) || includeHero)
						{
							actors.Add(actor);
						}
					}
				}
			}

			return ((actors.Count - count) != 0);
		}

        /// <summary>
        /// Matches by Unity instance ID. eNA searches every type list, and null is returned when
        /// nothing matches.
        /// </summary>
        public SceneActor GetActorByGameObject(GameObject gobj, eActorType actorType = eActorType.eNA)
        {
            if (gobj == null)
            {
                return null;
            }

            if (actorType == eActorType.eNA) //遍历所有Actor的赋值
            {
                for (int i = 0; i < mTypedActors.Length; i++)
                {
                    List<SceneActor> actorList = mTypedActors[i];
                    if (actorList != null)
                    {
                        for (int j = 0; j < actorList.Count; j++)
                        {
                            SceneActor actor = actorList[j];
                            if (actor.gameObject != null)
                            {
                                if (actor.gameObject.GetInstanceID() == gobj.GetInstanceID())
                                {
                                    return actor;
                                }
                            }
                        }
                    }
                }
            }
            else //指定了Actor类型
            {
                List<SceneActor> actorList = mTypedActors[(int)actorType];
                if (actorList != null)
                {
                    for (int j = 0; j < actorList.Count; j++)
                    {
                        SceneActor actor = actorList[j];
                        if (actor.gameObject != null)
                        {
                            if (actor.gameObject.GetInstanceID() == gobj.GetInstanceID())
                            {
                                return actor;
                            }
                        }
                    }
                }
            }
            return null;
        }

		// 如出现低端机资产过多，超出系统上限时，对资源进行及时释放且不进行缓存
		public void _OnLowMemoryState()
		{
			// The same clear ClearAll uses, triggered here by the performance detector's
			// low-memory event.
			m_ActorInstancePool.Clear(false);
		}

		/// <summary>
		/// The four init and reuse callbacks differ only in the humanoid or ride flag. Each
		/// resolves the actor by serial ID when the load completes, so an actor destroyed meanwhile
		/// gives null and its instance is returned to the pool.
		/// </summary>
		public void _InitializeActorHumanoidInstanceCallback(InstanceObject instanceObject, string error, string resourcePath, object param)
		{
			ActorInstance actorInstance = instanceObject as ActorInstance;
			ActorInstanceCallbackParam actorParam = param as ActorInstanceCallbackParam;

			SceneActor actor = GetActorByID(actorParam.m_nActorSerialID);
			_SetupActorInstanceCommon(actorInstance, actorParam, actor, true);
		}

		public void _InitializeActorRideInstanceCallback(InstanceObject instanceObject, string error, string resourcePath, object param)
		{
			ActorInstance actorInstance = instanceObject as ActorInstance;
			ActorInstanceCallbackParam actorParam = param as ActorInstanceCallbackParam;

			SceneActor actor = GetActorByID(actorParam.m_nActorSerialID);
			_SetupActorInstanceCommon(actorInstance, actorParam, actor, false);
		}

		public void _ReuseActorHumanoidInstanceCallback(InstanceObject instanceObject, string error, string resourcePath, object param)
		{
			ActorInstance actorInstance = instanceObject as ActorInstance;
			ActorInstanceCallbackParam actorParam = param as ActorInstanceCallbackParam;

			SceneActor actor = GetActorByID(actorParam.m_nActorSerialID);
			_SetupActorInstanceCommon(actorInstance, actorParam, actor, true);
		}

		public void _ReuseActorRideInstanceCallback(InstanceObject instanceObject, string error, string resourcePath, object param)
		{
			ActorInstance actorInstance = instanceObject as ActorInstance;
			ActorInstanceCallbackParam actorParam = param as ActorInstanceCallbackParam;

			SceneActor actor = GetActorByID(actorParam.m_nActorSerialID);
			_SetupActorInstanceCommon(actorInstance, actorParam, actor, false);
		}

		/// <summary>
		/// The two recycle callbacks differ only in the mounted flag passed to the cleanup.
		/// </summary>
		public void _RecycleActorHumanoidInstanceCallback(InstanceObject instanceObject, object param)
		{
			ActorInstance actorInstance = instanceObject as ActorInstance;
			_RecycleActorInstanceCleanup(actorInstance, false);
		}

		public void _RecycleActorRideInstanceCallback(InstanceObject instanceObject, object param)
		{
			ActorInstance actorInstance = instanceObject as ActorInstance;
			_RecycleActorInstanceCleanup(actorInstance, true);
		}

		/// <summary>
		/// Undoes per-actor setup before an instance goes back to the pool: PlayerPort is notified,
		/// and on a HeroPlayer-tagged object the PlayerController and the TriggerRigidbodyObj child
		/// are removed.
		/// </summary>
		public void _RecycleActorInstanceCleanup(ActorInstance actorInstance, bool bIsMounted)
		{
			// 回收ActorInstance的时候，目前仅仅需要做PlayerPort的清理工作。如果事件回调/动画回调中有涉及对其他对象的引用计数
			// (如Golem等类型)，此处需要进行引用计数的处理。
			if (actorInstance.m_GameObject != null)
			{
				PlayerPort playerPort = actorInstance.m_GameObject.GetComponent<PlayerPort>();
				if (playerPort != null)
				{
					playerPort.OnActorRecycled(bIsMounted);
				}

				if (actorInstance.m_GameObject.CompareTag("HeroPlayer"))
				{
					PlayerController controller = actorInstance.m_GameObject.GetComponent<PlayerController>();
					if (controller != null)
					{
						controller.DestroyFoot();

						UnityEngine.Object.Destroy(controller);
					}

					Transform trans = actorInstance.m_GameObject.transform.FindChild("TriggerRigidbodyObj");
					if (trans != null)
					{
						// controller与transform之间动态添加的Rigidbody, 必须手动删除，否则加载时碰撞和mecanim会有问题
						// 参见CYTETIA-1712 添加此代码后，CYTETIA-1662 CYTETIA-1656也一块解决了
						UnityEngine.Object.Destroy(trans.gameObject);
					}
				}
			}
		}

        /// <summary>
        /// Dispatches by the actor type in ResourceRefParam. An eNA type or a value of another
        /// class registers nothing.
        /// </summary>
        public void _OnHumanoidResourceRefChange(GameObject gameObject, bool bAdd, string prefabPath, object customParams)
        {
            ResourceRefParam param = customParams as ResourceRefParam;
            if (param != null)
            {
                switch (param.m_actorType)
                {
                    case eActorType.ePlayer:
                        this.OnPlayerResourceRefChange(gameObject, bAdd, prefabPath);
                        break;
                    case eActorType.eNPC:
                        this.OnNPCResourceRefChange(gameObject, bAdd, prefabPath);
                        break;
                }
            }
        }

        /// <summary>
        /// Ride models keep their renderers under a RideBody child; when it is missing, only the
        /// root's Animator is registered.
        /// </summary>
        public void _OnRideResourceRefChange(GameObject gameObject, bool bAdd, string prefabPath, object customParams)
        {
            Transform body = TreeTool.GetChildByName(gameObject, "RideBody");
            if (body != null)
            {
            }
            else
            {
                Debug.Error("UnloadAssetsError:GameObject:{0} InstanceID={1} has no body prefabPath={2}", gameObject.name, gameObject.GetInstanceID(), prefabPath);
            }

            if (bAdd)
            {
                this.RegisterAssets(gameObject, body, prefabPath);
            }
            else
            {
                this.UnregisterAssets(gameObject, body, prefabPath);
            }
        }

        /// <summary>
        /// Player models use a Body child; prefab paths containing /Monster/ may lack it without an
        /// error.
        /// </summary>
        private void OnPlayerResourceRefChange(GameObject gameObject, bool bAdd, string prefabPath)
        {
            Transform body = TreeTool.GetChildByName(gameObject, "Body");
            if (body == null)
            {
                if (prefabPath.IndexOf("/Monster/") < 0)
                {
                    Debug.Error("UnloadAssetsError:GameObject:{0} InstanceID={1} has no body prefabPath={2}", gameObject.name, gameObject.GetInstanceID(), prefabPath);
                }
                else
                {
                    //怪物可能有多身体部件的，存在多个body，忽略这个检查
                }

            }

            if (bAdd)
            {
                this.RegisterAssets(gameObject, body, prefabPath);
            }
            else
            {
                this.UnregisterAssets(gameObject, body, prefabPath);
            }
        }

        /// <summary>
        /// NPC models may have several body parts. Every descendant except the root whose name,
        /// after leading spaces, starts with npc or mo (ignoring case) is collected into the shared
        /// m_FindNPCBodies.
        /// </summary>
        private void OnNPCResourceRefChange(GameObject gameObject, bool bAdd, string prefabPath)
        {
            TreeTool.GetChildrenByCondition(gameObject, (body) =>
                {
                    if (body != gameObject.transform)
                    {
                        string name = body.gameObject.name;
                        for (int i = 0; i < this.m_NPCBodyNamePrefix.Length; ++i)
                        {
                            if (name.TrimStart().StartsWith(this.m_NPCBodyNamePrefix[i], true, null))
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                }, ref this.m_FindNPCBodies);

            if (bAdd)
            {
                this.RegisterAssets(gameObject, this.m_FindNPCBodies, prefabPath);
            }
            else
            {
                this.UnregisterAssets(gameObject, this.m_FindNPCBodies, prefabPath);
            }
        }

        /// <summary>
        /// Renderer components are registered on the body and the Animator on the root.
        /// UnregisterAssets mirrors this, so each add has a matching remove.
        /// </summary>
        private void RegisterAssets(GameObject gameObject, Transform body, string prefabPath)
        {
            if (body != null)
            {
                UnloadableAssetsManager.Instance.OnGameObjectInstantiate(body.gameObject, BaseActorManager.UnloadableRendererComponents);
            }

            UnloadableAssetsManager.Instance.OnGameObjectInstantiate(gameObject, BaseActorManager.UnloadableAnimatorComponents);
        }

        private void UnregisterAssets(GameObject gameObject, Transform body, string prefabPath)
        {
            if (body != null)
            {
                UnloadableAssetsManager.Instance.OnGameObjectDestroy(body.gameObject, BaseActorManager.UnloadableRendererComponents);
            }

            UnloadableAssetsManager.Instance.OnGameObjectDestroy(gameObject, BaseActorManager.UnloadableAnimatorComponents);
        }

        /// <summary>
        /// Scratch list passed by ref to TreeTool.GetChildrenByCondition on every NPC reference
        /// change.
        /// </summary>
        private List<Transform> m_FindNPCBodies = new List<Transform>();
        private string[] m_NPCBodyNamePrefix = new string[] { "npc", "mo" };

        private void RegisterAssets(GameObject gameObject, List<Transform> bodies, string prefabPath)
        {
            if (bodies != null)
            {
                foreach (Transform body in bodies)
                {
                    if (body != null)
                    {
                        UnloadableAssetsManager.Instance.OnGameObjectInstantiate(body.gameObject, BaseActorManager.UnloadableRendererComponents);
                    }
                }
            }

            UnloadableAssetsManager.Instance.OnGameObjectInstantiate(gameObject, BaseActorManager.UnloadableAnimatorComponents);
        }

        private void UnregisterAssets(GameObject gameObject, List<Transform> bodies, string prefabPath)
        {
            if (bodies != null)
            {
                foreach (Transform body in bodies)
                {
                    if (body != null)
                    {
                        UnloadableAssetsManager.Instance.OnGameObjectDestroy(body.gameObject, BaseActorManager.UnloadableRendererComponents);
                    }
                }
            }

            UnloadableAssetsManager.Instance.OnGameObjectDestroy(gameObject, BaseActorManager.UnloadableAnimatorComponents);
        }

        private void CheckUnloadableComponents(GameObject gameObject, string bodyName)
        {
        }

		/// <summary>
		/// Runs once per completed humanoid or ride load. Each part is parked in its m_Loaded slot,
		/// and the swap happens only once the humanoid and, for a mounted skeleton, the ride are
		/// both present, because the two requests can finish in either order. The old instances are
		/// then released, the loaded ones become current, and the GameObject is positioned, built,
		/// parented and left inactive.
		/// </summary>
		protected void _SetupActorInstanceCommon(ActorInstance actorInstance, ActorInstanceCallbackParam actorParam, SceneActor actor, bool bIsHumanoidOrRide)
		{
			// 设置角色的Instance以及构造角色效果所需的参数
			if (actorInstance == null)
			{
				Debug.Error("Failed to create the actor instance.");
				return;
			}

			// The actor was destroyed before the load finished, so the instance goes straight back
			// to the pool.
			if (actor == null)
			{
				// 如果已经出现了获取不到actor，则调用回收方回收掉
				if (bIsHumanoidOrRide)
				{
					m_ActorInstancePool.DestroyInstance(actorInstance, this._RecycleActorHumanoidInstanceCallback, actorParam.m_nActorSerialID);
				}
				else
				{
					m_ActorInstancePool.DestroyInstance(actorInstance, this._RecycleActorRideInstanceCallback, actorParam.m_nActorSerialID);
				}

				return;
			}

			if (bIsHumanoidOrRide)
			{
				actor.m_LoadedActorInstanceHumanoid = actorInstance;
			}
			else
			{
				actor.m_LoadedActorInstanceRide = actorInstance;
			}

			if (actor.m_LoadedActorInstanceHumanoid == null)
			{
				return;
			}

			// Uses the loading skeleton type, set before the request, to know whether a ride is
			// expected.
			bool bRide = SceneActor.IsMountedSkeletonType(actor.m_LoadingSkeletonType);
			if (bRide && actor.m_LoadedActorInstanceRide == null)
			{
				return;
			}

			// Releases the old models before taking the new ones; m_LoadedSkeletonType stays 0
			// until the swap completes.
			if (actor.m_ActorInstanceHumanoid != null
                || actor.m_ActorInstanceRide != null)
			{
				// 骨骼改变的时候，销毁已有的GameObject
				actor.NotifyOutSight();
				actor.NotifyUnInst();
                m_ActorInstancePool.DestroyInstance(actor.m_ActorInstanceHumanoid, this._RecycleActorHumanoidInstanceCallback, actorParam.m_nActorSerialID);
					actor.m_ActorInstanceHumanoid = null;
				actor.m_LoadedSkeletonType = 0;
				if (actor.m_ActorInstanceRide != null)
				{
                    m_ActorInstancePool.DestroyInstance(actor.m_ActorInstanceRide, this._RecycleActorRideInstanceCallback, actorParam.m_nActorSerialID);
						actor.m_ActorInstanceRide = null;
				}
			}

			actor.m_ActorInstanceHumanoid = actor.m_LoadedActorInstanceHumanoid;
			actor.m_ActorInstanceRide = actor.m_LoadedActorInstanceRide;
			actor.m_LoadedActorInstanceHumanoid = null;
			actor.m_LoadedActorInstanceRide = null;


			// From here loaded equals loading, so RefreshScene sees a built model for this
			// skeleton.
			actor.m_LoadedSkeletonType = actor.m_LoadingSkeletonType;

			GameObject goActor = actor.gameObject;

			PlayerPort playerPort = goActor.GetComponent<PlayerPort>();

			// Mounted case: the humanoid is attached under the ride's seat bone with an identity
			// local transform.
			if (bRide)
			{
				if (playerPort == null)
				{
					Debug.Error("坐骑 Prefab {0} 不存在 PlayerPort 组件。", actorInstance.m_ResourcePrefabPath);
					return;
				}
				
				// 根据骨骼类型，把人物的游戏对象节点接在坐骑的特定节点上，对齐到特定的位置上。
				GameObject goRideActorInstnce = actor.m_ActorInstanceRide.m_GameObject;
				Transform transSeat = TreeTool.GetChildByName(goRideActorInstnce, ValueUtl.RideBone);
				if (transSeat == null)
				{
					Debug.Error("坐骑 Prefab {0} 不存在 d_ridepos0 挂点。", actorInstance.m_ResourcePrefabPath);
					return;
				}

				GameObject goHumanoidActorInstance = actor.m_ActorInstanceHumanoid.m_GameObject;
				Transform transHumanoidActorInstance = goHumanoidActorInstance.transform;
				transHumanoidActorInstance.localPosition = Vector3.zero;
				transHumanoidActorInstance.localRotation = Quaternion.Euler(0,0,0);
				transHumanoidActorInstance.localScale = Vector3.one;

				// SetParent with worldPositionStays false keeps the zeroed local transform
				// relative to the seat.
				transHumanoidActorInstance.SetParent(transSeat, false);

				// 额外的，如果是有骑乘的人物Actor对象实例。需要获取人身上的PlayerAnimEventRedirector组件并将它与坐骑的PlayerPort绑定一起。
				PlayerAnimEventRedirector animRedirector = goHumanoidActorInstance.GetComponent<PlayerAnimEventRedirector>();
				if (animRedirector != null)
				{
					animRedirector.SetTargetPlayerPort(playerPort);
				}
			}

			if (playerPort != null)
			{
				GameObject goHumanoid = null;
				if (bRide)
				{
					goHumanoid = actor.m_ActorInstanceHumanoid.m_GameObject;
				}
				// The humanoid object is passed only when mounted; otherwise null.
				playerPort.Initialize(goHumanoid, actor.m_bIsHero, actor.m_bSyncLoad);
			}

			CapsuleCollider collider = goActor.GetComponent<CapsuleCollider>();
			if (collider != null)
			{
				collider.enabled = true;
			}

			// The agent is turned off while the transform is set and on again afterwards, as in
			// ResetHeroPlayer.
			NavMeshAgent navAgent = actor.GetComponent<NavMeshAgent>();
			if (navAgent != null)
			{
				navAgent.enabled = false;
			}

            // Statues go on the NPC layer and task NPCs of subtype NPCTASK_NEW_BEI on the building
            // layer; all others use the default ground height.
            if (actor.isStatuaryActor) //雕像统一放在（Bit索引）第24层
            {
                goActor.transform.position = Scene.Get3DPosOnLayer(actor.serverPos, (int)LayerInfo.NPC, ValueUtl.m_Scene3DPointHeight);
            }
            else
            {
                NPCActor npc = actor as NPCActor;
                if (npc != null && npc.m_PropertyInfo != null && npc.m_PropertyInfo.SubType == (uint)TaskNPCType.NPCTASK_NEW_BEI)
                {
                    goActor.transform.position = Scene.Get3DPosOnLayer(actor.serverPos, (int)LayerInfo.BUILDING, ValueUtl.m_Scene3DPointHeight);
                }
                else
                {
                    goActor.transform.position = Scene.Get3DPos(actor.serverPos, ValueUtl.m_Scene3DPointHeight);
                }
            }

            goActor.transform.localScale = new Vector3(actor.scale, actor.scale, actor.scale);
			goActor.transform.eulerAngles = actor.eulerAngles;

			if (navAgent != null)
			{
				navAgent.enabled = true;
			}

			actorParam.m_ActorBuilder.Build(actor);

			if (actorParam.m_ActorRootGameObj != null)
			{
				goActor.transform.SetParent(actorParam.m_ActorRootGameObj.transform, false);
			}

			// Left inactive; RefreshScene calls NotifyInSight once the actor is within the sight
			// radius.
			goActor.SetActive(false);
			actor.NotifyInst();

			if (actorParam.m_bIsChangePrefab)//gpubuilder return false,so call here.
			{
				actor.NotifyAfterChangePrefab();
			}
		}

		/// <summary>
		/// Replaces the root for a type. Unlike CreateActorRoot, the new root is not marked
		/// DontDestroyOnLoad.
		/// </summary>
		public void ResetActorRoot(eActorType type)
		{
            GameObject goRoot = mActorRoot[(int)type];
            if (goRoot != null)
            {
                UnityEngine.Object.Destroy(goRoot);
            }

            goRoot = new GameObject();
            goRoot.name = type.ToString();
            mActorRoot[(int)type] = goRoot;
        }

		public void CreateActorRoot(eActorType type)
		{
            GameObject goRoot = new GameObject();
            goRoot.name = type.ToString();
            mActorRoot[(int)type] = goRoot;

			// Survives scene loads, so DestroyActorRoot has to remove it explicitly.
			UnityEngine.Object.DontDestroyOnLoad(goRoot);
		}

        // 当设置修改的时候，需要调用此函数以让所有以存在的Actor更新设置
        protected void _OnEffectLODChanged()
        {
            // Walks both type lists and lets each actor apply the new effect quality.
            int iTypeCount = m_ActorTypes.Length;
            for (int iType = 0; iType < iTypeCount; ++iType)
            {
                eActorType actorType = m_ActorTypes[iType];
                List<SceneActor> actorList = mTypedActors[(int)actorType];
                int actorCount = actorList.Count;
                for (int i = 0; i < actorCount; ++i)
                {
                    SceneActor actor = actorList[i];
                    actor._OnEffectLODChanged();
                }
            }
        }

        /// <summary>
        /// Maps Level to TopRenderExp for table rows fetched by IDs 1 up to the table size. Missing
        /// rows are skipped, and a repeated Level makes Dictionary.Add throw.
        /// </summary>
        private void InitLevelUpInfo()
        {
            m_dicLevelupInfo = new Dictionary<uint, long>();

            GameDataCentre gdc = GameKernel.Get<GameDataCentre>(EServiceType.DataCenter);
            int iTotal = 0;
            if (gdc != null)
            {
                TableData table = gdc.GetTableManager().GetTable<CLevelUpConf>();
                if (table != null)
                {
                    iTotal = table.GetSize();
                }
            }

            for (int i = 0; i < iTotal; ++i)
            {
                // gdc is non-null here, since iTotal stays 0 otherwise.
                CLevelUpConf levelUpConf = gdc.GetTableData<CLevelUpConf>((uint)(i + 1)) as CLevelUpConf;
                if (levelUpConf != null)
                {
                    m_dicLevelupInfo.Add(levelUpConf.Level, levelUpConf.TopRenderExp);
                }
            }
        }

        public Dictionary<uint, long> GetLevelUpInfo()
        {
            return m_dicLevelupInfo;
        }

        /// <summary>
        /// Counts players not hidden by RefreshVisiblePlayerList, the hero included.
        /// </summary>
        private int GetCurVisiblePlayerNum()
        {
            int iAmount = 0;

            List<SceneActor> actorList = mTypedActors[(int)eActorType.ePlayer];
            if (actorList != null)
            {
                for (int i = 0; i < actorList.Count; ++i)
                {
                    SceneActor actor = actorList[i];
                    if (actor != null && !actor.m_IsInvisiableByHideType)
                    {
                        iAmount++;
                    }
                }
            }

            return iAmount;

        }

		/// <summary>
		/// Keeps at most one actor flagged as the auto-combat pick: all flags are cleared, then the
		/// given actor is flagged. Passing null just clears.
		/// </summary>
		public void AutoCombatSelActor(SceneActor actor)
        {
            List<SceneActor> actorList = null;
            for (int actorType = 0; actorType <= 1; actorType++)
            {
                actorList = mTypedActors[actorType];
                if (actorList != null)
                {
                    for (int i = 0; i < actorList.Count; i++)
                    {
                        SceneActor _actor = actorList[i];
                        if (_actor != null && _actor.bShowLev_IsBeenPickByAutoCombat)
                        {
                            _actor.bShowLev_IsBeenPickByAutoCombat = false;
                        }
                    }
                }
            }
            if (actor != null)
            {
                actor.bShowLev_IsBeenPickByAutoCombat = true;
            }
        }

		/// <summary>
		/// Same exclusive-flag pattern, for the player's manual pick.
		/// </summary>
		public void PickOneActor(SceneActor actor)
        {
            List<SceneActor> actorList = null;
            for (int actorType = 0; actorType <= 1; actorType++)
            {
                actorList = mTypedActors[actorType];
                if (actorList != null)
                {
                    for (int i = 0; i < actorList.Count; i++)
                    {
                        SceneActor _actor = actorList[i];
                        if (_actor != null && _actor.bShowLev_IsBeenPickByPlayer)
                        {
                            _actor.bShowLev_IsBeenPickByPlayer = false;
                        }
                    }
                }
            }
            if (actor != null)
            {
                actor.bShowLev_IsBeenPickByPlayer = true;
            }
        }

        // 优化性能考虑，先把场景这一块通用的维护好。
        private void CheckHideAllSceneActor()
        {
            List<SceneActor> actorList = mTypedActors[(int)eActorType.ePlayer];
            for (int i = 0; i < actorList.Count; i++)
            {
                SceneActor actor = actorList[i];
                if (actor != null)
                {
                    Singleton<PKRelationMgr>.Instance.CheckHide(actor);
                }
            }

            List<SceneActor> actorList2 = mTypedActors[(int)eActorType.eNPC];
            for (int i = 0; i < actorList2.Count; i++)
            {
                SceneActor actor = actorList2[i];
                NPCActor npcActor = actor as NPCActor;
                if (npcActor != null)
                {
                    if (npcActor.npcType == ENpcType.NpcType_Monster && npcActor.npcSubType == ENpcMonsterSubType.NpcSubType_Silver_Car)
                    {
                        Singleton<PKRelationMgr>.Instance.CheckHide(actor);
                    }
                }
            }
        }

        /// <summary>
        /// The hero, statues, picked actors and actors whose transform component asks for priority
        /// display are never hidden by the visible-player cap.
        /// </summary>
        public bool CheckCanHide(SceneActor actor)
        {
            if (actor.m_bIsHero)
            {
                return false;
            }

            if (actor.isStatuaryActor) //雕像
            {
                return false;
            }

            if (actor.bShowLev_IsBeenPickByAutoCombat)
            {
                return false;
            }

            if (actor.bShowLev_IsBeenPickByPlayer)
            {
                return false;
            }

            //对于玩家角色，如果持有优先隐藏buf，那么不隐藏。反馈：活动时，发现自己若持有护送时不隐藏
            TransActorComponent transActorComponent = actor.GetActorComponent<TransActorComponent>();
            if (transActorComponent != null)
            {
                if (transActorComponent.IsPriorityDisplay())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Starts at index 0 until SetOptimizationDistanceWhenFPSChange picks another level.
        /// </summary>
        private float m_fCurrOptimizationDistance = m_OptimizationDistances[0]; //根进工程所属机器优化Actor所需的距离

        public void SetOptimizationDistanceWhenFPSChange(eFPSType eType)
        {
            m_fCurrOptimizationDistance = m_OptimizationDistances[(int)eType];
        }


        /// <summary>
        /// Enforces the quality setting's visible-player cap by flagging excess players
        /// m_IsInvisiableByHideType, in five passes from least to most important. Each pass ends
        /// the method once enough players are hidden; nothing here clears the flag.
        /// </summary>
        private void RefreshVisiblePlayerList()
        {
            // 玩家每次移动花费会比较大。
            this.CheckHideAllSceneActor();

            GraphicQualitySettings currentQualityLevel = Singleton<PerformanceDetector>.Instance.GetCurrentGraphicQualitySettings();

            //20130713:战场地图，在场景出现的Player如果数量比较多的话(如20个)帧率下降得特别厉害，PerformanceDotor和GTask都抓不到这个case
            {
                int iCurPlayerLen = this.GetCurVisiblePlayerNum();

                if (iCurPlayerLen > currentQualityLevel.m_nMaxVisibleActorCount)
                {
                    // For example, 25 visible players with a cap of 20 need 5 hidden.
                    int iPlayerNeedHide = iCurPlayerLen - currentQualityLevel.m_nMaxVisibleActorCount; //应隐藏的玩家数量

                    List<SceneActor> actorList = mTypedActors[(int)(eActorType.ePlayer)];

                    if (actorList != null)
                    {
                        SceneActor sceneActor;
                        //① 隐藏玩家实体(优先隐藏非好友的和场景模型,任务状态在场景中不同态处理的玩家)
                        for (int i=0; i < actorList.Count; i++)
                        {
                            sceneActor = actorList[i];
                            // Pass 1: not fighting, and farther than the FPS-based squared
                            // distance.
                            if (sceneActor != null && this.CheckCanHide(sceneActor) && !sceneActor.m_IsInvisiableByHideType && !sceneActor.bShowLev_IsActtacker_Acttacking && !sceneActor.bShowLev_IsActtacker_Acttacked && sceneActor.mDistSq > m_fCurrOptimizationDistance)
                            {
                                sceneActor.m_IsInvisiableByHideType = true;

                                iPlayerNeedHide--;
                                if (iPlayerNeedHide <= 0)
                                {
                                    return;
                                }
                            }
                        }
                        //② 隐藏玩家实体(优先隐藏非好友的)
                        for (int i = 0; i < actorList.Count; i++)
                        {
                            sceneActor = actorList[i];
                            // Pass 2: not fighting and not a team member, at any distance.
                            if (sceneActor != null && this.CheckCanHide(sceneActor) && !sceneActor.m_IsInvisiableByHideType && !sceneActor.bShowLev_IsActtacker_Acttacking && !sceneActor.bShowLev_IsActtacker_Acttacked && !Singleton<TeamSys>.Instance.IsTeamMember(sceneActor.Attribute.GetUlongAttribute((int)ActorAttributeExtend.RoleId)))
                            {
                                sceneActor.m_IsInvisiableByHideType = true;

                                iPlayerNeedHide--;
                                if (iPlayerNeedHide <= 0)
                                {
                                    return;
                                }
                            }
                        }
                        //③ 隐藏玩家实体(优先隐藏被攻击者中非好友的)
                        for (int i = 0; i < actorList.Count; i++)
                        {
                            sceneActor = actorList[i];
                            // Pass 3: being attacked but not attacking, and not a team member.
                            if (sceneActor != null && this.CheckCanHide(sceneActor) && !sceneActor.m_IsInvisiableByHideType && !sceneActor.bShowLev_IsActtacker_Acttacking && sceneActor.bShowLev_IsActtacker_Acttacked && !Singleton<TeamSys>.Instance.IsTeamMember(sceneActor.Attribute.GetUlongAttribute((int)ActorAttributeExtend.RoleId)))
                            {
                                sceneActor.m_IsInvisiableByHideType = true;

                                iPlayerNeedHide--;
                                if (iPlayerNeedHide <= 0)
                                {
                                    return;
                                }
                            }
                        }
                        //④ 隐藏玩家实体(优先隐藏被攻击者的)
                        for (int i = 0; i < actorList.Count; i++)
                        {
                            sceneActor = actorList[i];
                            // Pass 4: being attacked but not attacking, team members included.
                            if (sceneActor != null && this.CheckCanHide(sceneActor) && !sceneActor.m_IsInvisiableByHideType && !sceneActor.bShowLev_IsActtacker_Acttacking && sceneActor.bShowLev_IsActtacker_Acttacked)
                            {
                                sceneActor.m_IsInvisiableByHideType = true;

                                iPlayerNeedHide--;
                                if (iPlayerNeedHide <= 0)
                                {
                                    return;
                                }
                            }
                        }
                        //⑤ 隐藏玩家实体(优先隐藏攻击和被攻击者的)
                        for (int i = 0; i < actorList.Count; i++)
                        {
                            sceneActor = actorList[i];
                            // Pass 5: both attacking and attacked. Players that attack without
                            // being attacked match no pass and stay visible.
                            if (sceneActor != null && this.CheckCanHide(sceneActor) && !sceneActor.m_IsInvisiableByHideType && sceneActor.bShowLev_IsActtacker_Acttacking && sceneActor.bShowLev_IsActtacker_Acttacked)
                            {
                                sceneActor.m_IsInvisiableByHideType = true;

                                iPlayerNeedHide--;
                                if (iPlayerNeedHide <= 0)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region 针对Player和NPC类型的ActorManger::ActorInstance
        /// <summary>
        /// Stops the actor's current move. With bNotifyServer, the server is sent a one-point path
        /// at the actor's current position.
        /// </summary>
        public void StopAssistMove(SceneActor actor, bool bNotifyServer)
        {
            if (actor == null)
            {
                return;
            }

            // Online, an active move-skill flag on the current cast is cleared before the move
            // action ends.
            if ((int)(GameKernel.m_GameMode) == (int)EGameMode.OnlinePlay)
            {
                SkillAction skillAction = actor.GetAction<SkillAction>(eActorActionType.eActionSkill);
                if (skillAction != null)
                {
                    CastSkillEvent ev = skillAction.CurCastEvent;
                    if (ev != null && ev.m_MoveSkillPara != null && ev.m_MoveSkillPara.bMoveSkill)
                    {
                        ev.m_MoveSkillPara.bMoveSkill = false;
                    }
                }
            }

            MoveAction moveAction = actor.GetAction<MoveAction>(eActorActionType.eActionMove);
            if (moveAction != null && moveAction.InEffecting())
            {
                moveAction.End();
            }

            if (bNotifyServer)
            {
                if (actor.m_lstToSvrMovePath == null)
                {
                    actor.m_lstToSvrMovePath = new List<Point2D>();
                }
                else
                {
                    actor.m_lstToSvrMovePath.Clear();
                }

                actor.m_lstToSvrMovePath.Add(Scene.Get2DPosForServer(actor.position));

                this.SendAssitMovePath(actor);
            }
        }

        /// <summary>
        /// control local NPC or player actor.
        /// 
        /// 这个函数需要从场景所有actor里面拿出来，因为npcManager的activeActor也会管理player
        /// </summary>
        /// <param name="actor"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public eNpcMoveRes ReqMoveToPosition(SceneActor actor, Vector3 pos)
        {
            // Validates and paths a move for a locally controlled actor, sends the path to the
            // server, then starts the local MoveToEvent.
            if (actor == null)
            {
                return eNpcMoveRes.OTHER_FAIL_REASON;
            }

            // Requests less than 0.2 s apart fail. The interval is reset once a request passes
            // this check, even if a later check fails.
            if (actor.m_SendMoveRequireInterval < 0.2f)
            {
                return eNpcMoveRes.OTHER_FAIL_REASON;
            }

            actor.m_SendMoveRequireInterval = 0.0f;

            // Online mode also requires the move event to be valid, and an actor in the skill
            // state to have a current cast that allows movement.
            if ((int)GameKernel.m_GameMode == (int)EGameMode.OnlinePlay)
            {
                ActorEventComponent eventComp = actor.GetActorComponent<ActorEventComponent>();
                if (eventComp != null && !eventComp.CheckValid(typeof(MoveToEvent)))
                {
                    return eNpcMoveRes.OTHER_FAIL_REASON;
                }

                ActorStateComponent stateComp = actor.GetActorComponent<ActorStateComponent>();
                SkillAction skillAction = actor.GetAction<SkillAction>(eActorActionType.eActionSkill);
                if (stateComp != null && stateComp.IsInState(EnmActorStateFlag.ENM_STATE_ID_SKILL))
                {
                    CastSkillEvent ev = (skillAction == null) ? null : skillAction.CurCastEvent;
                    if (ev != null)
                    {
                        if (!ev.m_skillReferenced.canMoveFlag)
                        {
                            return eNpcMoveRes.OTHER_FAIL_REASON;
                        }
                    }
                    else
                    {
                        return eNpcMoveRes.OTHER_FAIL_REASON;
                    }
                }

                ActorActionComponent actionComp = actor.GetActorComponent<ActorActionComponent>();
                if (actionComp != null && actionComp.TryDoAction(eActorActionType.eActionMove, typeof(MoveToEvent)) < 0)
                {
                    return eNpcMoveRes.OTHER_FAIL_REASON;
                }
            }

            if (actor.m_NavPath == null)
            {
                actor.m_NavPath = new NavMeshPath();
            }

            // 检验寻路路径是否可达
            if (!CalculateNavmeshPath(actor.position, actor.m_Hit, ref pos, ref actor.m_NavPath))
            {
                return eNpcMoveRes.NOT_REACHABLE;
            }

            if (actor.m_lstToSvrMovePath == null)
            {
                actor.m_lstToSvrMovePath = new List<Point2D>();
            }
            if (actor.m_lstMovePath == null)
            {
                actor.m_lstMovePath = new List<Vector3>();
            }

            // NavMesh.CalculatePath -> Nav.corners[0]为角色的起始点
            if (actor.m_NavPath != null &&
                actor.m_NavPath.corners != null && actor.m_NavPath.corners.Length > 0
                && actor.m_lstMovePath != null && actor.m_lstToSvrMovePath != null)
            {
                // corners maxnum is 8 by defalut.
                int SendMaxNum = actor.m_NavPath.corners.Length <= ValueUtl.MovePathLen ? actor.m_NavPath.corners.Length : ValueUtl.MovePathLen;
                actor.m_lstToSvrMovePath.Clear();
                actor.m_lstMovePath.Clear();

                for (int i = 1; i < SendMaxNum; ++i)
                {
                    actor.m_lstMovePath.Add(actor.m_NavPath.corners[i]);

                    Point2D pos2d = Scene.Get2DPosForServer(actor.m_NavPath.corners[i]);
                    actor.m_lstToSvrMovePath.Add(pos2d);
                }

                this.SendAssitMovePath(actor);

                // NPC移动
				float moveSpeed = 5.8f;
				// MoveSpeed is stored in hundredths, so 580 gives 5.8; the 5.8 default is always
				// overwritten.
				moveSpeed = actor.Attribute.GetIntAttribute((int)ActorAttributeExtend.MoveSpeed) * 0.01f;

                MoveToEvent ev = actor.GetNewActionEvent<MoveToEvent>(eActorActionType.eActionMove);
                if (ev != null)
                {
                    ev.movePaths = actor.m_lstMovePath.ToArray();
					ev.speed = moveSpeed;
					ev.adjustSpeed = moveSpeed;
                    ev.bNeedEffection = true;
                    actor.DoAction(ev);
                }
            }

            return eNpcMoveRes.SUCCESS;
        }

        /// <summary>
        /// Sets the hide flag, switches the name label to match, and lets the PK relation manager
        /// re-check visibility.
        /// </summary>
        public void SetActorHide(SceneActor actor, bool bHide)
        {
            if (actor == null)
            {
                return;
            }

            actor.m_bHide = bHide;
			UINameLabelManager.GetInstance().SetNameLableActive(actor, !bHide);

			Singleton<PKRelationMgr>.Instance.CheckHide(actor);
        }

        // YLM-1888 计算寻路的路径
        // 在调整Y轴高度前，取值的(x, z)坐标总是Y轴最低处，因为传入的转换Y轴高度的函数中存在取得x上下范围内的Y坐标。
        private bool CalculateNavmeshPath(Vector3 pos, RaycastHit hit, ref Vector3 destination, ref NavMeshPath path)
        {
            bool ret = false;

            // 寻路算法
            // NavMesh.CalculatePath中的起始点是不可达点，而path.corners[0]是真正的可达点
            NavMesh.CalculatePath(pos, destination, NavMesh.AllAreas, path);
            if (path.corners.Length < 2)
            {
                return ret;
            }

            for (int i = 0; i < path.corners.Length - 1; ++i)
            {
                Vector3 corner0 = path.corners[i];
                Vector3 corner1 = path.corners[i + 1];

                float realDistance = Vector3.Distance(corner0, corner1);
                if (Physics.Raycast(corner0, (corner1 - corner0).normalized, out hit, realDistance, 1 << (int)(LayerInfo.OBSTACLE)))
                {
                    Vector3 newDestination = corner0;
                    realDistance = Scene.CalculateDist2D(corner0, hit.point);
                    if (realDistance > 1.0f)
                    {
                        // For example, a hit 5 units from corner0 gives t = 4/5, a point 4 units
                        // along the segment.
                        newDestination = Vector3.Lerp(corner0, hit.point, (realDistance - 1.0f) / realDistance);
                        newDestination = Scene.Get3DPos(newDestination, ValueUtl.m_Scene3DPointHeight);
                    }

                    NavMesh.CalculatePath(pos, newDestination, NavMesh.AllAreas, path);
                    destination = newDestination;
                    break;
                }
            }

            // Returns true even after re-pathing, whatever the second CalculatePath produced.
            ret = true;

            return ret;
        }

        /// <summary>
        /// NPCs use the NPC move request keyed by EntityId; any other actor uses the assist move
        /// request. Both carry the path and the current position in server 2D coordinates.
        /// </summary>
        private void SendAssitMovePath(SceneActor actor)
        {
            if (actor == null || actor.m_lstToSvrMovePath == null)
            {
                return;
            }

            List<Point2D> lstPath = actor.m_lstToSvrMovePath;
            if (actor is NPCActor)
            {
                CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_MOVE_NPC);
                msg.stBody.stCSReqNpcMove.ullNpcGid = actor.Attribute.GetUlongAttribute((int)ActorAttributeExtend.EntityId);
                // The path length is narrowed to short.
                msg.stBody.stCSReqNpcMove.nPathLen = (short)(lstPath.Count);
                msg.stBody.stCSReqNpcMove.cWalkStatus = (byte)2;
                msg.stBody.stCSReqNpcMove.nPath = lstPath.ToArray();
                msg.stBody.stCSReqNpcMove.nPosition = Scene.Get2DPosForServer(actor.position);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
            }
            else
            {
                CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_MOVE_ASSIST);
                int nPathLen = lstPath.Count;
                msg.stBody.stCSReqAssistMove.nPathLen = (short)nPathLen;
                msg.stBody.stCSReqAssistMove.cWalkStatus = (byte)3;
                msg.stBody.stCSReqAssistMove.nPath = lstPath.ToArray();
                msg.stBody.stCSReqAssistMove.nPosition = Scene.Get2DPosForServer(actor.position);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
            }
        }
        #endregion

        #region 美女相关
        /// <summary>
        /// Builds a world-space, auto-playing effect at the root dummy from the effect name in the
        /// table row for grilID. Returns null if the data center or the row is missing.
        /// </summary>
        public EffectObject GetFamilyGrilHeadEffect(uint grilID)
        {
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter == null)
            {
                return null;
            }
            resFamilyKuafuGril data = dataCenter.GetTableData<resFamilyKuafuGril>(grilID) as resFamilyKuafuGril;

            if (data == null)
            {
                return null;
            }

            string strEffName = dataCenter.GetBinStringTable<resFamilyKuafuGril>().GetStringByID(data.Eff);
            // The effect name from the string table fills the prefab path under
            // Resources/Effect/Common.
            string strEffPath = string.Format("Resources/Effect/Common/{0}.prefab", strEffName);

            EffectDesc desc = new EffectDesc();
            {
                desc.m_EffectPrefabPath = strEffPath;
                desc.m_eBindPos = eDummyPoint.DM_ROOT;
                desc.m_bInWorldSpace = true;
                desc.m_bManuallyDestroy = false;
                desc.m_bAutoPlay = true;
            }

            return Singleton<EffectManager>.Instance.CreateEffect(desc, null);
        }
        #endregion

        public ActorInstance CreateSimpleActorInstance(string resourcePath, eActorType actorType, bool bRide = false, InitializeInstanceCallback initCallback = null, ReuseInstanceCallback reuseCallback = null, 
            object param = null, bool bSyncLoad = true, ResourceRefCallback resourceRefCallback = null)
        {
            // An asynchronous request without both callbacks is logged but still made.
            if (!bSyncLoad)
            {
                if (initCallback == null || reuseCallback == null)
                {
                    Debug.Error("Asynchronously create actor instance need initCallback and reuseCallback. resourcePath={0}", resourcePath);
                }
            }

            // Unless a callback is given or the type is eNA, the ride or humanoid handler is
            // chosen by bRide so the model's assets get registered.
            if (resourceRefCallback == null && actorType != eActorType.eNA)
            {
                if (bRide)
                {
                    resourceRefCallback = new ResourceRefCallback(this._OnRideResourceRefChange);
                }
                else
                {
                    resourceRefCallback = new ResourceRefCallback(this._OnHumanoidResourceRefChange);
                }
            }

            return m_ActorInstancePool.CreateInstance(resourcePath, initCallback, reuseCallback, param, bSyncLoad, resourceRefCallback, new ResourceRefParam(actorType));
        }

        /// <summary>
        /// Null instances are ignored.
        /// </summary>
        public void DestroySimpleActorInstance(ActorInstance instanceObject, RecycleInstanceCallback recycleCallback = null, object param = null)
        {
            if (instanceObject != null)
            {
                m_ActorInstancePool.DestroyInstance(instanceObject, recycleCallback, param);
            }
        }

        /// <summary>
        /// Custom parameter for resource-reference callbacks; it tells _OnHumanoidResourceRefChange
        /// which type handler to use.
        /// </summary>
        public class ResourceRefParam
        {
            public eActorType m_actorType = eActorType.eNA;

            public ResourceRefParam(eActorType param)
            {
                this.m_actorType = param;
            }

            /// <summary>
            /// Two params are equal when they carry the same actor type.
            /// </summary>
            public override bool Equals(object anotherParam)
            {
                if (object.ReferenceEquals(this, anotherParam))
                {
                    return true;
                }

                if (this == null || anotherParam == null)
                {
                    return false;
                }

                ResourceRefParam anotherRefParam = anotherParam as ResourceRefParam;
                if (anotherRefParam == null)
                {
                    return false;
                }

                return this.m_actorType == anotherRefParam.m_actorType;
            }
        }
    }
}
