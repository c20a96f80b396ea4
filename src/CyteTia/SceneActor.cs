using System;
using System.Collections.Generic;
using UnityEngine;
using net;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Base of every actor in the scene: identity, attributes, logical position, skeleton and the
    /// pooled instances that make up its game object, its components and the stage events.
    /// </summary>
    public class SceneActor
    {
        public enum eTypeID
        {
            eTypeID_Hero = 0,
            eTypeID_Monster = 1,
        }

        /// <summary>
        /// Prefabs of one skeleton type: the humanoid, and the ride for mounted skeletons.
        /// </summary>
        public class SkeletonPrefabInfo
        {
            public string m_strHumanoidPrefabPath;
            public string m_strRidePrefabPath;

            public SkeletonPrefabInfo()
            {
            }

            /// <summary>
            /// The ride path defaults to null, for skeletons that have no ride.
            /// </summary>
            public SkeletonPrefabInfo(string strHumanoidPrefabPath, string strRidePrefabPath = null)
            {
                m_strHumanoidPrefabPath = strHumanoidPrefabPath;
                m_strRidePrefabPath = strRidePrefabPath;
            }
        }

        /// <summary>
        /// Static, unlike the other stage events: one handler hears the prefab change of every
        /// actor and must tell them apart by the actor passed in.
        /// </summary>
        public static FastEvent<SceneActorStageEvent> BeforeActorChangePrefabEvent = new FastEvent<SceneActorStageEvent>();
        /// <summary>
        /// Neither Reset nor Release clears these events, so handlers stay attached to a recycled
        /// actor.
        /// </summary>
        public FastEvent<SceneActorStageEvent> AfterActorChangePrefabEvent = new FastEvent<SceneActorStageEvent>();
        public FastEvent<SceneActorStageEvent> ActorDestoryEvent = new FastEvent<SceneActorStageEvent>();
        public FastEvent<SceneActorStageEvent> ActorInstEvent = new FastEvent<SceneActorStageEvent>();
        public FastEvent<SceneActorStageEvent> ActorUnInstEvent = new FastEvent<SceneActorStageEvent>();
        public FastEvent<SceneActorStageEvent> ActorInSightEvent = new FastEvent<SceneActorStageEvent>();
        public FastEvent<SceneActorStageEvent> ActorOutSightEvent = new FastEvent<SceneActorStageEvent>();
        public FastEvent<SceneActorTransformEvent> ActorTransformStart = new FastEvent<SceneActorTransformEvent>();
        public FastEvent<SceneActorTransformEvent> ActorTransformEnd = new FastEvent<SceneActorTransformEvent>();

        public ActorAttribute Attribute = new ActorAttribute();
        public int serialID;
        /// <summary>
        /// Must be set before Init, which gives only ePlayer actors the transform and steal
        /// components; Reset leaves it as it was.
        /// </summary>
        public eActorType type = eActorType.eNA;
        public float scale = 1f;
        /// <summary>
        /// Logical position, kept in step by the position setter and refreshed from the game object
        /// by NotifyUnInst.
        /// </summary>
        public Vector3 serverPos;
        private Vector3 m_eulerAngles;

        /// <summary>
        /// Reset leaves m_bIsHero, m_bSyncLoad, m_bHasNavAgent, m_bAvailable, the equip-job display
        /// fields, isMovable and ForceEffectLOD unchanged; whoever reuses the actor sets them.
        /// </summary>
        public bool m_bIsHero;
        public bool m_bIsAssist;
        public bool m_bIsHeroAssist;
        public bool m_bIsFamilyGril;
        public int m_iAssistId;
        public bool m_bSyncLoad;
        /// <summary>
        /// NavAgent returns null while this is false, without looking for the component.
        /// </summary>
        public bool m_bHasNavAgent;
        public bool m_bRecycled;
        /// <summary>
        /// Set by Init and cleared by Release. It decides whether AddActorComponent initializes a
        /// component at once, and CanAttack requires it on the target.
        /// </summary>
        public bool m_bAvailable;
        public bool m_bHide;
        public bool m_bInterruptGather = true;
        public bool m_bEquipJobDisplayActor;
        public PlayerActor equipJobDisplayActor;
        public bool isStatuaryActor;
        public bool isMovable;
        public bool isInvisble;
        public bool CanBeTarget = true;
        public bool DeadStatus { get; set; }
        /// <summary>
        /// Effect LOD this actor always uses; -1 leaves it to the quality settings.
        /// </summary>
        public int ForceEffectLOD = -1;

        public NameLabel m_nameLabel;
        public bool bCreateNameLabelActive = true;
        public bool m_IsInvisiableByHideType;
        public bool bShowLev_IsActtacker_Acttacking;
        public bool bShowLev_IsActtacker_Acttacked;
        public bool bShowLev_IsBeenPickByAutoCombat;
        public bool bShowLev_IsBeenPickByPlayer;

        /// <summary>
        /// Current drives the prefab info and IsUsingMountedSkeleton, Loaded drives
        /// IsLoadedMountedSkeleton; they can differ while a load is pending. Reset sets all three
        /// to 0, which is no mounted type.
        /// </summary>
        public uint m_CurrentSkeletonType;
        public uint m_LoadingSkeletonType;
        public uint m_LoadedSkeletonType;
        /// <summary>
        /// gameObject reads only these two; the Loaded instances below never become the root here.
        /// </summary>
        public ActorInstance m_ActorInstanceHumanoid;
        public ActorInstance m_ActorInstanceRide;
        public ActorInstance m_LoadedActorInstanceHumanoid;
        public ActorInstance m_LoadedActorInstanceRide;

        public float m_fLastRefreshSceneTime;
        /// <summary>
        /// Squared distance on the ground plane, height ignored: an offset of (3, 5, 4) gives 9 +
        /// 16 = 25.
        /// </summary>
        public float mDistSq;
        /// <summary>
        /// Update only adds deltaTime to this; nothing here resets it.
        /// </summary>
        public float m_SendMoveRequireInterval;
        public NavMeshPath m_NavPath;
        public RaycastHit m_Hit = new RaycastHit();
        /// <summary>
        /// Reused between moves and dropped to null by Reset.
        /// </summary>
        public List<Vector3> m_lstMovePath;
        public List<Point2D> m_lstToSvrMovePath;

        /// <summary>
        /// Components are updated and notified in the order they were added.
        /// </summary>
        private List<BaseActorComponent> m_Components = new List<BaseActorComponent>();
        private float m_fLowFreqTime;
        /// <summary>
        /// With a frame time of 0.2 the low-frequency update runs on every third frame and receives
        /// 0.6, not 0.5.
        /// </summary>
        private const float LowFreqInterval = 0.5f;

        /// <summary>
        /// Registered once for the object's life; Reset does not unregister them. Assigning a new
        /// Attribute would leave these handlers on the old one.
        /// </summary>
        public SceneActor()
        {
            Attribute.OnModifyStringAttributeEvent.RegisterHandler(_OnModifyStringAttr);
            Attribute.OnModifyIntAttributeEvent.RegisterHandler(_OnModifyIntAttr);
            Attribute.OnModifyUlongAttributeEvent.RegisterHandler(_OnModifyUlongAttr);
            Attribute.OnModifyUintAttributeEvent.RegisterHandler(_OnModifyUintAttr);
            Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnModifyLongAttr);
            Attribute.OnModifyByteAttributeEvent.RegisterHandler(_OnModifyByteAttr);
            Attribute.OnModifyShortAttributeEvent.RegisterHandler(_OnModifyShortAttr);
        }

        #region Game object
        /// <summary>
        /// The ride instance is the root when mounted (the humanoid sits on its seat bone),
        /// otherwise the humanoid instance; null while nothing is instantiated.
        /// </summary>
        public GameObject gameObject
        {
            get
            {
                if (m_ActorInstanceRide != null && m_ActorInstanceRide.m_GameObject != null)
                {
                    return m_ActorInstanceRide.m_GameObject;
                }
                return m_ActorInstanceHumanoid == null ? null : m_ActorInstanceHumanoid.m_GameObject;
            }
        }

        /// <summary>
        /// Looks on the root only. While mounted the root is the ride, so components that live on
        /// the humanoid are not found.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            GameObject go = gameObject;
            return go == null ? null : go.GetComponent<T>();
        }

        public PlayerPort playerPort
        {
            get { return GetComponent<PlayerPort>(); }
        }

        public PlayerController playerController
        {
            get { return GetComponent<PlayerController>(); }
        }

        public NavMeshAgent NavAgent
        {
            get { return m_bHasNavAgent ? GetComponent<NavMeshAgent>() : null; }
        }

        /// <summary>
        /// Reads the game object while it exists; otherwise the logical position kept in serverPos,
        /// which is also where a new instance is placed.
        /// </summary>
        public Vector3 position
        {
            get
            {
                GameObject go = gameObject;
                return go == null ? serverPos : go.transform.position;
            }
            set
            {
                serverPos = value;
                GameObject go = gameObject;
                if (go != null)
                {
                    go.transform.position = value;
                }
            }
        }

        public Vector3 eulerAngles
        {
            get
            {
                GameObject go = gameObject;
                return go == null ? m_eulerAngles : go.transform.eulerAngles;
            }
            set
            {
                m_eulerAngles = value;
                GameObject go = gameObject;
                if (go != null)
                {
                    go.transform.eulerAngles = value;
                }
            }
        }

        /// <summary>
        /// Call before anything reads mDistSq.
        /// </summary>
        public void RefreshDistSign(Vector3 heroPos)
        {
            Vector3 d = position - heroPos;
            mDistSq = d.x * d.x + d.z * d.z;
        }
        #endregion

        #region Life cycle
        /// <summary>
        /// Makes the actor usable: registers its components (a recycled actor keeps the ones its
        /// class marks as essential) and initializes every component not yet initialized.
        /// </summary>
        public virtual void Init()
        {
            // Subclass components are added first, so they come before the player components and
            // are initialized before them.
            RegisterActorComponent();
            if (type == eActorType.ePlayer)
            {
                // The type check avoids a second copy when Reset kept one; AddActorComponent only
                // rejects the same instance.
                if (GetActorComponent<TransActorComponent>() == null)
                {
                    AddActorComponent(new TransActorComponent());
                }
                if (GetActorComponent<StealPigActorComonent>() == null)
                {
                    AddActorComponent(new StealPigActorComonent());
                }
            }
            // Reset uninitialized even the kept components, so they are initialized again here.
            // Reset leaves m_bAvailable set, so on a reused actor AddActorComponent may already
            // have initialized a component; the check stops a second Initialize.
            for (int i = 0; i < m_Components.Count; i++)
            {
                if (!m_Components[i].IsInitialized())
                {
                    m_Components[i].Initialize();
                }
            }
            m_bRecycled = false;
            m_bAvailable = true;
        }

        /// <summary>
        /// Subclasses add their components here; it runs before the initialization loop.
        /// </summary>
        public virtual void RegisterActorComponent()
        {
        }

        /// <summary>
        /// Returns true when the component is dropped on Reset; subclasses keep their essential
        /// components for the next use of a recycled actor.
        /// </summary>
        protected virtual bool CheckRemovedActorComponent(BaseActorComponent ac)
        {
            return true;
        }

        /// <summary>
        /// Clears the actor for reuse by the recycle lists.
        /// </summary>
        public virtual void Reset()
        {
            // Walked backwards so RemoveAt does not skip the next component. Kept components are
            // reset and uninitialized too.
            for (int i = m_Components.Count - 1; i >= 0; i--)
            {
                BaseActorComponent ac = m_Components[i];
                ac.Reset();
                ac.UnInitialize();
                if (CheckRemovedActorComponent(ac))
                {
                    m_Components.RemoveAt(i);
                }
            }
            Attribute.ResetActorAttribute();
            serialID = 0;
            scale = 1f;
            serverPos = Vector3.zero;
            m_eulerAngles = Vector3.zero;
            DeadStatus = false;
            m_bIsAssist = false;
            m_bIsHeroAssist = false;
            m_bIsFamilyGril = false;
            m_iAssistId = 0;
            m_bHide = false;
            m_bInterruptGather = true;
            isStatuaryActor = false;
            isInvisble = false;
            CanBeTarget = true;
            m_nameLabel = null;
            bCreateNameLabelActive = true;
            m_IsInvisiableByHideType = false;
            bShowLev_IsActtacker_Acttacking = false;
            bShowLev_IsActtacker_Acttacked = false;
            bShowLev_IsBeenPickByAutoCombat = false;
            bShowLev_IsBeenPickByPlayer = false;
            m_CurrentSkeletonType = 0;
            m_LoadingSkeletonType = 0;
            m_LoadedSkeletonType = 0;
            m_fLastRefreshSceneTime = 0f;
            mDistSq = 0f;
            m_lstMovePath = null;
            m_lstToSvrMovePath = null;
        }

        /// <summary>
        /// Drops the actor for good: its components and the native attribute slot.
        /// </summary>
        public void Release()
        {
            // Unlike Reset, components get no Reset call and the essential ones are dropped as
            // well.
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].UnInitialize();
            }
            m_Components.Clear();
            Attribute.ReleaseNativeObject();
            m_bAvailable = false;
        }

        public void Update()
        {
            float dt = Time.deltaTime;
            m_SendMoveRequireInterval += dt;
            m_fLowFreqTime += dt;
            bool bLowFreq = m_fLowFreqTime >= LowFreqInterval;
            for (int i = 0; i < m_Components.Count; i++)
            {
                BaseActorComponent ac = m_Components[i];
                if (!ac.IsInitialized())
                {
                    // A component added while the actor is not available waits here until Init
                    // initializes it.
                    continue;
                }
                if (ac.updateType == BaseActorComponent.eUpdateType.Normal)
                {
                    ac.Update(dt);
                }
                else if (bLowFreq && ac.updateType == BaseActorComponent.eUpdateType.LowFreq)
                {
                    // Low-frequency components receive the time accumulated since their last run,
                    // not the frame time.
                    ac.Update(m_fLowFreqTime);
                }
            }
            if (bLowFreq)
            {
                // Set to zero rather than reduced by the interval, so the overshoot past 0.5 is
                // dropped.
                m_fLowFreqTime = 0f;
            }
        }

        public void NotifyCreateActor()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnActorCreate(this);
            }
        }

        /// <summary>
        /// Components are told before the event's handlers.
        /// </summary>
        public void NotifyDestory()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnActorDestroy(this);
            }
            ActorDestoryEvent.Invoke(this);
        }

        public virtual void NotifyInst()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnActorInst(this);
            }
            ActorInstEvent.Invoke(this);
        }

        /// <summary>
        /// Keeps the place and facing of the game object about to go, so the actor stays where it
        /// was without one.
        /// </summary>
        public virtual void NotifyUnInst()
        {
            GameObject go = gameObject;
            if (go != null)
            {
                // Read before the components are told, while the game object still exists.
                serverPos = go.transform.position;
                m_eulerAngles = go.transform.eulerAngles;
            }
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnActorUnInst(this);
            }
            ActorUnInstEvent.Invoke(this);
        }

        public void NotifyInSight()
        {
            GameObject go = gameObject;
            if (go != null)
            {
                // Activated before the components are told, so they see an active object.
                go.SetActive(true);
            }
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnActorInSight(this);
            }
            ActorInSightEvent.Invoke(this);
        }

        public void NotifyOutSight()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnActorOutSight(this);
            }
            ActorOutSightEvent.Invoke(this);
            GameObject go = gameObject;
            if (go != null)
            {
                // Deactivated only after components and handlers have run, so they still see an
                // active object.
                go.SetActive(false);
            }
        }

        public void NotifyBeforeChangePrefab()
        {
            BeforeActorChangePrefabEvent.Invoke(this);
        }

        public void NotifyAfterChangePrefab()
        {
            AfterActorChangePrefabEvent.Invoke(this);
        }

        public void _OnEffectLODChanged()
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnEffectLodChanged();
            }
        }
        #endregion

        #region Components and actions
        /// <summary>
        /// A component added to a live actor is initialized at once; during registration Init
        /// initializes them in the order they were added.
        /// </summary>
        public void AddActorComponent(BaseActorComponent ac)
        {
            // Ignores the same instance twice. Two instances of one type are both kept, and
            // GetActorComponent returns the first.
            if (ac == null || m_Components.Contains(ac))
            {
                return;
            }
            // The owner is set before Initialize, so the component can reach the actor during it.
            ac.SetOwner(this);
            m_Components.Add(ac);
            if (m_bAvailable)
            {
                ac.Initialize();
                // A component added after instantiation missed NotifyInst, so it is sent
                // OnActorInst now; it gets no OnActorInSight.
                if (gameObject != null)
                {
                    ac.OnActorInst(this);
                }
            }
        }

        public T GetActorComponent<T>() where T : BaseActorComponent
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                // Matches subclasses of T too; the first in add order wins. Each call scans the
                // whole list.
                T ac = m_Components[i] as T;
                if (ac != null)
                {
                    return ac;
                }
            }
            return null;
        }

        /// <summary>
        /// Without an action component these helpers return null or false rather than failing.
        /// </summary>
        public T GetAction<T>(eActorActionType eType) where T : BaseAction
        {
            ActorActionComponent comp = GetActorComponent<ActorActionComponent>();
            return comp == null ? null : comp.GetAction<T>(eType);
        }

        public BaseAction GetAction(eActorActionType eType)
        {
            ActorActionComponent comp = GetActorComponent<ActorActionComponent>();
            return comp == null ? null : comp.GetAction(eType);
        }

        public T GetNewActionEvent<T>(eActorActionType eType) where T : BaseActorActionEvent, new()
        {
            ActorActionComponent comp = GetActorComponent<ActorActionComponent>();
            return comp == null ? null : comp.GetNewActionEvent<T>(eType);
        }

        public bool DoAction(BaseActorActionEvent vEvent)
        {
            ActorActionComponent comp = GetActorComponent<ActorActionComponent>();
            return comp != null && comp.DoAction(vEvent);
        }

        public bool DoSavedAction()
        {
            ActorActionComponent comp = GetActorComponent<ActorActionComponent>();
            return comp != null && comp.DoSavedAction();
        }

        public bool DoCmd(ActionBehaviorEvent actorEvent)
        {
            ActorEventComponent comp = GetActorComponent<ActorEventComponent>();
            return comp != null && comp.DoCmd(actorEvent);
        }

        public bool IsFighting()
        {
            IsFightingActorComponent comp = GetActorComponent<IsFightingActorComponent>();
            return comp != null && comp.isFighting;
        }

        // Attribute changes reach every component; the transform attribute also starts or ends a
        // transformation.
        private void _OnModifyStringAttr(int id, string o, string n) { for (int i = 0; i < m_Components.Count; i++) m_Components[i].OnModifyStringAttribute(id, o, n); }
        private void _OnModifyUlongAttr(int id, ulong o, ulong n) { for (int i = 0; i < m_Components.Count; i++) m_Components[i].OnModifyUlongAttribute(id, o, n); }
        private void _OnModifyUintAttr(int id, uint o, uint n) { for (int i = 0; i < m_Components.Count; i++) m_Components[i].OnModifyUintAttribute(id, o, n); }
        private void _OnModifyLongAttr(int id, long o, long n) { for (int i = 0; i < m_Components.Count; i++) m_Components[i].OnModifyLongAttribute(id, o, n); }
        private void _OnModifyByteAttr(int id, byte o, byte n) { for (int i = 0; i < m_Components.Count; i++) m_Components[i].OnModifyByteAttribute(id, o, n); }
        private void _OnModifyShortAttr(int id, short o, short n) { for (int i = 0; i < m_Components.Count; i++) m_Components[i].OnModifyShortAttribute(id, o, n); }

        private void _OnModifyIntAttr(int id, int o, int n)
        {
            for (int i = 0; i < m_Components.Count; i++)
            {
                m_Components[i].OnModifyIntAttribute(id, o, n);
            }
            // Generic handlers run first. A change from form 3 to form 5 ends 3 and then starts 5;
            // from 0 it only starts, to 0 it only ends.
            if (id == (int)EFighterAttr.FA_TRANSFIGURE && o != n)
            {
                if (o != 0)
                {
                    for (int i = 0; i < m_Components.Count; i++) m_Components[i].OnTransEnd(this, o);
                    ActorTransformEnd.Invoke(this, o);
                }
                if (n != 0)
                {
                    for (int i = 0; i < m_Components.Count; i++) m_Components[i].OnTransStart(this, n);
                    ActorTransformStart.Invoke(this, n);
                }
            }
        }
        #endregion

        #region Movement
        /// <summary>
        /// Walks along a server path: the points are in centimetres on the ground plane.
        /// </summary>
        public void OnMove(ActorMovePath movePath)
        {
            OnMove(movePath, (int)ENM_WalkStatus.ENM_WalkStatus_Run_NotWeapon);
        }

        /// <summary>
        /// The actor runs when the walk status is a run, else it walks.
        /// </summary>
        public void OnMove(ActorMovePath movePath, int walkStatus)
        {
            if (movePath == null)
            {
                return;
            }
            // Only ENM_WalkStatus_Run_NotWeapon sets bRun; every other value walks. The path is
            // the single target point.
            _MoveAlong(new Point2D[] { movePath.stPosition }, movePath.iSpeed, walkStatus == (int)ENM_WalkStatus.ENM_WalkStatus_Run_NotWeapon);
        }

        public void OnMove(CSNotifyHeroMove moveInfo)
        {
            if (moveInfo == null)
            {
                return;
            }
            // The count is clamped to the array, so an oversized nPathLen cannot overrun it. Zero
            // or negative falls back to nPosition as the only point.
            int pathLen = Math.Min((int)moveInfo.nPathLen, moveInfo.nPath.Length);
            Point2D[] path = new Point2D[pathLen > 0 ? pathLen : 1];
            if (pathLen > 0)
            {
                Array.Copy(moveInfo.nPath, path, pathLen);
            }
            else
            {
                path[0] = moveInfo.nPosition;
            }
            // Hero move notifications always run.
            _MoveAlong(path, moveInfo.iSpeed, true);
        }

        private void _MoveAlong(Point2D[] path, int iSpeed, bool bRun)
        {
            MoveToEvent ev = GetNewActionEvent<MoveToEvent>(eActorActionType.eActionMove);
            if (ev == null)
            {
                // Without a move event the actor jumps to the last point; a null last point leaves
                // it where it is.
                if (path.Length > 0 && path[path.Length - 1] != null)
                {
                    Point2D last = path[path.Length - 1];
                    // Centimetres to metres: x = 12345 gives 123.45. The height is left to
                    // Scene.Get3DPos.
                    position = Scene.Get3DPos(new Vector3(last.x / 100.0f, 0.0f, last.z / 100.0f));
                }
                return;
            }
            if (m_lstMovePath == null)
            {
                m_lstMovePath = new List<Vector3>();
            }
            // ToArray below copies the list, so clearing it later, as OnAbortMove does, leaves the
            // event's path intact.
            m_lstMovePath.Clear();
            for (int i = 0; i < path.Length; i++)
            {
                // Null points are skipped; a path of only nulls gives the event an empty path.
                if (path[i] != null)
                {
                    m_lstMovePath.Add(Scene.Get3DPos(new Vector3(path[i].x / 100.0f, 0.0f, path[i].z / 100.0f)));
                }
            }
            // Scaled like the coordinates: 350 gives 3.5.
            float speed = iSpeed * 0.01f;
            ev.movePaths = m_lstMovePath.ToArray();
            ev.speed = speed;
            ev.adjustSpeed = speed;
            ev.bRun = bRun;
            ev.bNeedEffection = true;
            DoAction(ev);
        }

        public void StopMove()
        {
            MoveAction moveAction = GetAction<MoveAction>(eActorActionType.eActionMove);
            if (moveAction != null && moveAction.InEffecting())
            {
                moveAction.End();
            }
        }

        public bool CalculateMovePath(Vector3 from, Vector3 to, out NavMeshPath path)
        {
            path = new NavMeshPath();
            // Also true for a partial path; path.status tells whether it is complete. path is
            // never null on return.
            return NavMesh.CalculatePath(from, to, NavMesh.AllAreas, path);
        }

        public void OnAbortMove(SceneActor sender, MoveToEvent me)
        {
            if (m_lstMovePath != null)
            {
                m_lstMovePath.Clear();
            }
        }

        /// <summary>
        /// The hero holds still while a looped skill plays and may move again when it ends.
        /// </summary>
        public void OnStartSkillLoop(SceneActor sender, CastSkillEvent castEvent)
        {
            // The move is ended first, so no move still in progress outlasts isMovable being
            // cleared.
            StopMove();
            isMovable = false;
        }

        public void OnAbortSkillLoop(SceneActor sender, CastSkillEvent castEvent)
        {
            isMovable = true;
        }
        #endregion

        #region Skeleton
        public virtual SkeletonPrefabInfo GetSkeletonPrefabInfo(uint nSkeletonType)
        {
            return null;
        }

        public SkeletonPrefabInfo GetCurrentSkeletonPrefabInfo()
        {
            return GetSkeletonPrefabInfo(m_CurrentSkeletonType);
        }

        /// <summary>
        /// Ordinary mounts are 51..69, felid mounts 71..82 and the flying mounts 91..94.
        /// </summary>
        public static bool IsMountedSkeletonType(uint nSkeletonType)
        {
            return (nSkeletonType > 50u && nSkeletonType < 70u) || (nSkeletonType > 70u && nSkeletonType < 83u)
                || (nSkeletonType >= 91u && nSkeletonType <= 94u);
        }

        public bool IsUsingMountedSkeleton()
        {
            return IsMountedSkeletonType(m_CurrentSkeletonType);
        }

        public bool IsLoadedMountedSkeleton()
        {
            return IsMountedSkeletonType(m_LoadedSkeletonType);
        }

        /// <summary>
        /// Only ordinary and felid mounts take a ride skin; the flying mounts have fixed prefabs.
        /// </summary>
        public bool CanChangeRideSkinSkeletonType()
        {
            return m_CurrentSkeletonType > 50u && m_CurrentSkeletonType < 83u && m_CurrentSkeletonType != 70u;
        }
        #endregion

        #region Relations
        public virtual bool CanBeSkillCastingTarget(SceneActor actor)
        {
            return true;
        }

        public bool CanAttack(SceneActor target)
        {
            // Null is checked first. CanBeSkillCastingTarget is virtual, asked of the target with
            // this actor as caster, and runs last. PK relations are not checked here.
            return target != null && target != this && target.m_bAvailable && target.CanBeTarget && !target.DeadStatus
                && target.CanBeSkillCastingTarget(this);
        }

        public virtual bool IsHighQuality()
        {
            return false;
        }

        public virtual bool IsFarDistanceRefreshActor()
        {
            return false;
        }

        public bool IsVirutalActor()
        {
            return GetActorComponent<VirtualActorComponent>() != null;
        }

        public ENMCountryID GetCountryId()
        {
            return (ENMCountryID)Attribute.GetByteAttribute((int)EntityAttr.BASE_COUNTRY);
        }

        /// <summary>
        /// An assist actor's master is the actor of its master role; others are their own master.
        /// </summary>
        public SceneActor GetMaster()
        {
            if (m_bIsAssist)
            {
                IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                ulong masterRoleId = Attribute.GetUlongAttribute((int)ActorAttributeExtend.MasterRoleId);
                // Falls back to the actor itself when the manager is missing, the master id is 0
                // or the master is not loaded, so callers cannot tell these apart.
                SceneActor master = (actorMgr == null || masterRoleId == 0) ? null : actorMgr.GetActorByRoleId(masterRoleId);
                if (master != null)
                {
                    return master;
                }
            }
            return this;
        }

        /// <summary>
        /// True when this actor was conjured by a skill of the given actor.
        /// </summary>
        public bool IsActorConjureNpc(SceneActor caster)
        {
            if (caster == null)
            {
                return false;
            }
            ulong owner = Attribute.GetUlongAttribute((int)AttributeDefine.OwnerCasterRoleID);
            // An owner of 0 never matches, so an unowned actor is not counted as conjured by a
            // caster whose role id is 0.
            return owner != 0 && owner == caster.Attribute.GetUlongAttribute((int)ActorAttributeExtend.RoleId);
        }

        /// <summary>
        /// 1: a camp NPC of a QunYing battle named only while selected; 0: everything else.
        /// </summary>
        public int GetQunyingType()
        {
            NPCActor npc = this as NPCActor;
            if (npc != null && npc.m_PropertyInfo != null && WarBattleSystem.IsInQunYingBattle()
                && npc.npcType == ENpcType.NpcType_NPC)
            {
                return 1;
            }
            return 0;
        }
        #endregion

        #region Name label
        public virtual void SetLabelName(bool bCreate = false)
        {
            if (m_bHide)
            {
                UINameLabelManager.GetInstance().SetNameLableActive(this, false);
            }
        }

        /// <summary>
        /// Players: the hero and statues white, players the hero may attack red, others green.
        /// </summary>
        public eGameTextColor CheckPlayerNameColor(PlayerActor player)
        {
            if (player == null || player.m_bIsHero || player.isStatuaryActor)
            {
                return eGameTextColor.White;
            }
            return _IsEnemyOfHero(player) ? eGameTextColor.Red : eGameTextColor.Green;
        }

        /// <summary>
        /// NPCs: monsters the hero may attack red, everything else white.
        /// </summary>
        public eGameTextColor CheckNpcNameColor(NPCActor npc)
        {
            if (npc == null || npc.m_PropertyInfo == null)
            {
                return eGameTextColor.White;
            }
            return (npc.npcType == ENpcType.NpcType_Monster && _IsEnemyOfHero(npc)) ? eGameTextColor.Red : eGameTextColor.White;
        }

        /// <summary>
        /// NPCs owned by a player (escorts, conjured monsters) take their owner's colour: green
        /// for the hero's own, red when the owner is an enemy; white when there is no owner.
        /// </summary>
        public eGameTextColor CheckNpcNameColorByOnwer(NPCActor npc)
        {
            if (npc == null)
            {
                return eGameTextColor.White;
            }
            ulong owner = npc.Attribute.GetUlongAttribute((int)AttributeDefine.OwnerCasterRoleID);
            if (owner == 0)
            {
                return eGameTextColor.White;
            }
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor ownerActor = actorMgr == null ? null : actorMgr.GetActorByRoleId(owner);
            if (ownerActor == null)
            {
                return eGameTextColor.White;
            }
            // An owner that is neither the hero nor attackable gives white, as does an owner the
            // actor manager cannot find.
            return ownerActor.m_bIsHero ? eGameTextColor.Green : (_IsEnemyOfHero(ownerActor) ? eGameTextColor.Red : eGameTextColor.White);
        }

        /// <summary>
        /// In a battle the name shows the side: the hero's side blue, the other side red.
        /// </summary>
        public void ChangeNameLabelInBattle()
        {
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = actorMgr == null ? null : actorMgr.GetHero();
            byte battleFlag = Attribute.GetByteAttribute((int)EntityAttr.BASE_BATTLE_FLAG_STATE);
            // With no hero the name shows red. Flags are compared as bytes, so two actors both at
            // 0 count as the same side.
            bool bSameSide = hero != null && hero.Attribute.GetByteAttribute((int)EntityAttr.BASE_BATTLE_FLAG_STATE) == battleFlag;
            UINameLabelManager.GetInstance().SetRoleNameColor(this, bSameSide ? eGameTextColor.Blue : eGameTextColor.Red, true);
        }

        private static bool _IsEnemyOfHero(SceneActor actor)
        {
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = actorMgr == null ? null : actorMgr.GetHero();
            IPKRelationMgr pkMgr = (IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr);
            // False when there is no hero or no PK manager, so names fall back to white or green.
            return hero != null && pkMgr != null && pkMgr.IsAttackable(hero, actor);
        }
        #endregion
    }
}
