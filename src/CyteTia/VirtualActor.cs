/*
 * Drives a client-simulated actor with behaviors and a queue of commands.
 * VirtualActorComponent.Update first runs each behavior whose update flag is set. Then, while the
 * owner is alive, it runs only the command at the head of its queue: Post is called once before
 * the first Update, and the command is dropped once Update returns anything but eCmdProcessing.
 * Commands find targets, walk NavMesh paths, chase and cast skills, and GroupCmdBase chains them
 * into a sequence that steps forward on success and back on failure. AutoReviveBehavior restores a
 * dead owner's HP after a delay and reports the revive through VirtualMsgMgr.
 */
namespace CyteTia
{
    using net;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using CyteTia.Framework;

    /// <summary>
    /// Stays idle until the owner's die action fires, then wakes up. Once the wait has passed and
    /// the owner is still dead, it refills HP to max HP and posts a hero-revive notification.
    /// </summary>
    public class AutoReviveBehavior : BaseBehavior
    {
        /// <summary>
        /// Wait in seconds after death (3 by default), and the realtimeSinceStartup value at which
        /// revival is due.
        /// </summary>
        private float m_fWaitingTime;
        private float m_fAutoReviveTime;

        public AutoReviveBehavior(float fWaitingTime = 3)
        {
            this.m_fWaitingTime = fWaitingTime;
        }

        /// <summary>
        /// Needs Owner set first, which PushBehavior does by calling SetOwner before Init. If the
        /// owner has no die action, no handler is registered and the behavior never wakes.
        /// </summary>
        public override void Init()
        {
            if (Owner != null)
            {
                DieAction action = Owner.GetAction<DieAction>(eActorActionType.eActionDie);
                if (action != null)
                {
                    action.OnActorDie.RegisterHandler(new DieEventHandler(this.OnActorDie));
                }
            }
        }

        private void OnActorDie(SceneActor sender, DieEvent de)
        {
            if (sender != null)
            {
                // realtimeSinceStartup ignores Time.timeScale, so the delay runs in real seconds.
                // For example, a death at 100.0 with the default wait revives on the first update
                // after 103.0.
                this.m_fAutoReviveTime = Time.realtimeSinceStartup + this.m_fWaitingTime;
                base.AwakeUpdate();
            }
        }

