/*
 * Turns local input into hero movement, skill casts and NPC interaction, and reports hero movement
 * to the game server. PlayerControl is the InputPort callback. A click on a pickable actor goes to
 * HeroPick, which calls back OnSelectEnemy or OnSelectNpc, while other clicks go through
 * MoveToCursor to MoveToPosition. MoveToPosition, FollowPath and MoveOn build a NavMesh path in
 * m_MeshPath, send it through SendMovePath and start a local MoveToEvent on the hero. Each server
 * message carries at most eight points; the rest wait in m_restMoveList until LateUpdate sees the
 * hero near m_relayPosition. Init and Release attach and detach the input, pick and move handlers
 * around enable and disable.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using net;
using DG.Tweening;
using CyteTia.Framework;
using System.Collections.Generic;

namespace CyteTia
{
    public partial class PlayerController : MonoBehaviour
    {
        public int currentSkill = 2;
        /// <summary>
        /// Window in seconds in which a release that misses the floor still raises a screen click,
        /// measured from the previous release.
        /// </summary>
        private const float SCREEN_CLICK_INTERVAL = 1.0f;

        RaycastHit m_Hit = new RaycastHit();
        IGameState m_GState = null;
        private bool bMoving = false;
        public bool isMoving
        {
            get { return bMoving; }
        }
        public void SetMoveFlag(bool bValue)
        {
            this.bMoving = bValue;
        }

        public IGameState GState
        {
            get {
                if (m_GState == null)
                {
                    m_GState = (IGameState)GameKernel.Get(EServiceType.GameState);
                }
                return m_GState;
            }
        }

        /// <summary>
        /// Shared by the MoveToCursor and CheckHeroPick raycasts; each call overwrites it.
        /// </summary>
        private RaycastHit floorHit;
        private int floorMask;
        /// <summary>
        /// Reused as the planning buffer whenever SendMovePath is given no path.
        /// </summary>
        public NavMeshPath m_navMeshPath = new NavMeshPath();
        public float camRayLength = 100.0f; // The length of the ray from the camera into the scene.
        /// <summary>
        /// Set in Init together with floorMask: floor clicks hit the logicStage layer, actor picks
        /// hit the ActorStage layer.
        /// </summary>
        private int pickMask;

        /// <summary>
        /// Both effects are filled by the asynchronous loads in PlayerBuilder.OnPlayerActorInst and
        /// destroyed in DestroyFoot.
        /// </summary>
        public Transform m_GuideEffect;
        public Transform m_dirctionEffect;
        public Transform bookEffect;
        private PlayerPort cmdPort = null;
        private ActorEventComponent m_actorEventPort = null;
        private SkillAction m_skillAction = null;
        private IsFightingActorComponent m_IsFightingComponent = null;
        private GamePaddle m_gamePaddle = null;
        private bool bSelecting = false;

        /// <summary>
        /// Looked up lazily through the actor manager. OnDisable clears it, so it is fetched again
        /// after the next enable.
        /// </summary>
        ActorEventComponent actorEventPort
        {
            get
            {
                if (m_actorEventPort == null)
                {
                    SceneActor actor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetActorByGameObject(gameObject, eActorType.eNA);
                    if (actor != null)
                    {
                        m_actorEventPort = actor.GetActorComponent<ActorEventComponent>();
                    }
                }
                return m_actorEventPort;
            }
        }
        /// <summary>
        /// Searches by scene path, trying the stable path first and then the clone under the UI
        /// root, and links the paddle back to this controller. If neither path exists it stays null
        /// and the search repeats on every get.
        /// </summary>
        public GamePaddle GamePaddle
        {
            get
            {
                if (m_gamePaddle == null)
                {
                    GameObject paddleGameObj = GameObject.Find("PaddleUI_Stable/Trigger/PaddleBackface");
                    if (paddleGameObj == null)
                    {
                        paddleGameObj = GameObject.Find("UIRoot_YL/StableUI/PaddleUI_Stable(Clone)/Trigger/PaddleBackface");
                    }
                    if (paddleGameObj != null)
                    {
                        m_gamePaddle = paddleGameObj.GetComponent<GamePaddle>();
                        m_gamePaddle.PlayerController = this;
                    }
                }
                return m_gamePaddle;
            }
            set
            {
                m_gamePaddle = value;
            }
        }

        /// <summary>
        /// Same lookup as the GamePaddle getter, but it always searches and replaces any cached
        /// paddle; Init calls it.
        /// </summary>
        private void SetGamePaddle()
        {
            GameObject paddleGameObj = GameObject.Find("PaddleUI_Stable/Trigger/PaddleBackface");
            if (paddleGameObj == null)
            {
                paddleGameObj = GameObject.Find("UIRoot_YL/StableUI/PaddleUI_Stable(Clone)/Trigger/PaddleBackface");
            }
            if (paddleGameObj != null)
            {
                m_gamePaddle = paddleGameObj.GetComponent<GamePaddle>();
                m_gamePaddle.PlayerController = this;
            }
        }

        /// <summary>
        /// Taken from the GameObject in Init, or handed in by PlayerBuilder when it adds an agent
        /// later.
        /// </summary>
        public NavMeshAgent navAgent = null;
        /// <summary>
        /// When present, NPC clicks queue track and interact commands, and enemy clicks do nothing
        /// in OnSelectEnemy.
        /// </summary>
        private CmdQueue cmdQue = null;
        /// <summary>
        /// Points of the last planned move: NavMesh corners starting at the start corner, then any
        /// follow points.
        /// </summary>
        public List<Vector3> m_MeshPath = new List<Vector3>();
        /// <summary>
        /// Server points of the batch sent last. A count of exactly eight tells LateUpdate that
        /// more may follow.
        /// </summary>
        private List<Point2D> m_curMoveList = new List<Point2D>();
        /// <summary>
        /// Counts up each frame and is set to -0.5 after a paddle send, so paddle moves reach the
        /// server at least half a second apart.
        /// </summary>
        private float paddle_SendMove_Timer = 0.0f;
        private float move_timer = 0.0f;
        private float m_nextMoveRequestTInterval = 0.0f;

        /// <summary>
        /// World position of the eighth point in the current batch; reaching it triggers the next
        /// batch.
        /// </summary>
        private Vector3 m_relayPosition = Vector3.zero;
        private List<Point2D> m_restMoveList = new List<Point2D>();
        /// <summary>
        /// Squared 2D distance to the relay point on the previous frame. 1e8 stands for no reading
        /// yet, so a first comparison cannot look like moving away.
        /// </summary>
        private float m_lastDistanceSqr = 100000000.0f;
        /// <summary>
        /// 25 squared is a 5-unit radius: inside it, a growing distance to the relay point means
        /// the hero is passing it.
        /// </summary>
        private float m_RemainDistanceSqr = 25.0f;
        public bool m_stopTrying = false;

        public Vector3 LastDirection = Vector3.zero;
        public int m_lastTrySign = 1;
        private bool m_bTick = false;
        private float frequenceTimer = 0.0f;
        private int moveMessagefrequence = 0;
        private Vector3 m_lastPos = Vector3.zero;
        private Vector3 m_lastDirection = Vector3.zero;
        /// <summary>
        /// Seconds since the last MoveToPosition or FollowPath call passed the 0.2 s check; calls
        /// within that time return false.
        /// </summary>
        private float m_SendMoveRequireInterval = 0.0f;

        public Vector3 m_BeforeChangePrefabDestination = Vector3.zero;
        public bool m_bHavePreDestination = false;

        void InitStatesEnum()
        {
        }

        void Awake()
        {
            Init();
        }

        /// <summary>
        /// Runs on Awake and again on every OnEnable. Pick and input handlers are removed before
        /// being added, so repeated runs keep a single subscription for each.
        /// </summary>
        private void Init()
        {
            floorMask = LayerMask.GetMask("logicStage");
            pickMask = LayerMask.GetMask("ActorStage");

            cmdPort = gameObject.GetComponent<PlayerPort>();

            // cmdQue, m_skillAction and m_IsFightingComponent stay null if no actor is registered
            // for this GameObject yet.
            SceneActor actor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetActorByGameObject(gameObject, eActorType.eNA);
            if (actor != null)
            {
                cmdQue = actor.GetActorComponent<CmdQueue>();
                m_skillAction = actor.GetAction<SkillAction>(eActorActionType.eActionSkill);
                m_IsFightingComponent = actor.GetActorComponent<IsFightingActorComponent>();
            }
            HeroPick pick = HeroPick.GetInstance();
            pick.PlayerPickHandlerDone -= OnSelectEnemy;
            pick.PlayerPickHandlerDone += OnSelectEnemy;

            pick.NpcPickHandlerDone -= OnSelectNpc;
            pick.NpcPickHandlerDone += OnSelectNpc;


            navAgent = gameObject.GetComponent<NavMeshAgent>();

            MoveAction mvAction = actor == null ? null :  actor.GetAction<MoveAction>(eActorActionType.eActionMove);
            if (mvAction != null)
            {
                mvAction.OnMoveBegin.RegisterHandler(OnMoving);
                mvAction.OnMoveEnd.RegisterHandler(OnMoveToDestination);
                mvAction.OnMoveAbort.RegisterHandler(OnMoveToDestination);
            }

            if (m_skillAction != null)
            {
                m_skillAction.OnSkillActionAbort.RegisterHandler(OnSkillAbort);
            }

            DieAction dieAction = actor == null ? null : actor.GetAction<DieAction>(eActorActionType.eActionDie);
            if (dieAction != null)
            {
                dieAction.OnActorDie.RegisterHandler(OnHeroDie);
            }

            InputPort input = (InputPort)GameKernel.Get(EServiceType.InputPort);

            input.PlayerControlCallBack -= this.PlayerControl;
            input.PlayerControlCallBack += this.PlayerControl;

            SetGamePaddle();
        }

        /// <summary>
        /// Converts a server point to world space and returns false if the conversion fails;
        /// otherwise returns the Vector3 overload's result.
        /// </summary>
        public bool MoveToPosition(Point2D pos)
        {
            bool bRet = false;
            Vector3 serverPos = new Vector3();
            bRet = Scene.Get3DPosFromServer(pos, ref serverPos);
            if (bRet)
            {
                bRet = MoveToPosition(serverPos);
            }
            return bRet;
        }

        private float m_LastMoveToCursorTime = 0;
        /// <summary>
        /// Acts only on the frame the left button is released, and only when an AI system exists.
        /// </summary>
        private void MoveToCursor()
        {
            if (!Input.GetMouseButtonUp(0))
                return;
            IAISys aiSys = GameKernel.Get<IAISys>(EServiceType.AISys);
            if (aiSys == null)
                return;
            bool bClickFloor = false;
            InputPort inputPort = GameKernel.Get<InputPort>(EServiceType.InputPort);
            Ray camRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Floor hits are ignored while auto combat is on, and the click then falls through to
            // the screen-click check.
            if (Physics.Raycast(camRay, out floorHit, camRayLength, floorMask) && !aiSys.IsAutoCombatEnabled())
            {
                MoveToPosition(floorHit.point);
                inputPort.TriggerInputDetect(eInputSenderType.ScreenClick);

                bClickFloor = true;
                HeroPick.GetInstance().SetMoveSignalPosition(floorHit.point);
            }
            // A release that misses the floor, or comes during auto combat, still raises a screen
            // click when it falls within SCREEN_CLICK_INTERVAL of the previous release.
            if (!bClickFloor && (Time.time - m_LastMoveToCursorTime < SCREEN_CLICK_INTERVAL))
            {
                ((InputPort)GameKernel.Get(EServiceType.InputPort)).TriggerInputDetect(eInputSenderType.ScreenClick);
            }
            // Stamped on every release, whether or not the floor was hit.
            m_LastMoveToCursorTime = Time.time;
        }
        /// <summary>
        /// Walks a given list of points. SendMovePath replaces m_MeshPath with followPaths before
        /// the local move starts; if followPaths is null, the previous m_MeshPath is sent and
        /// walked again.
        /// </summary>
        public bool FollowPath(Vector3[] followPaths)
        {
            bool bRet = false;
            // The timer is reset before the later checks, so a call refused further down still
            // starts a fresh 0.2 s wait.
            if (m_SendMoveRequireInterval < 0.2f)
                return bRet;
            m_SendMoveRequireInterval = 0.0f;

            SceneActor playerActor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (playerActor == null)
                return bRet;
            // NavMesh.SetLayerCost is global, so the cost applies to every agent's planning, not
            // only the hero's.
            NavMesh.SetLayerCost(20, 3.0f);
            // Offline the client decides whether the hero may move. The move must pass the event
            // check, a running skill must allow moving, and the action component must accept a
            // move. Online play skips all three checks.
            if (GameKernel.m_GameMode == EGameMode.OfflinePlay)
            {
                // 检查自己是否可以移动
                ActorEventComponent actorEventPort = playerActor.GetActorComponent<ActorEventComponent>();
                if (actorEventPort != null)
                {
                    if (!actorEventPort.CheckValid(typeof(MoveToEvent)))
                        return bRet;
                }
                ActorStateComponent actorStatePort = playerActor.GetActorComponent<ActorStateComponent>();
                // In the skill state, either a cast without canMoveFlag or no current cast event
                // at all blocks the move.
                if (actorStatePort != null && actorStatePort.IsInState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_SKILL))
                {
                    CastSkillEvent ce = m_skillAction == null ? null : m_skillAction.CurCastEvent;
                    if (ce != null)
                    {
                        if (!ce.m_skillReferenced.canMoveFlag)
                            return bRet;
                    }
                    else
                    {
                        return bRet;
                    }
                }

                ActorActionComponent actComponent = playerActor.GetActorComponent<ActorActionComponent>();
                if (actComponent != null)
                {
                    // A negative result from TryDoAction means the move action is refused.
                    if (actComponent.TryDoAction(eActorActionType.eActionMove, typeof(MoveToEvent)) < 0)
                        return bRet;
                }
            }
            SendMovePath(followPaths);

            // Fallback speed. The Speed attribute is in hundredths, e.g. 620 gives 6.2.
            float speed = 5.8f;
            if (playerActor != null)
            {
                speed = (float)playerActor.Attribute.GetIntAttribute(eActorAttrType.Speed) / 100.0f;
            }
            // The local move reads m_MeshPath, so it must come after SendMovePath has filled it.
            MoveToEvent me = playerActor.GetNewActionEvent<MoveToEvent>(eActorActionType.eActionMove);
            me.movePaths = m_MeshPath.ToArray();
            me.speed = speed;
            me.bNeedEffection = true;
            playerActor.DoAction(me);
            bRet = true;
            return bRet;
        }
        /// <summary>
        /// Uses the same gates as FollowPath, but the local move starts only when SendMovePath
        /// finds a path to Pos. followPaths are appended after the NavMesh corners.
        /// </summary>
        public bool MoveToPosition(Vector3 Pos, Vector3[] followPaths = null)
        {
            bool bRet = false;
            if (m_SendMoveRequireInterval < 0.2f)
                return bRet;
            m_SendMoveRequireInterval = 0.0f;

            NavMesh.SetLayerCost(20, 3.0f);

            SceneActor playerActor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (playerActor == null)
                return bRet;
            if (GameKernel.m_GameMode == EGameMode.OfflinePlay)
            {
                // 检查自己是否可以移动
                ActorEventComponent actorEventPort = playerActor.GetActorComponent<ActorEventComponent>();
                if (actorEventPort != null)
                {
                    if (!actorEventPort.CheckValid(typeof(MoveToEvent)))
                        return bRet;
                }
                ActorStateComponent actorStatePort = playerActor.GetActorComponent<ActorStateComponent>();
                if (actorStatePort != null && actorStatePort.IsInState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_SKILL))
                {
                    CastSkillEvent ce = m_skillAction == null ? null : m_skillAction.CurCastEvent;
                    if (ce != null)
                    {
                        if (!ce.m_skillReferenced.canMoveFlag)
                            return bRet;
                    }
                    else
                    {
                        return bRet;
                    }
                }

                ActorActionComponent actComponent = playerActor.GetActorComponent<ActorActionComponent>();
                if (actComponent != null)
                {
                    if (actComponent.TryDoAction(eActorActionType.eActionMove, typeof(MoveToEvent)) < 0)
                        return bRet;
                }
            }
            // Pos is passed by ref, but it is this method's own copy, so any destination
            // adjustment SendMovePath makes does not reach the caller.
            if (SendMovePath(ref Pos, null, false, followPaths))
            {
                float speed = 5.8f;
                if (playerActor != null)
                {
                    speed = (float)playerActor.Attribute.GetIntAttribute(eActorAttrType.Speed) / 100.0f;
                }
                MoveToEvent me = playerActor.GetNewActionEvent<MoveToEvent>(eActorActionType.eActionMove);
                me.movePaths = m_MeshPath.ToArray();
                me.speed = speed;
                me.bNeedEffection = true;
                playerActor.DoAction(me);
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// Handles a paddle direction by projecting a destination ahead of the hero and sending an
        /// interval-limited path. Unlike MoveToPosition it ignores the 0.2 s throttle, and during a
        /// skill it also passes when the skill permits rotation.
        /// </summary>
        public void MoveOn(Vector3 direction)
        {
            SceneActor playerActor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (playerActor == null)
                return;
            if (GameKernel.m_GameMode == EGameMode.OfflinePlay)
            {
                // 检查自己是否可以移动
                ActorEventComponent actorEventPort = playerActor.GetActorComponent<ActorEventComponent>();
                if (actorEventPort != null)
                {
                    if (!actorEventPort.CheckValid(typeof(MoveToEvent)))
                        return;
                }
                ActorStateComponent actorStatePort = playerActor.GetActorComponent<ActorStateComponent>();
                if (actorStatePort != null && actorStatePort.IsInState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_SKILL))
                {
                    CastSkillEvent ce = m_skillAction == null ? null : m_skillAction.CurCastEvent;
                    if (ce != null)
                    {
                        // permitRotation alone lets the paddle through, even when canMoveFlag is
                        // false.
                        if (!ce.m_skillReferenced.canMoveFlag && !ce.m_skillReferenced.permitRotation)
                            return;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            if (Camera.main != null)
            {
                // The direction is rotated about Vector3.back by the camera's yaw and normalized;
                // with no main camera it is used unrotated.
                direction = Quaternion.AngleAxis(Camera.main.transform.eulerAngles.y, Vector3.back) * direction;
                direction.Normalize();
            }
            // The result is ignored; the call only refreshes LastDirection and m_stopTrying, and
            // the block below always runs.
            CheckDirectionDiff(direction, ref LastDirection, 0.93f);
            {
                move_timer = 0.0f;
                m_nextMoveRequestTInterval = 0.8f;
                float speed = 5.8f;
                if (playerActor != null)
                {
                    speed = (float)playerActor.Attribute.GetIntAttribute(eActorAttrType.Speed) / 100.0f;
                }
                Vector3 destination = transform.position;
                NavMeshPath path = new NavMeshPath();

                destination.y += 50.0f;
                // getPaddleMovePosition fills path and may change direction and the interval
                // through their refs; the start point handed to it is the hero's position raised
                // 50 units.
                destination = getPaddleMovePosition(destination, speed, ref direction, ref m_nextMoveRequestTInterval, ref path, 4u);
                // A zero vector means no destination was found, and then nothing is sent or
                // started.
                if (destination != Vector3.zero)
                {
                    // With hasInterval set, the path is stored on every call but reaches the
                    // server only when paddle_SendMove_Timer allows; the local move starts either
                    // way.
                    if (SendMovePath(ref destination, path, true))
                    {
                        MoveToEvent me = playerActor.GetNewActionEvent<MoveToEvent>(eActorActionType.eActionMove);
                        me.movePaths = m_MeshPath.ToArray();
                        // Without a PlayerPort the event keeps its default speed.
                        if (cmdPort != null)
                        {
                            me.speed = speed;
                        }
                        me.bNeedEffection = false;
                        playerActor.DoAction(me);
                    }
                }
            }
        }
        /// <summary>
        /// Casts the skill at slot sidx with -1 as the second argument; only a successful cast
        /// refreshes the fighting time.
        /// </summary>
        public void CastSkill(int sidx)
        {
            if (m_skillAction == null)
                return;
            eSkillCastRet ret = m_skillAction.CastSkill(sidx, -1);
            if (ret == eSkillCastRet.eSucceed && m_IsFightingComponent != null)
                m_IsFightingComponent.UpdateFightTime();
        }
        private void OnSkillAbort(SceneActor sender, CastSkillEvent ce)
        {
        }
        private void OnHeroDie(SceneActor sender, DieEvent de)
        {
        }
        /// <summary>
        /// On a left release, a hit on an actor goes to selection and stops there. Otherwise,
        /// unless the paddle is being pressed, queued commands are cleared and the click becomes a
        /// move.
        /// </summary>
        public void PlayerControl()
        {
            bSelecting = false;
            if (Input.GetMouseButtonUp(0))
            {
                bSelecting = CheckHeroPick();
            }
            if (!bSelecting)
            {
                if (GamePaddle == null || !GamePaddle.IsPressing())
                {
                    if (UnityEngine.Input.GetMouseButtonUp(0))
                    {
                        // Clearing the queue cancels any queued NPC tracking or interaction before
                        // the new move.
                        if (cmdQue != null)
                            cmdQue.Clear();
                        MoveToCursor();
                    }
                }
            }
        }
        /// <summary>
        /// Raycasts the cursor against pickMask; a miss is reported to HeroPick as ClickSpace.
        /// Expects Camera.main to exist.
        /// </summary>
        public bool CheckHeroPick()
        {
            Ray camRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(camRay, out floorHit, camRayLength, pickMask))
            {
                HeroPick.GetInstance().SelectTarget(floorHit.transform, true, true);
                return true;
            }
            else
            {
                HeroPick.GetInstance().ClickSpace();
                return false;
            }
        }
        /// <summary>
        /// Ignored when bTriggerEvent is false. With a command queue it only returns. Without one,
        /// the hero faces the target and casts the skill bound to cast slot 0, or slot index 0 when
        /// there is no skill action.
        /// </summary>
        public void OnSelectEnemy(SceneActor actor, bool bTriggerEvent)
        {
            if (!bTriggerEvent)
                return;
            if (cmdQue != null)
            {
                if (actor == null || actor.gameObject == null)
                    return;
            }
            else
            {
                if (cmdPort != null && actor != null)
                {
                    cmdPort.LookAt2D(actor.position);
                }
                int sidx = 0;
                if (m_skillAction != null)
                {
                    sidx = m_skillAction.GetSkillSlotByCastSlot(0);
                }
                CastSkill(sidx);
            }
        }
        public void OnSelectMonster(SceneActor actor, bool bTrigger)
        {
        }
        /// <summary>
        /// Acts only with a command queue, and only on NPC actors the hero cannot attack.
        /// Interaction range is the larger of the conversation radius and the NPC's interact
        /// distance.
        /// </summary>
        public void OnSelectNpc(SceneActor actor, bool bTrigger)
        {
            if (!bTrigger)
                return;
            if (cmdQue != null)
            {
                if (actor == null || actor.gameObject == null || actor.type != eActorType.eNPC)
                    return;
                NPCActor npcActor = actor as NPCActor;
                SceneActor heroActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                if (heroActor != null && heroActor.CanAttack(npcActor))
                    return;
                float ai = npcActor.GetInteractDist();
                float dx = transform.position.x - actor.position.x;
                float dy = transform.position.z - actor.position.z;
                // Distances are compared squared on x and z; dx and dy point from the NPC toward
                // the hero.
                float distSqr = dx * dx + dy * dy;
                // ConversationRadius is in hundredths. Example: 300 gives 3.0; with an interact
                // distance of 2.0 the radius stays 3.0 and the squared range is 9.
                float convRadius = npcActor.m_PropertyInfo.ConversationRadius / 100.0f;
                if (convRadius < ai)
                {
                    convRadius = ai;
                }
                float radiusSqr = convRadius * convRadius;
                if (distSqr > radiusSqr)
                {
                    // Out of range: a track command is queued that stops on the hero's side of the
                    // NPC, offset from its center by collider radius plus interact distance.
                    TrackTargetLogic ttLogic = new TrackTargetLogic();
                    ttLogic.trackTarget = actor.gameObject;
                    float speedRatio = 1.0f;
                    if (heroActor != null)
                    {
                        float speed = (float)heroActor.Attribute.GetIntAttribute(eActorAttrType.Speed) / 100.0f;
                        // Ratio of attribute speed to PlayerPort speed, e.g. 600 gives 6.0, and
                        // against a port speed of 5.0 the ratio is 1.2. cmdPort is used here
                        // without a null check.
                        speedRatio = speed / cmdPort.speed;
                    }
                    ttLogic.speedRatio = speedRatio;
                    // Expects the NPC to carry a CapsuleCollider.
                    CapsuleCollider cccol = npcActor.GetComponent<CapsuleCollider>();
                    float offsetLength = cccol.radius + ai;
                    ttLogic.offset = new Vector3(dx, 0, dy).normalized * offsetLength;
                    cmdQue.PushCMD<TrackTargetLogic>(ttLogic, false);
                }
                // Interaction is queued behind any tracking command. Conversation NPCs always get
                // it; monsters and gather objects only with a positive FunctionValue.
                if (npcActor.npcType == ENpcType.NpcType_Conv)
                {
                    InteractNpcLogic intNpcLogic = new InteractNpcLogic();
                    intNpcLogic.npcActor = npcActor;
                    cmdQue.PushCMD<InteractNpcLogic>(intNpcLogic, false);
                }
                else if (npcActor.npcType == ENpcType.NpcType_Monster)
                {
                    if (npcActor.m_PropertyInfo.FunctionValue > 0)
                    {
                        InteractNpcLogic intNpcLogic = new InteractNpcLogic();
                        intNpcLogic.npcActor = npcActor;
                        cmdQue.PushCMD<InteractNpcLogic>(intNpcLogic, false);
                    }
                }
                else if (npcActor.npcType == ENpcType.NpcType_GatherObj)
                {
                    if (npcActor.m_PropertyInfo.FunctionValue > 0)
                    {
                        InteractNpcLogic intNpcLogic = new InteractNpcLogic();
                        intNpcLogic.npcActor = npcActor;
                        cmdQue.PushCMD<InteractNpcLogic>(intNpcLogic, false);
                    }
                }
            }
        }


        /// <summary>
        /// Acts only on the hero's own object. It faces the agent's steering target, flattened to
        /// the hero's height so facing stays horizontal.
        /// </summary>
        public void SyncMoveDirection()
        {
            SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (!(hero.gameObject == gameObject))
                return;
            if (navAgent != null)
            {
                NavMeshPath meshPath = navAgent.path;
                if(meshPath == null)
                    return;
                Vector3 steerDirection = navAgent.steeringTarget;
                steerDirection.y = transform.position.y;
                if (cmdPort != null)
                {
                    cmdPort.LookAt2D(steerDirection);
                }
            }
        }

        /// <summary>
        /// Advances the three timers. While a full batch of eight is out and more points wait, it
        /// sends the next batch when the hero is within 1 unit of the relay point, or within 5
        /// units and moving away from it.
        /// </summary>
        void LateUpdate()
        {
            move_timer += Time.deltaTime;
            paddle_SendMove_Timer += Time.deltaTime;
            m_SendMoveRequireInterval += Time.deltaTime;
            if (m_curMoveList.Count == 8 && m_restMoveList.Count > 0)
            {
                float dist = Scene.CalculateSquaredDist2D(gameObject.transform.position, m_relayPosition);
                // dist is squared, so under 1.0 means within 1 unit. Example: last frame 9, now
                // 16, and 16 is below 25, so the hero has passed the relay point and the next
                // batch goes out.
                if (dist < 1.0f)
                {
                    SendRestPaths();
                    // After a send the stored distance becomes 1e8, so the next frame cannot read
                    // the new relay point as moving away.
                    dist = 100000000.0f;
                }
                else if (dist < m_RemainDistanceSqr && dist > m_lastDistanceSqr)
                {
                    SendRestPaths();
                    dist = 100000000.0f;
                }
                m_lastDistanceSqr = dist;
            }
        }
        /// <summary>
        /// Bound to both the end and the abort of the move action.
        /// </summary>
        void OnMoveToDestination(SceneActor sender, MoveToEvent me)
        {
            SetMoveFlag(false);
        }
        void OnMoving(SceneActor sender, MoveToEvent me)
        {
            SetMoveFlag(true);
        }
        /// <summary>
        /// Removes the foot effects and handlers, then drops references. The path lists become
        /// null, so SendMovePath, LateUpdate and ClearRestMovePath must not run afterwards.
        /// </summary>
        private void OnDestroy()
        {
            DestroyFoot();
            Release();

            m_GState = null;
            m_GuideEffect = null;
            m_dirctionEffect = null;
            m_navMeshPath = new NavMeshPath();
            bookEffect = null;

            cmdPort = null;
            m_actorEventPort = null;
            m_skillAction = null;
            m_IsFightingComponent = null;
            m_gamePaddle = null;
            navAgent = null;
            cmdQue = null;
            m_MeshPath = null;
            m_curMoveList = null;
            m_restMoveList = null;
        }

        /// <summary>
        /// Each effect is unparented before Destroy, so it leaves the hero's hierarchy at once even
        /// though destruction waits until frame end.
        /// </summary>
        public void DestroyFoot()
        {
            if (m_GuideEffect != null)
            {
                m_GuideEffect.SetParent(null);
                GameObject.Destroy(m_GuideEffect.gameObject);
            }
            if (m_dirctionEffect != null)
            {
                m_dirctionEffect.SetParent(null);
                GameObject.Destroy(m_dirctionEffect.gameObject);
            }
        }

        /// <summary>
        /// Init runs again on every enable. A move saved in m_BeforeChangePrefabDestination is
        /// resumed once; the flag is cleared even if MoveToPosition refuses, e.g. within 0.2 s of
        /// the last move.
        /// </summary>
        void OnEnable()
        {
            Init();
            if (m_bHavePreDestination)
            {
                MoveToPosition(m_BeforeChangePrefabDestination);
                m_bHavePreDestination = false;
            }
        }
        void OnDisable()
        {
            Release();
            m_actorEventPort = null;
        }
        /// <summary>
        /// If the input port is gone it returns before unregistering anything, so the move and pick
        /// handlers stay attached.
        /// </summary>
        void Release()
        {
            InputPort input = (InputPort)GameKernel.Get(EServiceType.InputPort);
            if (input == null)
            {
                return;
            }
            input.PlayerControlCallBack -= this.PlayerControl;
            SceneActor actor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetActorByGameObject(gameObject, eActorType.eNA);
            MoveAction mvAction = actor == null ? null : actor.GetAction<MoveAction>(eActorActionType.eActionMove);
            if (mvAction != null)
            {
                mvAction.OnMoveBegin.UnregisterHandler(OnMoving);
                mvAction.OnMoveEnd.UnregisterHandler(OnMoveToDestination);
                mvAction.OnMoveAbort.UnregisterHandler(OnMoveToDestination);
            }
            HeroPick pick = HeroPick.GetInstance();
            if (pick != null)
            {
                pick.PlayerPickHandlerDone -= OnSelectEnemy;
                pick.NpcPickHandlerDone -= OnSelectNpc;
            }
        }

        /// <summary>
        /// Turns a NavMesh path to destination into m_MeshPath and sends it. Without a given path
        /// it plans into m_navMeshPath, where CalculateNavmeshPath may pull destination back. On
        /// fewer than two corners, targets over 10 units away are retried with shifted points; the
        /// default count of 4 allows five planning attempts.
        /// </summary>
        public bool SendMovePath(ref Vector3 destination, NavMeshPath navPath, bool hasInterval = false, Vector3[] followPath = null, int count = 4)
        {
            // Gives up when the agent is missing, disabled, or its current path is invalid.
            if (navAgent == null || !navAgent.enabled || navAgent.pathStatus == NavMeshPathStatus.PathInvalid)
                return false;
            if (count < 0)
                return false;
            if (navPath == null)
            {
                navPath = m_navMeshPath;
                CalculateNavmeshPath(ref destination, ref navPath);
            }
            if (navPath.corners.Length < 2)
            {
                // 路径没有寻找到，可能由于模型导航的id改变引起，故在此重新生成agent试试
                if (navAgent != null)
                {
                    navAgent.enabled = false;
                    navAgent.enabled = true;
                }
                Vector3 tempDest = destination;
                // Only destinations more than 10 units away are retried; nearer ones fail at once.
                if(Vector3.Distance(tempDest, gameObject.transform.position) > 10.0f)
                {
                    Vector3 moveDir = Vector3.zero;
                    // Shifts add up across retries. Count 4 retries the same point, re-grounded;
                    // then the target moves +10 x, then -20 x, then +10 x and +10 z, then +20 z.
                    // Each shifted target goes through Scene.Get3DPos.
                    if(count == 3)
                    {
                        moveDir = Vector3.right;
                    }
                    else if(count == 2)
                    {
                        moveDir = Vector3.left * 2.0f;
                    }
                    else if(count == 1)
                    {
                        moveDir = Vector3.right - Vector3.back;
                    }
                    else if(count == 0)
                    {
                        moveDir = Vector3.forward * 2.0f;
                    }
                    destination = destination + moveDir * 10.0f;
                    destination = Scene.Get3DPos(destination, 1000);
                    // Each retry passes a null path, so it replans, and it drops hasInterval, so a
                    // paddle move that needed a retry is sent without the interval limit.
                    return SendMovePath(ref destination, null, false, followPath, count - 1);
                }
                return false;
            }
            // corners[0] is the start position. It is kept here but skipped when the server
            // message is built.
            m_MeshPath.Clear();
            for (int i = 0; i < navPath.corners.Length; i++)
            {
                m_MeshPath.Add(navPath.corners[i]);
            }

            if (followPath != null)
            {
                for (int i = 0; i < followPath.Length; i++)
                {
                    m_MeshPath.Add(followPath[i]);
                }
            }

            if (hasInterval)
            {
                // 因为附近虚拟摇杆的检测都是固定时间间隔检测，这里需要固定间隔消息发送
                if (paddle_SendMove_Timer > 0)
                {
                    SendMovePath();
                    paddle_SendMove_Timer = -0.5f;
                }
            }
            else
            {
                SendMovePath();
            }
            // True whenever a path exists, even if the interval held back the network send.
            return true;
        }
        /// <summary>
        /// Sends the first eight points after the start and parks the rest for SendRestPaths.
        /// Example: 12 points send indices 1 to 8, with point 8 as relay, and keep 9 to 11 in
        /// m_restMoveList.
        /// </summary>
        public void SendMovePath(Vector3[] paths = null)
        {
            int i;
            if (paths != null)
            {
                m_MeshPath.Clear();
                for (i = 0; i < paths.Length; i++)
                {
                    m_MeshPath.Add(paths[i]);
                }
            }

            CSPKG movemsg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_MOVE_HERO, 0);

            // Point count minus one, capped at 8; a single point gives 0.
            int pathLen = m_MeshPath.Count - 1;
            pathLen = pathLen <= 8 ? pathLen : 8;
            movemsg.stBody.stCSReqHeroMove.nPathLen = (short)pathLen;

            // Path messages use walk status 3, while StopMove sends 1 with only a position.
            movemsg.stBody.stCSReqHeroMove.cWalkStatus = 3;


            // Clears both lists and the relay state first, so a new path replaces any batches
            // still pending.
            ClearRestMovePath();
            for (i = 1; i < m_MeshPath.Count; i++)
            {
                Point2D pos = Scene.Get2DPosForServer(m_MeshPath[i]);
                if (i < 9)
                {
                    m_curMoveList.Add(pos);
                    if (i == 8)
                    {
                        m_relayPosition = m_MeshPath[i];
                    }
                }
                else
                {
                    m_restMoveList.Add(pos);
                }
            }

            movemsg.stBody.stCSReqHeroMove.nPath = m_curMoveList.ToArray();

            // Every batch also carries the hero's current position.
            movemsg.stBody.stCSReqHeroMove.nPosition = Scene.Get2DPosForServer(gameObject.transform.position);

            NetworkSys.Instance.SendCSMsg(ref movemsg, eYlmConnectorType.GameSvr, false);
        }
        /// <summary>
        /// Moves up to eight points from the front of m_restMoveList into m_curMoveList and sends
        /// them. The relay point moves only when a full eight go out; a shorter final batch leaves
        /// m_curMoveList under eight, which stops LateUpdate from sending again.
        /// </summary>
        public void SendRestPaths()
        {
            CSPKG movemsg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_MOVE_HERO, 0);

            int n = m_restMoveList.Count;
            int pathLen = n <= 8 ? n : 8;
            movemsg.stBody.stCSReqHeroMove.nPathLen = (short)pathLen;

            movemsg.stBody.stCSReqHeroMove.cWalkStatus = 3;


            Point2D point = new Point2D();
            m_curMoveList.Clear();
            for (int i = 0; i < n; i++)
            {
                point = m_restMoveList[0];
                if (i < 8)
                {
                    m_curMoveList.Add(point);
                    // Always takes index 0. Remove deletes the first equal entry, which is that
                    // same head element.
                    m_restMoveList.Remove(point);
                    if (i == 7)
                    {
                        m_relayPosition = Scene.Transfer2DPosToVecter3(point);
                    }
                }
                else
                {
                    break;
                }
            }


            movemsg.stBody.stCSReqHeroMove.nPath = m_curMoveList.ToArray();

            movemsg.stBody.stCSReqHeroMove.nPosition = Scene.Get2DPosForServer(gameObject.transform.position);

            NetworkSys.Instance.SendCSMsg(ref movemsg, eYlmConnectorType.GameSvr, false);
        }

        /// <summary>
        /// Has no effect when not moving or during a scene transition. Otherwise it clears queued
        /// commands and pending batches, resets the agent path, ends the hero's move action and, by
        /// default, sends the current position to the server.
        /// </summary>
        public void StopMove(bool bSendMoveReq = true)
        {
            if (!isMoving)
                return;
            if (GState.IsSceneTransition())
                return;
            m_lastDirection = Vector3.zero;
            m_bTick = false;
            m_lastPos = Vector3.zero;

            if (cmdQue != null)
                cmdQue.Clear();

            ClearRestMovePath();
            if ((navAgent != null) && navAgent.enabled)
            {
                navAgent.ResetPath();
            }
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                SceneActor playerActor = actorMgr.GetHero();
                if (playerActor != null)
                {
                    MoveAction mvAction = playerActor.GetAction<MoveAction>(eActorActionType.eActionMove);
                    if (mvAction != null)
                    {
                        mvAction.End();
                    }
                }
            }
            if (bSendMoveReq)
            {
                CSPKG movemsg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_MOVE_HERO, (byte)0);
                Point2D point = new Point2D();

                point = Scene.Get2DPosForServer(gameObject.transform.position);
                movemsg.stBody.stCSReqHeroMove.cWalkStatus = 1;
                movemsg.stBody.stCSReqHeroMove.nPosition = point;

                NetworkSys.Instance.SendCSMsg(ref movemsg, eYlmConnectorType.GameSvr, false);
            }
            SetMoveFlag(false);
        }

        /// <summary>
        /// Stores the normalized direction and returns true when it turns away from lastDirection
        /// by more than the angle whose cosine is limitedCosAngle, or when nothing is stored yet.
        /// Example: 0.93 is about 21.6 degrees.
        /// </summary>
        private bool CheckDirectionDiff(Vector3 direction, ref Vector3 lastDirection, float limitedCosAngle)
        {
            bool ret = false;
            direction.Normalize();
            float angle = Vector3.Dot(lastDirection, direction);
            if (angle < limitedCosAngle || lastDirection == Vector3.zero)
            {
                ret = true;
                lastDirection = direction;
                m_stopTrying = false;
            }
            return ret;
        }
        /// <summary>
        /// Plans a path to destination, then raycasts each segment against layer mask 32768. At the
        /// first hit it pulls destination back to 1 unit short of the hit, replans and returns
        /// true; it returns false on failure or when nothing is hit.
        /// </summary>
        private bool CalculateNavmeshPath(ref Vector3 destination, ref NavMeshPath path)
        {
            bool bUpdate = false;
            if (navAgent == null || !navAgent.enabled || path == null || navAgent.pathStatus == NavMeshPathStatus.PathInvalid)
                return bUpdate;
            navAgent.CalculatePath(destination, path);
            if (path.corners.Length < 2)
            {
                // 路径没有寻找到，可能由于模型导航的id改变引起，故在此重新生成agent试试
                if (navAgent != null)
                {
                    navAgent.enabled = false;
                    navAgent.enabled = true;
                }

                return bUpdate;
            }
            RaycastHit tempHit = m_Hit;
            for (int i = 0; i < path.corners.Length - 1; i++)
            {
                Vector3 v0 = path.corners[i];
                Vector3 v1 = path.corners[i + 1];
                float dist = Vector3.Distance(v0, v1);
                if (Physics.Raycast(v0, (v1 - v0).normalized, out tempHit, dist, 32768))
                {
                    bUpdate = true;
                    Vector3 dest = v0;
                    dist = Scene.CalculateDist2D(v0, tempHit.point);
                    if (dist > 1.0f)
                    {
                        // Example: a hit 4 units from v0 in 2D gives 3/4, a point 3 units along
                        // the segment; hits within 1 unit use v0 itself.
                        dest = Vector3.Lerp(v0, tempHit.point, (dist - 1.0f) / dist);
                        dest = Scene.Get3DPos(dest, 1000);
                    }
                    navAgent.CalculatePath(dest, path);
                    destination = dest;
                    break;
                }
            }
            return bUpdate;
        }

        /// <summary>
        /// Resets the batching state. StopMove and SendMovePath call it, and m_lastDistanceSqr
        /// returns to 1e8 so the next relay check starts fresh.
        /// </summary>
        public void ClearRestMovePath()
        {
            m_curMoveList.Clear();
            m_restMoveList.Clear();
            m_relayPosition = Vector3.zero;
            m_lastDistanceSqr = 100000000.0f;
        }
    }
}