        public override void Update()
        {
            // An owner that is no longer dead is left alone. In that case the behavior stays awake
            // and is polled until a later death sets a new deadline.
            if ((Owner != null) && (Owner.DeadStatus && (Time.realtimeSinceStartup > this.m_fAutoReviveTime)))
            {
                long longAttribute = Owner.Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MAXHP);
                Owner.Attribute.SetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP, longAttribute);
                // Takes a hero-revive packet from VirtualMsgMgr, sets its player ID to the owner's
                // serial ID, and passes it to the same manager's HandlerMsg.
                CSPKG msg = SingletonT<VirtualMsgMgr>.Instance.GetMsg((uint)EnmCmdID.CS_NOTIFY_HERO_REVIVE);
                CSNotifyHeroRevive cSNotifyHeroRevive = msg.stBody.stCSNotifyHeroRevive;
                cSNotifyHeroRevive.iPlayerID = Owner.serialID;
                SingletonT<VirtualMsgMgr>.Instance.HandlerMsg(ref msg);
                // Suspending stops the component from calling Update until the next death wakes
                // the behavior.
                base.SuspendUpdate();
            }
        }
    }

    /// <summary>
    /// Base for per-actor behaviors. VirtualActorComponent calls Update only while bNeedUpdate is
    /// true, so subclasses switch it with AwakeUpdate and SuspendUpdate rather than running every
    /// tick.
    /// </summary>
    public class BaseBehavior
    {
        private bool m_bUpdate;
        private SceneActor m_Owner;

        public virtual void Init()
        {
        }

        public void SetOwner(SceneActor owner)
        {
            this.m_Owner = owner;
        }

        public virtual void Update()
        {
        }

        public void AwakeUpdate()
        {
            this.m_bUpdate = true;
        }

        public bool bNeedUpdate
        {
            get
            {
                return this.m_bUpdate;
            }
        }

        public SceneActor Owner
        {
            get
            {
                return this.m_Owner;
            }
        }

        public void SuspendUpdate()
        {
            this.m_bUpdate = false;
        }
    }

    /// <summary>
    /// Base for queued actor commands. Post marks the command ready and runs OnPost setup; Update
    /// is then called each tick and returns processing, success or fail; End clears the ready flag
    /// and runs OnEnd. Because End resets the flag, GroupCmdBase posts a reused command again,
    /// rerunning its setup, each time it becomes current.
    /// </summary>
    public abstract class BaseCmd
    {
        private bool m_bReadyExcute;

        protected BaseCmd()
        {
        }

        public void End(SceneActor owner)
        {
            this.m_bReadyExcute = false;
            this.OnEnd(owner);
        }

        protected virtual void OnEnd(SceneActor owner)
        {
        }

        protected virtual void OnPost(SceneActor owner)
        {
        }

        public void Post(SceneActor owner)
        {
            this.m_bReadyExcute = true;
            this.OnPost(owner);
        }

        public abstract eActorCmdUpdateResult Update(SceneActor owner, float deltaTime);

        public bool bExcuteReady
        {
            get
            {
                return this.m_bReadyExcute;
            }
        }
    }

    /// <summary>
    /// Picks one living, targetable player or NPC within a radius of a fixed base point, always
    /// finishing in a single Update. On End it hands the chosen actor to m_OnEnermyFindEvent.
    /// </summary>
    public class FindAnEnermyCmd : BaseCmd
    {
        private float m_fFindRadius;
        public OnEnermyFindHandler m_OnEnermyFindEvent;
        private Vector3 m_vSelectBasePos;
        private IActorManager m_kActorMgr;
        private List<SceneActor> m_actorList = new List<SceneActor>();

        public FindAnEnermyCmd(Vector3 vSelectBasePos, float fFindRadsiu)
        {
            this.m_vSelectBasePos = vSelectBasePos;
            this.m_fFindRadius = fFindRadsiu;
        }

        protected override void OnEnd(SceneActor owner)
        {
            if ((this.m_actorList.Count > 0) && (this.m_OnEnermyFindEvent != null))
            {
                this.m_OnEnermyFindEvent(this.m_actorList[0]);
            }
        }

        /// <summary>
        /// Fetches the actor manager and empties the result list, so each run starts with no
        /// candidates left over from the previous one.
        /// </summary>
        protected override void OnPost(SceneActor owner)
        {
            this.m_kActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            this.m_actorList.Clear();
        }

        public override eActorCmdUpdateResult Update(SceneActor eventOwner, float deltaTime)
        {
            if (eventOwner == null)
            {
                return eActorCmdUpdateResult.eCmdFail;
            }
            // Both calls append to the same list, searching a full 360 degrees around the base
            // point rather than around the owner.
            this.m_kActorMgr.PickActorByRadiusAndAngle(eActorType.ePlayer, this.m_vSelectBasePos, Vector3.zero, this.m_fFindRadius, 360f, true, this.m_actorList);
            this.m_kActorMgr.PickActorByRadiusAndAngle(eActorType.eNPC, this.m_vSelectBasePos, Vector3.zero, this.m_fFindRadius, 360f, true, this.m_actorList);
            // Iterates from the back so that RemoveAt does not shift entries still to be visited.
            // Actors with HP at or below zero, or that cannot be the owner's skill target, are
            // dropped.
            for (int i = this.m_actorList.Count - 1; i >= 0; i--)
            {
                if ((this.m_actorList[i].Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP) <= 0L) || !this.m_actorList[i].CanBeSkillCastingTarget(eventOwner))
                {
                    this.m_actorList.RemoveAt(i);
                }
            }
            // If any NPC survives the filter, every player is discarded, so NPCs are preferred
            // over players regardless of distance.
            if (this.m_actorList.Count > 0)
            {
                bool flag = false;
                for (int j = this.m_actorList.Count - 1; j >= 0; j--)
                {
                    if (this.m_actorList[j].type == eActorType.eNPC)
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag)
                {
                    for (int k = this.m_actorList.Count - 1; k >= 0; k--)
                    {
                        if (this.m_actorList[k].type != eActorType.eNPC)
                        {
                            this.m_actorList.RemoveAt(k);
                        }
                    }
                }
                Vector3 position = eventOwner.position;
                position.y = 0f;
                // Distance is measured on the ground plane from the owner, not from the base
                // point, and the search starts at the find radius. If no candidate is nearer than
                // that radius, nearestIndex stays 0 and the first entry is kept. Example: with
                // radius 10 and candidates 7 and 4 away from the owner, the one at 4 is kept.
                float nearestDist = this.m_fFindRadius;
                int nearestIndex = 0;
                for (int m = this.m_actorList.Count - 1; m >= 0; m--)
                {
                    Vector3 vector2 = this.m_actorList[m].position;
                    vector2.y = 0f;
                    float magnitude = (vector2 - position).magnitude;
                    if (magnitude < nearestDist)
                    {
                        nearestDist = magnitude;
                        nearestIndex = m;
                    }
                }
                // Leaves exactly the nearest actor, now at index 0, which OnEnd passes to the
                // handler.
                for (int n = this.m_actorList.Count - 1; n >= 0; n--)
                {
                    if (n != nearestIndex)
                    {
                        this.m_actorList.RemoveAt(n);
                    }
                }
                return eActorCmdUpdateResult.eCmdSuccess;
            }
            // Also reached when the filters remove everything; the list is then empty, so OnEnd
            // fires no event.
            return eActorCmdUpdateResult.eCmdFail;
        }

        public delegate void OnEnermyFindHandler(SceneActor actor);
    }

    /// <summary>
    /// Walks the owner toward the target given by SetTarget until it is within fNearDis on the
    /// ground plane. If fMaxTraceDis is positive, the command fails once the owner is farther than
    /// that from the base point.
    /// </summary>
    public class TraceTargetCmd : BaseCmd
    {
        private float m_fMaxDistance;
        private float m_fMaxTraceDis;
        private NavMeshPath m_CurMovePaths = new NavMeshPath();
        private MoveAction m_MoveAct;
        private SceneActor m_target;
        private Vector3 m_vTraceBasePos;

        public TraceTargetCmd(Vector3 vTraceBasePos, float fNearDis, float fMaxTraceDis = 0f)
        {
            this.m_vTraceBasePos = vTraceBasePos;
            this.m_vTraceBasePos.y = 0f;
            this.m_fMaxDistance = fNearDis;
            this.m_fMaxTraceDis = fMaxTraceDis;
        }

        protected override void OnEnd(SceneActor owner)
        {
            this.m_target = null;
        }

        protected override void OnPost(SceneActor owner)
        {
            // Without a move action, Update fails on its first call.
            this.m_MoveAct = owner.GetAction<MoveAction>(eActorActionType.eActionMove);
        }

        public void SetTarget(SceneActor target)
        {
            this.m_target = target;
        }

        public override eActorCmdUpdateResult Update(SceneActor eventOwner, float deltaTime)
        {
            if (((eventOwner == null) || (this.m_target == null)) || (this.m_MoveAct == null))
            {
                return eActorCmdUpdateResult.eCmdFail;
            }
            Vector3 position = eventOwner.position;
            position.y = 0f;
            if (this.m_fMaxTraceDis > 0f)
            {
                Vector3 vector2 = position - this.m_vTraceBasePos;
                if (vector2.magnitude > this.m_fMaxTraceDis)
                {
                    return eActorCmdUpdateResult.eCmdFail;
                }
            }
            Vector3 vector3 = this.m_target.position;
            vector3.y = 0f;
            float num = (vector3 - position).magnitude;
            if (num <= this.m_fMaxDistance)
            {
                eventOwner.StopMove();
                return eActorCmdUpdateResult.eCmdSuccess;
            }
            // A new path is computed only while no move is running, so an issued move plays out
            // before the target's new position is used.
            if (!this.m_MoveAct.InEffecting())
            {
                NavMesh.CalculatePath(eventOwner.position, this.m_target.position, -1, this.m_CurMovePaths);
                // The first corner of a NavMesh path is its start point, so it is skipped: corners
                // [p0, p1, p2] become movePaths [p1, p2]. A path with one corner or none issues no
                // move, and the command keeps processing.
                int length = this.m_CurMovePaths.corners.Length;
                if (length > 1)
                {
                    MoveToEvent newActionEvent = eventOwner.GetNewActionEvent<MoveToEvent>(eActorActionType.eActionMove);
                    newActionEvent.speed = 5.5f;
                    newActionEvent.adjustSpeed = 5.5f;
                    newActionEvent.bRun = false;
                    newActionEvent.movePaths = new Vector3[length - 1];
                    for (int i = 1; i < length; i++)
                    {
                        Vector3 corner = this.m_CurMovePaths.corners[i];
                        newActionEvent.movePaths[i - 1] = corner;
                    }
                    eventOwner.DoAction(newActionEvent);
                }
            }
            return eActorCmdUpdateResult.eCmdProcessing;
        }
    }

    /// <summary>
    /// Casts the owner's skills at the target in round-robin order while the target stays within
    /// range of the skill about to be cast. It succeeds when the target dies and fails as soon as
    /// the target is out of that range, without moving.
    /// </summary>
    public class AttackTargetCmd : BaseCmd
    {
        private float m_fAttackRadius;
        private int m_iNextSkillIndex;
        private int m_iSkillCount;
        private SkillAction m_kCastAction;
        private SceneActor m_target;

        protected override void OnEnd(SceneActor owner)
        {
            this.m_target = null;
        }

        /// <summary>
        /// Starts at skill 0 and takes its maxRange as the attack radius. If the owner has no skill
        /// action or no skills, Update fails.
        /// </summary>
        protected override void OnPost(SceneActor owner)
        {
            this.m_iNextSkillIndex = 0;
            this.m_kCastAction = owner.GetAction<SkillAction>(eActorActionType.eActionSkill);
            if (this.m_kCastAction != null)
            {
                this.m_iSkillCount = this.m_kCastAction.GetSkillCount();
                SkillDescriptor skillByIndex = this.m_kCastAction.GetSkillByIndex(this.m_iNextSkillIndex);
                if (skillByIndex != null)
                {
                    this.m_fAttackRadius = skillByIndex.maxRange;
                }
            }
        }

        public void SetTarget(SceneActor target)
        {
            this.m_target = target;
        }

        public override eActorCmdUpdateResult Update(SceneActor eventOwner, float deltaTime)
        {
            if (((eventOwner == null) || (this.m_target == null)) || ((this.m_kCastAction == null) || (this.m_iSkillCount <= 0)))
            {
                return eActorCmdUpdateResult.eCmdFail;
            }
            if (this.m_target.DeadStatus)
            {
                return eActorCmdUpdateResult.eCmdSuccess;
            }
            Vector3 position = this.m_target.position;
            Vector3 vector2 = eventOwner.position;
            position.y = 0f;
            vector2.y = 0f;
            if ((position - vector2).magnitude <= this.m_fAttackRadius)
            {
                // Casts only when no skill is in effect. Afterwards the index wraps, so with 3
                // skills it goes 0, 1, 2, 0. The radius becomes the next skill's maxRange, so a
                // shorter-range next skill can make the following tick fail.
                if (!this.m_kCastAction.InEffecting())
                {
                    this.m_kCastAction.VirutalActorCastSkill(this.m_iNextSkillIndex, this.m_target);
                    this.m_iNextSkillIndex = (this.m_iNextSkillIndex + 1) % this.m_iSkillCount;
                    SkillDescriptor skillByIndex = this.m_kCastAction.GetSkillByIndex(this.m_iNextSkillIndex);
                    if (skillByIndex != null)
                    {
                        this.m_fAttackRadius = skillByIndex.maxRange;
                    }
                }
            }
            else
            {
                return eActorCmdUpdateResult.eCmdFail;
            }
            return eActorCmdUpdateResult.eCmdProcessing;
        }
    }

    /// <summary>
    /// Like AttackTargetCmd, but when the target is out of range it chases it along a NavMesh path
    /// instead of failing. The chase continues while the owner is less than fMaxTraceDis from the
    /// base point; past that distance the command fails.
    /// </summary>
    public class TraceAttackTargetCmd : BaseCmd
    {
        private float m_fAttackRadius;
        private float m_fMaxTraceDis;
        private int m_iNextSkillIndex;
        private int m_iSkillCount;
        private SkillAction m_kCastAction;
        private MoveAction m_kMoveAction;
        private NavMeshPath m_CurMovePaths = new NavMeshPath();
        private SceneActor m_target;
        private Vector3 m_vTraceBasePos;

        public TraceAttackTargetCmd(Vector3 vTraceBasePos, float fMaxTraceDis)
        {
            this.m_fMaxTraceDis = fMaxTraceDis;
            this.m_vTraceBasePos = vTraceBasePos;
            this.m_vTraceBasePos.y = 0f;
        }

        protected override void OnEnd(SceneActor owner)
        {
            this.m_target = null;
        }

        protected override void OnPost(SceneActor owner)
        {
            this.m_iNextSkillIndex = 0;
            this.m_kCastAction = owner.GetAction<SkillAction>(eActorActionType.eActionSkill);
            if (this.m_kCastAction != null)
            {
                this.m_iSkillCount = this.m_kCastAction.GetSkillCount();
                SkillDescriptor skillByIndex = this.m_kCastAction.GetSkillByIndex(this.m_iNextSkillIndex);
                if (skillByIndex != null)
                {
                    this.m_fAttackRadius = skillByIndex.maxRange;
                }
            }
            // The move action is looked up here too; without it, Update fails even when the target
            // is already in range.
            this.m_kMoveAction = owner.GetAction<MoveAction>(eActorActionType.eActionMove);
        }

        public void SetTarget(SceneActor target)
        {
            this.m_target = target;
        }

        public override eActorCmdUpdateResult Update(SceneActor eventOwner, float deltaTime)
        {
            if ((((eventOwner == null) || (this.m_target == null)) || ((this.m_kCastAction == null) || (this.m_iSkillCount <= 0))) || (this.m_kMoveAction == null))
            {
                return eActorCmdUpdateResult.eCmdFail;
            }
            if (this.m_target.DeadStatus)
            {
                return eActorCmdUpdateResult.eCmdSuccess;
            }
            Vector3 targetPos = this.m_target.position;
            Vector3 ownerPos = eventOwner.position;
            targetPos.y = 0f;
            ownerPos.y = 0f;
            float targetDist = (targetPos - ownerPos).magnitude;
            if (targetDist <= this.m_fAttackRadius)
            {
                if (!this.m_kCastAction.InEffecting())
                {
                    this.m_kCastAction.VirutalActorCastSkill(this.m_iNextSkillIndex, this.m_target);
                    this.m_iNextSkillIndex = (this.m_iNextSkillIndex + 1) % this.m_iSkillCount;
                    SkillDescriptor skillByIndex = this.m_kCastAction.GetSkillByIndex(this.m_iNextSkillIndex);
                    if (skillByIndex != null)
                    {
                        this.m_fAttackRadius = skillByIndex.maxRange;
                    }
                }
            }
            else
            {
                // This distance is checked only while out of attack range, so the owner may keep
                // attacking from beyond it.
                float traceDist = (ownerPos - this.m_vTraceBasePos).magnitude;
                if (traceDist < this.m_fMaxTraceDis)
                {
                    if (!this.m_kMoveAction.InEffecting())
                    {
                        // Same path handling as TraceTargetCmd: the start corner is dropped, and a
                        // MoveToEvent is issued only when no move is running.
                        NavMesh.CalculatePath(eventOwner.position, this.m_target.position, -1, this.m_CurMovePaths);
                        int length = this.m_CurMovePaths.corners.Length;
                        if (length > 1)
                        {
                            MoveToEvent newActionEvent = eventOwner.GetNewActionEvent<MoveToEvent>(eActorActionType.eActionMove);
                            newActionEvent.speed = 5.5f;
                            newActionEvent.adjustSpeed = 5.5f;
                            newActionEvent.bRun = false;
                            newActionEvent.movePaths = new Vector3[length - 1];
                            for (int i = 1; i < length; i++)
                            {
                                Vector3 corner = this.m_CurMovePaths.corners[i];
                                newActionEvent.movePaths[i - 1] = corner;
                            }
                            eventOwner.DoAction(newActionEvent);
                        }
                    }
                }
                else
                {
                    return eActorCmdUpdateResult.eCmdFail;
                }
            }
            return eActorCmdUpdateResult.eCmdProcessing;
        }
    }

    /// <summary>
    /// Walks the owner to a fixed destination. It succeeds when the owner is idle and within 0.01
    /// of the destination on the ground plane, and it fails only when NavMesh returns a path with
    /// no corners.
    /// </summary>
    public class MoveCmd : BaseCmd
    {
        private Vector3 m_curMoveDes;
        private NavMeshPath m_curMovePaths = new NavMeshPath();
        private Vector3 m_des;
        private MoveAction m_moveAct;

        public MoveCmd(Vector3 des)
        {
            this.m_des = des;
        }

        protected override void OnPost(SceneActor owner)
        {
            this.m_moveAct = owner.GetAction<MoveAction>(eActorActionType.eActionMove);
            this.m_curMoveDes = this.m_des;
            this.m_curMoveDes.y = 0f;
        }

        public override eActorCmdUpdateResult Update(SceneActor eventOwner, float deltaTime)
        {
            if ((eventOwner == null) || (this.m_moveAct == null))
            {
                return eActorCmdUpdateResult.eCmdFail;
            }
            if (!this.m_moveAct.InEffecting())
            {
                Vector3 position = eventOwner.position;
                position.y = 0f;
                if ((this.m_curMoveDes - position).magnitude < 0.01f)
                {
                    return eActorCmdUpdateResult.eCmdSuccess;
                }
                // The path targets Scene.Get3DPos of the destination rather than the raw vector,
                // while arrival is judged with the y component cleared.
                NavMesh.CalculatePath(eventOwner.position, Scene.Get3DPos(this.m_des, 1000f), -1, this.m_curMovePaths);
                int length = this.m_curMovePaths.corners.Length;
                // A single-corner path issues no move and returns processing, so the next idle
                // tick tries again.
                if (length > 0)
                {
                    if (length > 1)
                    {
                        MoveToEvent newActionEvent = eventOwner.GetNewActionEvent<MoveToEvent>(eActorActionType.eActionMove);
                        newActionEvent.speed = 5.5f;
                        newActionEvent.adjustSpeed = 5.5f;
                        newActionEvent.bRun = false;
                        newActionEvent.movePaths = new Vector3[length - 1];
                        for (int i = 1; i < length; i++)
                        {
                            Vector3 corner = this.m_curMovePaths.corners[i];
                            newActionEvent.movePaths[i - 1] = corner;
                        }
                        eventOwner.DoAction(newActionEvent);
                    }
                }
                else
                {
                    return eActorCmdUpdateResult.eCmdFail;
                }
            }
            return eActorCmdUpdateResult.eCmdProcessing;
        }
    }

    /// <summary>
    /// Runs the commands in m_lstCmds one at a time as a single command. On success the current
    /// sub-command ends and the next one starts. After the last, the index wraps to 0 and the group
    /// succeeds, unless bLoopExcute is true, in which case it repeats. On failure the sub-command
    /// ends and the index steps back one, clamped at 0.
    /// </summary>
    public class GroupCmdBase : BaseCmd
    {
        protected List<BaseCmd> m_lstCmds = new List<BaseCmd>();
        private int m_iCmdCount;
        private int m_iCurExcuteCmd;

        protected sealed override void OnPost(SceneActor owner)
        {
            // The sub-command count is fixed here, so commands added to m_lstCmds after posting
            // are not run until the group is posted again.
            this.m_iCmdCount = this.m_lstCmds.Count;
            this.m_iCurExcuteCmd = 0;
        }

        public sealed override eActorCmdUpdateResult Update(SceneActor eventOwner, float deltaTime)
        {
            if ((eventOwner == null) || ((this.m_iCurExcuteCmd < 0) || (this.m_iCurExcuteCmd >= this.m_iCmdCount)))
            {
                return eActorCmdUpdateResult.eCmdFail;
            }
            BaseCmd cmd = this.m_lstCmds[this.m_iCurExcuteCmd];
            if (cmd == null)
            {
                return eActorCmdUpdateResult.eCmdFail;
            }
            // Sub-commands are posted when they become current, and posted again each time they
            // are revisited after an End.
            if (!cmd.bExcuteReady)
            {
                cmd.Post(eventOwner);
            }
            switch (cmd.Update(eventOwner, deltaTime))
            {
                case eActorCmdUpdateResult.eCmdSuccess:
                    cmd.End(eventOwner);
                    this.m_iCurExcuteCmd++;
                    if (this.m_iCurExcuteCmd < this.m_iCmdCount)
                    {
                        break;
                    }
                    this.m_iCurExcuteCmd = 0;
                    if (!this.bLoopExcute)
                    {
                        return eActorCmdUpdateResult.eCmdSuccess;
                    }
                    break;

                case eActorCmdUpdateResult.eCmdFail:
                    cmd.End(eventOwner);
                    // Example with [Move, Find, Attack]: if Attack fails, control returns to Find
                    // to pick a new target. If Find fails, control returns to Move to go back to
                    // the hold point. If Move fails, it stays at index 0.
                    this.m_iCurExcuteCmd--;
                    if (this.m_iCurExcuteCmd < 0)
                    {
                        this.m_iCurExcuteCmd = 0;
                    }
                    break;
            }
            return eActorCmdUpdateResult.eCmdProcessing;
        }

        public virtual bool bLoopExcute
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Loops forever: walk back to the hold point, find the nearest enemy within
    /// fSelectTargetRadius of it, then chase and attack that enemy while staying within
    /// fTraceTargetRadius of the hold point.
    /// </summary>
    public class AutoAttackCmd : GroupCmdBase
    {
        public AutoAttackCmd(Vector3 vHoldPos, float fSelectTargetRadius, float fTraceTargetRadius)
        {
            MoveCmd item = new MoveCmd(vHoldPos);
            base.m_lstCmds.Add(item);
            FindAnEnermyCmd cmd2 = new FindAnEnermyCmd(vHoldPos, fSelectTargetRadius);
            base.m_lstCmds.Add(cmd2);
            TraceAttackTargetCmd cmd3 = new TraceAttackTargetCmd(vHoldPos, fTraceTargetRadius);
            base.m_lstCmds.Add(cmd3);
            // Wires Find's result into the attack command. Find's End, run by the group on
            // success, calls SetTarget before the attack command is posted.
            cmd2.m_OnEnermyFindEvent += new FindAnEnermyCmd.OnEnermyFindHandler(cmd3.SetTarget);
        }

        public override bool bLoopExcute
        {
            get
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Loops forever without moving: find an enemy within fAttackRadius of the hold point, attack
    /// it until it dies or leaves skill range, then search again. A failed search steps back to
    /// index 0, which is the search itself.
    /// </summary>
    public class FixPointAutoAttackCmd : GroupCmdBase
    {
        public FixPointAutoAttackCmd(Vector3 vHoldPos, float fAttackRadius)
        {
            FindAnEnermyCmd cmd = new FindAnEnermyCmd(vHoldPos, fAttackRadius);
            base.m_lstCmds.Add(cmd);
            AttackTargetCmd cmd2 = new AttackTargetCmd();
            base.m_lstCmds.Add(cmd2);
            cmd.m_OnEnermyFindEvent += new FindAnEnermyCmd.OnEnermyFindHandler(cmd2.SetTarget);
        }

        public override bool bLoopExcute
        {
            get
            {
                return true;
            }
        }
    }

    public class VirtualActorComponent : BaseActorComponent
    {
        private List<BaseBehavior> m_behaviors = new List<BaseBehavior>();
        private List<BaseCmd> m_cmds = new List<BaseCmd>();

        private void Clear()
        {
            this.m_cmds.Clear();
        }

        public override void Initialize()
        {
            base.Initialize();
            base.m_UpdateType = BaseActorComponent.eUpdateType.LowFreq;
            base.m_type = eActorComponentType.eVirtualActor;
        }

        /// <summary>
        /// Keeps at most one behavior per exact runtime type, ignoring any later one of the same
        /// type. Owner is set before Init so that Init can reach the actor.
        /// </summary>
        public void PushBehavior<T>(T t) where T: BaseBehavior
        {
            if (t != null)
            {
                for (int i = 0; i < this.m_behaviors.Count; i++)
                {
                    BaseBehavior behavior = this.m_behaviors[i];
                    if ((behavior != null) && (behavior.GetType() == t.GetType()))
                    {
                        return;
                    }
                }
                t.SetOwner(base.m_OwnerActor);
                t.Init();
                this.m_behaviors.Add(t);
            }
        }

        /// <summary>
        /// With bNeedClear, every queued command, including the one now running at the head, is
        /// dropped before the new one is appended. Otherwise the new command waits behind the
        /// existing queue.
        /// </summary>
        public void PushCmd<T>(T cmd, bool bNeedClear = false) where T: BaseCmd
        {
            if (cmd != null)
            {
                if (bNeedClear)
                {
                    this.Clear();
                }
                this.m_cmds.Add(cmd);
            }
        }

        /// <summary>
        /// Uses an is-check, so unlike PushBehavior's exact type match it also reports subclasses
        /// of T.
        /// </summary>
        public bool HasBehavior<T>() where T: BaseBehavior
        {
            for (int i = 0; i < this.m_behaviors.Count; i++)
            {
                BaseBehavior behavior = this.m_behaviors[i];
                if ((behavior != null) && (behavior is T))
                {
                    return true;
                }
            }
            return false;
        }

        public override void Update(float deltaTime)
        {
            // Behaviors run even while the owner is dead, which AutoReviveBehavior depends on; the
            // commands below run only while the owner is alive.
            for (int i = 0; i < this.m_behaviors.Count; i++)
            {
                BaseBehavior behavior = this.m_behaviors[i];
                if ((behavior != null) && behavior.bNeedUpdate)
                {
                    behavior.Update();
                }
            }
            if (!base.m_OwnerActor.DeadStatus && (this.m_cmds.Count > 0))
            {
                BaseCmd cmd = this.m_cmds[0];
                if (cmd != null)
                {
                    if (!cmd.bExcuteReady)
                    {
                        cmd.Post(base.m_OwnerActor);
                    }
                    eActorCmdUpdateResult result = cmd.Update(base.m_OwnerActor, deltaTime);
                    // Finished or failed commands are removed from the queue, and the next one
                    // starts on a later tick.
                    if (result != eActorCmdUpdateResult.eCmdProcessing)
                    {
                        this.m_cmds.RemoveAt(0);
                    }
                }
            }
        }
    }
}
