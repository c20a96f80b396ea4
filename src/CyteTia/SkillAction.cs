/*
 * Runs skill casting for one actor. It keeps the actor's installed skill descriptors, picks
 * targets, builds a CastSkillEvent and passes it to the actor through DoAction. When the action
 * runs, OnActionPostedSucess adopts the event, sends the cast request to the game server for hero
 * and hero-assist actors, and turns the actor to face the target. OnActionBegin then starts the
 * prepare, effect and recover timers, and OnActionProcess counts them down each frame. Along the
 * way it handles continuous damage ticks, combo chaining and moving while casting. End and abort
 * both pass through AfterActionFinished. A coroutine can walk the hero into range before casting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class SkillAction : BaseAction
    {
        const float TOLERENCE = 1.0f; // 点击后需要走近技能范围的距离
        private List<SkillDescriptor> m_skills = null;   //下标防止技能CD时间信息.
        /// <summary>
        /// Seconds left in each of the three cast segments. OnActionBegin copies them from the
        /// descriptor, and OnActionProcess counts them down. Only one counts down per frame, in the
        /// order prepare, effect, recover.
        /// </summary>
        private float m_fSkillPrepareTimeLeft;
        private float m_fSkillEffectTimeLeft;
        private float m_fSkillRecoverTimeLeft;
        /// <summary>
        /// Seconds gathered since the last continuous-damage tick. A tick subtracts hitTimeSpan
        /// instead of zeroing this, so time left over after one tick counts toward the next.
        /// </summary>
        private float m_fLastDmgTime;
        /// <summary>
        /// Starts at 1 because the opening cast request counts as the first hit. With maxHitCount
        /// 3, ReqContinusDamage fires at most twice per cast.
        /// </summary>
        private int m_iContinuousDamageCount;
        /// <summary>
        /// Set once per cast, when a non-continuous skill passes the midpoint of its effect
        /// segment. It makes sure the PlayerPort animation id is reset to 0 only once.
        /// </summary>
        private bool m_bSkillEffectParamReset = false;
        /// <summary>
        /// Holds the running AI-assist coroutine. While it is non-null, StartAIAssist will not
        /// start another, and _OnCancelAIAssist uses it to stop the coroutine.
        /// </summary>
        private IEnumerator m_AIAssistCoroutine;

        /// <summary>
        /// Each of these events is invoked with the owner actor and the cast event. Begin fires in
        /// OnActionBegin, End in OnActionEnd and Abort in OnActionAbort. The loop pair fires only
        /// for continuous-animation skills, at the end of the prepare and effect segments.
        /// </summary>
        public FastEvent<SkillActionEventHandler> OnSkillActionBegin = new FastEvent<SkillActionEventHandler>();
        public FastEvent<SkillActionEventHandler> OnSkillActionEnd = new FastEvent<SkillActionEventHandler>();
        public FastEvent<SkillActionEventHandler> OnSkillActionAbort = new FastEvent<SkillActionEventHandler>();
        public FastEvent<SkillActionEventHandler> OnSkillLoopBegin = new FastEvent<SkillActionEventHandler>();
        public FastEvent<SkillActionEventHandler> OnSkillLoopEnd = new FastEvent<SkillActionEventHandler>();
        
        private SkillDirector mSkillDirector { get; set; }

        /// <summary>
        /// The cast being run. OnActionPostedSucess sets it from m_ActionEvent, and it is null when
        /// the posted event is not a CastSkillEvent.
        /// </summary>
        public CastSkillEvent CurCastEvent { get; private set; } 

        /// <summary>
        /// A queued follow-up cast of the same skill with a different animation id, recorded by
        /// OnParallelRun. While it is set, InEffecting reports true. DoComboCast posts it. Abort,
        /// the end of the recover segment, or OnComboCastEnable outside a running action clears it.
        /// </summary>
        public CastSkillEvent ComboCastEvent { get; private set; } 

        private NavMeshAgent mNavMeshAgent { get; set; }

        private PlayerController mPlayerController { get; set; }

        /// <summary>
        /// Returns 0 when no cast is running or the cast has finished, so callers never see the
        /// animation of a stale event.
        /// </summary>
        public int CurCastAnimID
        {
            get
            {
                if (CurCastEvent != null && !CurCastEvent.IsFinished())
                {
                    return CurCastEvent.m_iCurrentActiveAnmID;
                }
                return 0;
            }
        }
        #region override BaseAction

        /// <summary>
        /// A hero action in online play subscribes to SkillSys install and uninstall events, so
        /// slot changes from the skill system reach InstallSkill and UnInstallSkill. It also routes
        /// its own abort and loop events to the owner actor's loop handlers.
        /// </summary>
        protected override void OnInitialize()
        {
            m_skills = new List<SkillDescriptor>();
            CurCastEvent = null;

            if (GameKernel.m_GameMode == EGameMode.OnlinePlay && bHeroAction)
            {
                if (Singleton<SkillSys>.Instance != null)
                {
                    Singleton<SkillSys>.Instance.OnInstallNewSkill.RegisterHandler(_InstallSkill);
                    Singleton<SkillSys>.Instance.OnUninstallOneSkill.RegisterHandler(UnInstallSkill);
                }

                if (OwnerActor != null)
                {
                    OnSkillActionAbort.RegisterHandler(OwnerActor.OnAbortSkillLoop);
                    OnSkillLoopEnd.RegisterHandler(OwnerActor.OnAbortSkillLoop);
                    OnSkillLoopBegin.RegisterHandler(OwnerActor.OnStartSkillLoop);      
                }
            }
        }

        /// <summary>
        /// Removes the SkillSys handlers for a hero action. The handlers added to this action's own
        /// events are not removed here.
        /// </summary>
        protected override void OnUnInitialize()
        {
            if (bHeroAction && Singleton<SkillSys>.Instance != null)
            {
                Singleton<SkillSys>.Instance.OnInstallNewSkill.UnregisterHandler(_InstallSkill);
                Singleton<SkillSys>.Instance.OnUninstallOneSkill.UnregisterHandler(UnInstallSkill);
            }
        }

        /// <summary>
        /// Caches the owner's SkillDirector, NavMeshAgent and PlayerController. When there is no
        /// owner all three stay null, and the rest of the class checks each one before use.
        /// </summary>
        protected override void AfterActorInst()
        {
            if (OwnerActor != null)
            {
                mSkillDirector = OwnerActor.GetComponent<SkillDirector>();
                mNavMeshAgent = OwnerActor.GetComponent<NavMeshAgent>();
                mPlayerController = OwnerActor.GetComponent<PlayerController>();
            }

            else
            {
                mSkillDirector = null;
                mNavMeshAgent = null;
                mPlayerController = null;
            }
        }

        protected override void AfterActorUnInst()
        {
            mSkillDirector = null;
            mNavMeshAgent = null;
            mPlayerController = null;
        }
        
        /// <summary>
        /// Subscribes to PlayerPort animation callbacks: bullet firing, skill progress and combo
        /// enable. Camera shake is subscribed only for the hero. AfterActorOutSight removes the
        /// same handlers.
        /// </summary>
        protected override void AfterActorInSight()
        {
            if (PlayerPort != null)
            {
                PlayerPort.OnBeginShotBulletHandler.RegisterHandler(OnBeginShotBullet);
                PlayerPort.OnSkillProgressHandler.RegisterHandler(OnSkillProgress);
                PlayerPort.OnComboCastEnableHandler.RegisterHandler(OnComboCastEnable);
                    
                if (bHeroAction)
                {
                    PlayerPort.OnSkillShakeCameraHandler.RegisterHandler(OnShakeCamera);
                }
            }

            // For the hero, asks the skill system to install the skills that match the career and
            // weapon. The false argument is passed through as it stands.
            if (bHeroAction)
            {
                //初始化上阵技能
                ISkillSys skillSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
                if (skillSys != null)
                {
                    skillSys.AutoInstallSkillByCareerAndWeapon(false);
                }
            }
        }

        protected override void AfterActorOutSight()
        {
            if (PlayerPort != null)
            {
                PlayerPort.OnBeginShotBulletHandler.UnregisterHandler(OnBeginShotBullet);
                PlayerPort.OnSkillProgressHandler.UnregisterHandler(OnSkillProgress);
                PlayerPort.OnComboCastEnableHandler.UnregisterHandler(OnComboCastEnable);

                if (bHeroAction)
                {
                    PlayerPort.OnSkillShakeCameraHandler.UnregisterHandler(OnShakeCamera);
                }
            }
        }

        /// <summary>
        /// A queued combo keeps the action counted as busy. So a public CastSkill skips fresh
        /// target picking and must pass IsComboReady. IsComboReady refuses while a combo is already
        /// queued, so a second combo returns eOnlyOneSkillInEffectPerType.
        /// </summary>
        public override bool InEffecting()
        {
            bool bResult = base.InEffecting();
            if (bResult)
            {
                return bResult;
            }
            if (ComboCastEvent != null)
            {
                return true;
            }
            return false;
        }
	
        /// <summary>
        /// Clears both events, then adopts the posted event as the current cast. Everything below
        /// needs a CastSkillEvent with a descriptor. With no descriptor the method only records the
        /// event, and OnActionBegin will then skip timer setup.
        /// </summary>
        protected override void OnActionPostedSucess()
        {
            BaseActorActionEvent actionEvent;

            CurCastEvent = null;
            ComboCastEvent = null;

            if (m_ActionEvent != null)
            {
                actionEvent = m_ActionEvent;
                CurCastEvent = actionEvent as CastSkillEvent;
            }

            if (CurCastEvent != null && CurCastEvent.m_skillReferenced != null)
            {
                // Hero and hero-assist casts go to the server. Only the hero also chooses a main
                // target and starts the cooldown through SkillSys. Virtual actors report to
                // VirtualSkillDamageMgr instead. OwnerActor must be non-null here.
                if (bHeroAction || OwnerActor.m_bIsHeroAssist)
                {
                    RequestCastSkill(CurCastEvent);
                    if (bHeroAction)
                    {
                        CurCastEvent.SelectMainTarget();
                        ISkillSys skillSys = (ISkillSys)GameKernel.Get(EServiceType.SkillSys);
                        SkillDescriptor descriptor = CurCastEvent.m_skillReferenced;
                        if (skillSys != null)
                        {
                            skillSys.SkillCooldwonProcess((uint)descriptor.gid, descriptor.coldDown);
                        }
                    }
                }

                else if (OwnerActor.IsVirutalActor())
                {
                    SingletonT<VirtualSkillDamageMgr>.Instance.VirutalActorRequestCastSkill(OwnerActor, CurCastEvent, (uint)CurCastEvent.m_skillReferenced.gid);
                }

                if (CurCastEvent.m_skillReferenced.spellCharacterType == (int)eSkillCharacterType.eSCT_Dash)
                {
                    // A destination within 0.01 of the world origin counts as unset, such as the
                    // Vector3.zero passed by the public CastSkill overloads. Thrust dashes keep
                    // their current facing.
                    if ((CurCastEvent.m_destination.magnitude > 0.01) && (CurCastEvent.m_skillReferenced.spellSubType != (int)eSkillSpellSubType.eSST_Thrust) 
                        && PlayerPort != null
                        && PlayerPort.m_bTrunWhenAttack == true
                        )
                    {
                        PlayerPort.LookAt2D(CurCastEvent.m_destination);
                    }
                }

                else if (CurCastEvent.HasTarget())
                {
                    SceneActor aimActor = CurCastEvent.GetTarget(0);
                    if ((aimActor != null)
                        && PlayerPort != null
                        && PlayerPort.m_bTrunWhenAttack == true
                        )
                    {
                        PlayerPort.LookAt2D(aimActor.position);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the per-cast timers and the continuous-damage state. It then starts the cast
        /// animation, syncs the event to the weapon, and fires OnSkillActionBegin. It does nothing
        /// when no cast or descriptor was adopted in OnActionPostedSucess.
        /// </summary>
        protected override void OnActionBegin(float deltaTime)
        {
            if (CurCastEvent == null || CurCastEvent.m_skillReferenced == null)
            {
                return;
            }

            SkillDescriptor skillReferenced = CurCastEvent.m_skillReferenced;
            m_fSkillPrepareTimeLeft = skillReferenced.mfPrepareTime;
            m_fSkillEffectTimeLeft = skillReferenced.mfEffectTime;
            m_fSkillRecoverTimeLeft = skillReferenced.mfRecoverTime;

            m_fLastDmgTime = 0f;
            m_iContinuousDamageCount = 1;
            m_bSkillEffectParamReset = false;

            //cast skill
            if (PlayerPort != null)
            {
                PlayerPort.CastSkill(CurCastEvent.m_iCurrentActiveAnmID);
                PlayerPort.SyncCurrentCastEventToWeapon(CurCastEvent);
            }

            if (OnSkillActionBegin != null)
            {
                OnSkillActionBegin.Invoke(OwnerActor, CurCastEvent);
            }
        }

        /// <summary>
        /// A per-frame state machine over the segments. A segment's end callback fires only when
        /// its timer goes below zero, so landing exactly on 0 moves on without the callback.
        /// Leftover time is not carried into the next segment. Example: prepare 0.2, effect 1.0,
        /// recover 0.3 at 0.1-second frames. Prepare reaches 0.1, then 0.0 with no callback. Effect
        /// runs for ten frames and ends on the eleventh, at -0.1. Recover then takes three frames,
        /// and End is called on the frame after that.
        /// </summary>
        protected override void OnActionProcess(float deltaTime)
        {
            if (CurCastEvent == null || CurCastEvent.m_eState == eActionEventState.eDone)
            {
                return;
            }

            #region multi-segs

            //1. prepare seg
            if (m_fSkillPrepareTimeLeft > 0f)
            {
                // The prepare-end callback runs in the frame the timer crosses zero. The effect
                // segment starts counting on the next frame.
                m_fSkillPrepareTimeLeft -= deltaTime;

                if (m_fSkillPrepareTimeLeft < 0f)
                {
                    OnSkillPrepareSegEnd();
                }
            }

            //2. effecting seg
            else if (m_fSkillEffectTimeLeft > 0f)
            {
                // The effect timer falls below zero on its last frame. The checks below use this
                // negative value to force a last damage tick and to call OnSkillEffectSegEnd.
                m_fSkillEffectTimeLeft -= deltaTime;

                //process continuous damage
                if (CurCastEvent.m_skillReferenced.damageContinuous > 0)
                {
                    // A tick is due when hitTimeSpan has elapsed, or when the effect segment runs
                    // out, as long as the count is below maxHitCount. Example: hitTimeSpan 0.25
                    // and 0.1-second frames. The timer reads 0.1, 0.2, 0.3, so the third frame
                    // ticks and leaves 0.05. Only the hero sends the tick; other actors work out
                    // bNextDamage but ignore it.
                    bool bNextDamage = false;
                    m_fLastDmgTime += deltaTime;

                    if (m_iContinuousDamageCount < CurCastEvent.m_skillReferenced.maxHitCount)
                    {
                        if (m_fLastDmgTime > CurCastEvent.m_skillReferenced.hitTimeSpan || m_fSkillEffectTimeLeft < 0f)
                        {
                            //do continous damege
                            bNextDamage = true;
                        }
                    }

                    if (bHeroAction)
                    {
                        if (bNextDamage)
                        {
                            ReqContinusDamage();
                            m_iContinuousDamageCount++;
                            m_fLastDmgTime -= CurCastEvent.m_skillReferenced.hitTimeSpan;
                        }
                    }
                }

                // For non-continuous animations, the animation id is reset once the effect segment
                // is more than half over. For example, with mfEffectTime 1.0 the reset comes on
                // the first frame where less than 0.5 remains.
                if (CurCastEvent.m_skillReferenced.anmEffectType != eSkillAnmEffectType.eContinuous &&
                    m_bSkillEffectParamReset == false &&
                    m_fSkillEffectTimeLeft < CurCastEvent.m_skillReferenced.mfEffectTime * 0.5f)
                {
                    m_bSkillEffectParamReset = true;

                    if (PlayerPort != null)
                    {
                        PlayerPort.CastSkill(0);
                    }
                }

                //check for combo cast
                if(!bHeroAction && ComboCastEvent != null)
                {
                    // Non-hero actors chain their combo inside the last fifth of the effect
                    // segment. With mfEffectTime 1.0 the window is 0 to 0.2 seconds left. The
                    // return skips the move and look-at steps for this frame, because DoComboCast
                    // has already ended this cast. Hero combos come from OnComboCastEnable
                    // instead.
                    if(m_fSkillEffectTimeLeft > 0f && m_fSkillEffectTimeLeft < CurCastEvent.m_skillReferenced.mfEffectTime * 0.2f)
                    {
                        DoComboCast();
                        return;
                    }
                }

                if (m_fSkillEffectTimeLeft < 0f)
                {
                    OnSkillEffectSegEnd();
                }
            }

            //3. recovery seg
            else if (m_fSkillRecoverTimeLeft > 0f)
            {
                // Recovery only lets time pass. No callbacks or damage happen in this segment.
                m_fSkillRecoverTimeLeft -= deltaTime;
            }

            //4. Done
            else
            {
                // Drops a pending combo so it is never posted once the cast has fully run out.
                // Execution then continues into the move and look-at steps below for this frame.
                if(ComboCastEvent != null)
                {
                    //Abort combo cast
                    ComboCastEvent = null;
                }
                End();
            }

            #endregion

            //技能移动
            if (CurCastEvent.m_MoveSkillPara != null && CurCastEvent.m_MoveSkillPara.bMoveSkill == true)
            {
                // GameObjectMove gets the path index, direction and rotation flag by ref. These
                // fields live on the cast event's MoveSkillPara, so progress along the path
                // carries over between frames. OnParallelRun fills this data when the actor has no
                // NavMeshAgent.
                MoveAction MoveActionInfo = OwnerActor.GetAction<MoveAction>(eActorActionType.eActionMove);
                if (MoveActionInfo != null)
                    MoveActionInfo.GameObjectMove(OwnerActor, CurCastEvent.m_MoveSkillPara.MoveSpeed, CurCastEvent.m_MoveSkillPara.MovePaths, deltaTime, ref CurCastEvent.m_MoveSkillPara.PathIndex, ref CurCastEvent.m_MoveSkillPara.MoveDirection, ref CurCastEvent.m_MoveSkillPara.bRotate);
            }

            //check lookatTarget
            if(m_fSkillPrepareTimeLeft > 0f || m_fSkillEffectTimeLeft > 0f)
            {
                // The actor keeps facing its first target only during prepare and effect, and only
                // for skills that set lookAtTarget.
                if(CurCastEvent.m_skillReferenced.lookAtTarget)
                {
                    SceneActor aimActor = CurCastEvent.GetTarget(0);
                    if(aimActor != null
                        && PlayerPort != null
                        )
                    {
                        PlayerPort.LookAt2D(aimActor.position);
                    }
                }
            }
        }

        /// <summary>
        /// Called when another action arrives while a skill runs. It lets a move request steer the
        /// cast, or lets a second cast of the same skill queue up as a combo. It does nothing when
        /// there is no current cast or owner.
        /// </summary>
        protected override void OnParallelRun(BaseAction action, BaseActorActionEvent actionEvent)
        {
            if (action == null || actionEvent == null || CurCastEvent == null || OwnerActor == null)
            {
                return;
            }

            CastSkillEvent currentCast = CurCastEvent;
            SkillDescriptor skill = currentCast.m_skillReferenced;

            //receive move
            Type actionType = action.GetType();
            if (actionType == typeof(MoveAction))
            {
                MoveToEvent moveToEvent = actionEvent as MoveToEvent;
                if (moveToEvent == null)
                {
                    return;
                }

                // The effect timer still holds its full value during prepare. So a canMoveFlag
                // skill accepts moves through both prepare and effect, and stops only once the
                // effect segment has elapsed.
                if (skill.canMoveFlag)
                {
                    if (m_fSkillEffectTimeLeft > 0f)
                    {
                        GameObject ownerActor = OwnerActor.gameObject;
                        if (ownerActor != null)
                        {
                            if (mNavMeshAgent != null)
                            {
                                NavMeshHit navMeshHitTest;
                                navMeshHitTest = default(NavMeshHit);

                                // The last point of movePaths is the goal, so the array must be
                                // non-empty. That point is snapped to the nearest NavMesh position
                                // within 1000 units on any area. If no position is found, the
                                // agent keeps its old destination and speed.
                                if (NavMesh.SamplePosition(moveToEvent.movePaths[moveToEvent.movePaths.Length - 1], out navMeshHitTest, 1000f, NavMesh.AllAreas))
                                {
                                    mNavMeshAgent.destination = navMeshHitTest.position;
                                    mNavMeshAgent.speed = moveToEvent.speed;
                                }
                            }

                            if (mPlayerController != null)
                            {
                                mPlayerController.SetMoveFlag(true);
                            }
                        }

                        // Without a NavMeshAgent in online play, the move is stored on the cast
                        // event instead, and OnActionProcess plays it back frame by frame.
                        if (GameKernel.m_GameMode == EGameMode.OnlinePlay && mNavMeshAgent == null)
                        {
                            currentCast.m_MoveSkillPara = new MoveSkillPara();
                            currentCast.m_MoveSkillPara.bMoveSkill = true;
                            currentCast.m_MoveSkillPara.MovePaths = moveToEvent.movePaths;
                            currentCast.m_MoveSkillPara.MoveSpeed = moveToEvent.speed;
                            currentCast.m_MoveSkillPara.PathIndex = moveToEvent.pathIndex;

                            // The direction is flattened to the XZ plane before normalizing, so
                            // the actor turns only around the vertical axis. A path point straight
                            // above or below the actor gives a zero vector.
                            Vector3 moveDirection = moveToEvent.movePaths[moveToEvent.pathIndex] - OwnerActor.position;
                            moveDirection.y = 0f;
                            moveDirection.Normalize();

                            currentCast.m_MoveSkillPara.MoveDirection = moveDirection;

                            if (OwnerActor.gameObject != null)
                            {
                                OwnerActor.gameObject.transform.forward = moveDirection;
                            }
                        }
                    }
                }

                else if (skill.permitRotation == true
                    && PlayerPort != null)
                {
                    // A skill that cannot move but allows rotation only turns toward the current
                    // path point and stays in place.
                    PlayerPort.SetRotation(moveToEvent.movePaths[moveToEvent.pathIndex]);
                }
            }

            //continue skill
            else if (actionType == typeof(SkillAction))
            {
                // A combo is queued only for the same skill id with a different animation id. A
                // repeat of the exact same animation, or any other skill, is ignored.
                CastSkillEvent castEvent = actionEvent as CastSkillEvent;
                //if the same skill
                if (castEvent == null || skill.gid != castEvent.m_skillReferenced.gid || CurCastEvent.m_iCurrentActiveAnmID == castEvent.m_iCurrentActiveAnmID)
                {
                    return;
                }

                ComboCastEvent = castEvent;
            }
        }


        #endregion

        /// <summary>
        /// Only continuous-animation skills act at the end of prepare. A dash with a destination
        /// starts the repel movement for dashDuration, and OnSkillLoopBegin then fires. In hero
        /// online play, OnInitialize routed that event to the owner's OnStartSkillLoop.
        /// </summary>
        void OnSkillPrepareSegEnd()
        {
            if (CurCastEvent == null)
            {
                return;
            }

            //Do multi times skill checking
            if (CurCastEvent.m_skillReferenced.anmEffectType == eSkillAnmEffectType.eContinuous)
            {
                //dash effect
                if ((CurCastEvent.m_skillReferenced.spellCharacterType == (int)eSkillCharacterType.eSCT_Dash)
                     && (CurCastEvent.m_destination.magnitude > 0.01)
                     && (PlayerPort != null))
                {
                    PlayerPort.SetRepel(CurCastEvent.m_destination, CurCastEvent.m_skillReferenced.dashDuration);
                }

                if (OnSkillLoopBegin != null)
                {
                    OnSkillLoopBegin.Invoke(OwnerActor, CurCastEvent);
                }
            }
        }

        /// <summary>
        /// Continuous-animation skills stop their loop here by resetting the animation id and
        /// firing OnSkillLoopEnd. Non-continuous skills were already reset at the effect midpoint
        /// in OnActionProcess.
        /// </summary>
        void OnSkillEffectSegEnd()
        {
            if (CurCastEvent == null || CurCastEvent.m_skillReferenced == null)
            {
                return;
            }

            if (CurCastEvent.m_skillReferenced.anmEffectType == eSkillAnmEffectType.eContinuous)
            {
                if (PlayerPort != null)
                {
                    PlayerPort.CastSkill(0);
                }

                if (OnSkillLoopEnd != null)
                {
                    OnSkillLoopEnd.Invoke(OwnerActor, CurCastEvent);
                }
            }
        }
		
        /// <summary>
        /// The animation id is reset even when there is no cast. The final bookkeeping then runs
        /// before OnSkillActionEnd, so listeners see the damage check already done. Last, it clears
        /// the move flag that OnParallelRun may have set.
        /// </summary>
        protected override void OnActionEnd()
        {
            if (PlayerPort != null)
            {
                PlayerPort.CastSkill(0);
            }

            CastSkillEvent ce = CurCastEvent;
            if (ce == null)
            {
                return;
            }

            AfterActionFinished(ce);

            if (OnSkillActionEnd != null)
            {
                OnSkillActionEnd.Invoke(OwnerActor, ce);
            }

            if (OwnerActor != null && OwnerActor.gameObject != null && mPlayerController != null)
            {
                mPlayerController.SetMoveFlag(false);
            }
        }
		
        /// <summary>
        /// Clears the pending combo before anything else, so an aborted cast never chains. Unlike
        /// OnActionEnd, it leaves the PlayerPort animation id and the move flag as they are.
        /// </summary>
        protected override void OnActionAbort(BaseActorActionEvent e)
        {
            ComboCastEvent = null;

            CastSkillEvent ce = CurCastEvent;
            if (ce == null)
            {
                return;
            }

            AfterActionFinished(ce);

            if (OnSkillActionAbort != null)
            {
                OnSkillActionAbort.Invoke(OwnerActor, ce);
            }
        }
        
        /// <summary>
        /// Hero casts with continuous damage tell the server to stop. Every finished cast then runs
        /// its damage check with the final flag true; OnSkillProgress uses false for checks during
        /// the animation. ce.m_skillReferenced must be non-null here.
        /// </summary>
        void AfterActionFinished(CastSkillEvent ce)
        {
            if (ce == null)
            {
                return;
            }

            if (bHeroAction && ce.m_skillReferenced.damageContinuous > 0)
            {
                RequestStopCastSkill(ce);
            }

            ce.CastSkillDamageCheck(OwnerActor, true);
        }

        #region Spell Manage
        /// <summary>
        /// Adapts the SkillSys install event signature. bLearnSkill is dropped, and the skill
        /// always replaces the slot.
        /// </summary>
        private void _InstallSkill(uint uiSpellID, int iSlot, bool bLearnSkill)
        {
            InstallSkill(uiSpellID, iSlot);                 
        }

        /// <summary>
        /// Ignores negative slots and spell ids already installed in any slot. An id of 0 clears
        /// the slot. With bAdd the descriptor is appended even if the slot is taken, so two entries
        /// can share a slot. Otherwise it replaces the first entry with that slot, or appends.
        /// Example: slots {0:A, 1:B} with InstallSkill(C, 1) become {0:A, 1:C}, and B goes to
        /// AfterUnInstallSkill.
        /// </summary>
        public void InstallSkill(uint uiSpellID, int iSlot, bool bAdd = false)
        {
            if (iSlot < 0 || IsSkillInstaned(uiSpellID))
            {
                return;
            }

            if (uiSpellID == 0)    //0 isUninstall
            {
                UnInstallSkill(iSlot);
                return;
            }

            ISkillSys skillSys = (ISkillSys)GameKernel.Get(EServiceType.SkillSys);
            if (skillSys == null)
            {
                return;
            }

            //现在数值会加成，会改变原有对象，所以只能新生成一个放着，免得干扰之前的对象
            SkillDescriptor sd = new SkillDescriptor();
            SkillDescriptor oldSd = null;

            // The new descriptor goes into the list before it is filled. Lookups by slot or id see
            // it even if setup below fails.
            if (bAdd)
            {
                m_skills.Add(sd);
            }
            else //替换
            {
                bool hasReplaced = false;
                for (int i = 0; i < m_skills.Count; ++i)
                {
                    if (m_skills[i].miSlot == iSlot)
                    {
                        hasReplaced = true;
                        oldSd = m_skills[i];
                        m_skills[i] = sd;
                        break;
                    }
                }

                if (!hasReplaced)
                {
                    m_skills.Add(sd);
                }
            }

            // gid and miSlot are set before setup, so SetupSkillBySpellID gets the id to load and
            // the descriptor keeps its slot.
            sd.gid = (int)uiSpellID;
            sd.miSlot = iSlot;

            // If setup fails, an error is logged but the entry stays in the list with only its id
            // and slot set.
            if (!skillSys.SetupSkillBySpellID(ref sd))
            {
                Debug.Error("技能id: {0}， 沒有讀取到對應的配置.", sd.gid);
            }

            AfterUnInstallSkill(oldSd);
            AfterInstallSkill(sd);
        }

        /// <summary>
        /// Effects are preloaded only for the hero or the equip-job display actor. OwnerActor must
        /// be non-null.
        /// </summary>
        private void AfterInstallSkill(SkillDescriptor sd)
        {
            if (sd == null)
            {
                return;
            }

            if (OwnerActor.m_bIsHero || OwnerActor.m_bEquipJobDisplayActor)
            {
                sd.PreLoadSkillEffect(OwnerActor.m_bEquipJobDisplayActor);
            }
        }
        
        /// <summary>
        /// Removes only the first entry with the given slot. An empty slot is a no-op.
        /// </summary>
        public void UnInstallSkill(int iSlot)
        {           
            for (int i = 0; i < m_skills.Count; i++)
            {
                SkillDescriptor sd = m_skills[i];
                if (sd.miSlot == iSlot)
                {                    
                    m_skills.RemoveAt(i);

                    AfterUnInstallSkill(sd);
                    break;
                }
            }
        }

        /// <summary>
        /// Empties the list without calling AfterUnInstallSkill for the removed entries.
        /// </summary>
        public void UnInstallAllSkill()
        {
            m_skills.Clear();
        }

        /// <summary>
        /// Receives the descriptor that was removed or replaced, or null when nothing was replaced.
        /// Its body does nothing beyond the null check.
        /// </summary>
        private void AfterUnInstallSkill(SkillDescriptor sd)
        {
            if (sd == null)
            {
                return;
            }
        }

        /// <summary>
        /// The index is a position in the list, not a slot. Positions follow install order and
        /// shift when an entry is removed. Out-of-range indexes return null.
        /// </summary>
        public SkillDescriptor GetSkillByIndex(int iIndex)
        {
            if (iIndex >= 0 && iIndex < m_skills.Count)
            {
                return (m_skills[iIndex]);
            }

            return null;
        }

        /// <summary>
        /// Linear search; returns the first entry with that slot, or null.
        /// </summary>
        public SkillDescriptor GetSkillBySlot(int iSlot)
        {
            for (int i = 0; i < m_skills.Count; i++)
            {
                if (m_skills[i].miSlot == iSlot)
                {
                    return (m_skills[i]);
                }
            }

            return (null);
        }

        /// <summary>
        /// The spell id is compared as an int against gid. Returns the first match, or null.
        /// </summary>
        public SkillDescriptor GetSkillBySpellID(uint uiSpellID)
        {
            for (int i = 0; i < m_skills.Count; i++)
            {
                if (m_skills[i].gid == (int)uiSpellID)
                {
                    return (m_skills[i]);
                }
            }

            return (null);
        }

        public int GetSkillCount()
        {
            return (m_skills.Count);
        }

        /// <summary>
        /// True when any slot holds this spell id. InstallSkill uses it to reject duplicates.
        /// </summary>
        public bool IsSkillInstaned(uint uiSpellID)
        {
            return (GetSkillBySpellID(uiSpellID) != null);
        }

        /// <summary>
        /// Returns the list index of the first entry with that slot, or -1. It does not return a
        /// slot number.
        /// </summary>
        public int GetSkillSlotByCastSlot(int iCastSlot)
        {
            int iResult = -1;

            iResult = m_skills.FindIndex((x) =>
            {
                return x.miSlot == iCastSlot;
            });

            return (iResult);
        }

        /// <summary>
        /// Returns the list index of the first entry with that spell id, or -1.
        /// </summary>
        public int GetSkillIndexBySpellID(uint uiSpellID)
        {
            int iResult = -1;

            for (int i = 0; i < m_skills.Count; i++)
            {
                if (m_skills[i].gid == (int)uiSpellID)
                {
                    iResult = i;
                    break;
                }
            }

            return (iResult);
        }
        #endregion Spell Manage

        #region Interface For Huge Heroes

        /// <summary>
        /// Builds and sends CS_CMD_REQ_DO_SKILL for hero or hero-assist actors only. bOldContinue
        /// is 0 for the opening cast and 1 for continuous-damage ticks. Positions are sent as
        /// integers scaled by 100 and truncated toward zero; for example, 12.345 becomes 1234.
        /// </summary>
        private void RequestCastSkill(CastSkillEvent cast, byte bOldContinue = 0)
        {
            if (bHeroAction == false && OwnerActor.m_bIsHeroAssist == false)
            {
                return;
            }

            bool bHasVirutalActor = false;
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_DO_SKILL);
            net.RequestDoSkill kAttack = msg.stBody.stRequestDoSkill;

            kAttack.unCasterID = (uint)OwnerActor.serialID;
            kAttack.bOldContinue = bOldContinue;
            kAttack.unSpellID = (uint)cast.m_skillReferenced.gid;

            //pos
            kAttack.nCasterPosition.x = 0;
            // Caster and offset positions default to zero. Only dash skills fill the caster
            // position, and only target-rect or target-sector skills fill the offset.
            kAttack.nCasterPosition.y = 0;
            kAttack.nCasterPosition.z = 0;

            kAttack.nOffsetPosition.x = 0;
            kAttack.nOffsetPosition.y = 0;
            kAttack.nOffsetPosition.z = 0;

            //assgin target           
            kAttack.unTargetID = 0;

            //assgin pickInfo
            kAttack.unImpactNum = 0;
            // iSentNum counts the targets actually sent. Each entry is written at the target's own
            // list index i, not at iSentNum.
            int iSentNum = 0;
            for (int i = 0; i < cast.m_Targets.Count; ++i)
            {
                SceneActor targetInfo = cast.GetTarget(i);
                // Null targets and targets with serialID below 1 are skipped.
                if (targetInfo == null || targetInfo.serialID < 1)
                {
                    continue;
                }

                // If any target is a virtual actor, the built message is also given to
                // VirtualSkillDamageMgr after it is sent.
                bHasVirutalActor |= targetInfo.IsVirutalActor();
                kAttack.unImpactTarget[i].unImpactID = (uint)targetInfo.serialID;

                // For repelling skills, CalRepel returns an offset that is added to the target
                // position. If the result is not within 100 units of NavMesh area mask 0x1, the
                // target's own position is used. If CalRepel returns false, the current position
                // is sent. Either way, the position is marked as present.
                if (cast.m_skillReferenced.repelType != eSkillRepelType.eNA)
                {
                    Vector3 destPos = targetInfo.position;
                    if (cast.CalRepel(OwnerActor, targetInfo, ref destPos))
                    {
                        destPos += targetInfo.position;
                        NavMeshHit navMeshHitTest;
                        navMeshHitTest = default(NavMeshHit);

                        if (!NavMesh.SamplePosition(destPos, out navMeshHitTest, 100f, 0x1))
                        {
                            destPos = targetInfo.position;
                        }
                    }
                    kAttack.unImpactTarget[i].bPosintionInfoExist = 1;
                    kAttack.unImpactTarget[i].nTargetPosition.x = (int)(destPos.x * 100f);
                    kAttack.unImpactTarget[i].nTargetPosition.y = (int)(destPos.y * 100f);
                    kAttack.unImpactTarget[i].nTargetPosition.z = (int)(destPos.z * 100f);
                }

                iSentNum++;
                // Only list index 0 becomes the main target. If that entry was skipped above,
                // unTargetID stays 0.
                if (i == 0)
                {
                    kAttack.unTargetID = (uint)targetInfo.serialID;

                    if (cast.m_skillReferenced.damageType == eSkillDamageType.eTargetRect ||
                        cast.m_skillReferenced.damageType == eSkillDamageType.eTargetSector)
                    {
                        kAttack.nOffsetPosition.x = (int)(targetInfo.position.x * 100f);
                        kAttack.nOffsetPosition.y = (int)(targetInfo.position.y * 100f);
                        kAttack.nOffsetPosition.z = (int)(targetInfo.position.z * 100f);
                    }
                }
            }

            // A dash sends its destination in the caster position field.
            if (cast.m_skillReferenced.spellCharacterType == (int)eSkillCharacterType.eSCT_Dash)
            {
                kAttack.nCasterPosition.x = (int)(cast.m_destination.x * 100f);
                kAttack.nCasterPosition.y = (int)(cast.m_destination.y * 100f);
                kAttack.nCasterPosition.z = (int)(cast.m_destination.z * 100f);
            }

            // The count is narrowed to sbyte, so it fits only up to 127.
            kAttack.unImpactNum = (sbyte)iSentNum;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);   
            
            if (bHasVirutalActor)
            {
                SingletonT<VirtualSkillDamageMgr>.Instance.HeroRequestCastSkill(OwnerActor,  ref msg);
            }
        }

        /// <summary>
        /// Tells the server to stop a spell. AfterActionFinished calls it for continuous-damage
        /// casts, and only the hero sends it.
        /// </summary>
        private void RequestStopCastSkill(CastSkillEvent cast)
        {
            if (bHeroAction == false)
            {
                return;
            }

            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_REQ_STOP_SKILL);
            net.RequestStopSkill kStop = msg.stBody.stRequestStopSkill;
            kStop.unSpellID = (uint)cast.m_skillReferenced.gid;
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);            
        }

        /// <summary>
        /// Cooldown failures and both HP and MP failures show a message; HP and MP share the same
        /// text. Every other result is silent.
        /// </summary>
        private void ShowTipsWhenCastSkillFailed(eSkillCastRet eCastRet)
        {
            IGameTextManager textManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);

            if (textManager == null)
            {
                return;
            }
            switch (eCastRet)
            {
                case eSkillCastRet.eColdDownFail:
                    {

                        textManager.ShowGameText(ENMGameTextID.TEXTID_SKILL_NOT_COOLDOWN);
                    }
                    break;
                case eSkillCastRet.eHpNotEnough:
                case eSkillCastRet.eMpNotEnough:
                    {
                        textManager.ShowGameText(ENMGameTextID.TEXTID_SKILL_NO_MP);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
        }
        #endregion Interface For Huge Heroes

        //----------------------------------------------
        #region Normal Logic

        private bool IsComboReady(SkillDescriptor sk)
        {
            // A combo is ready only when no combo is queued, a cast of the same skill is running,
            // and the SkillDirector's combo assistor has a next animation after the current one.
            if(ComboCastEvent != null)
            {
                return false;
            }

            if (CurCastEvent == null || CurCastEvent.m_skillReferenced == null)
            {
                return false;
            }

            if (sk == null || CurCastEvent.m_skillReferenced.gid != sk.gid)
            {
                return false;
            }

            if (mSkillDirector == null || !mSkillDirector.comboAssistor.HasNextCombo(sk.anmSlot, CurCastEvent.m_iCurrentActiveAnmID))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Ends the current cast first, then picks targets again from the actor's current position
        /// and facing before posting the queued event. So the combo hits whoever is in range now,
        /// not the original targets.
        /// </summary>
        private void DoComboCast()
        {
            if(ComboCastEvent != null)
            {
                //abort current cast
                End();

                List<SceneActor> targetList = new List<SceneActor>();
                PickSkillTargets(ComboCastEvent.m_skillReferenced, targetList);
                ComboCastEvent.SetTargets(targetList);
                Post(ComboCastEvent, true, false);
            }
        }
        
        /// <summary>
        /// Checks run in order: cooldown, then HP, then MP, and the first failure is returned.
        /// Outside online play, only the null checks apply.
        /// </summary>
        private eSkillCastRet PermitCasting(SkillDescriptor sk)
        {
            if (sk == null)
            {
                return eSkillCastRet.eUnknowSkill;
            }

            if (OwnerActor == null || OwnerActor.gameObject == null)
            {
                return eSkillCastRet.eNA;
            }

            if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
            {
                ISkillSys skillSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
                if (skillSys != null)
                {
                    if (skillSys.IsSkillInCooldown((uint)sk.gid))
                    {
                        return eSkillCastRet.eColdDownFail;
                    }
                }

                if (!sk.IsHpEnough(OwnerActor.Attribute.GetLongAttribute(PlayerAttributeType.PAT_HP)))
                {
                    return eSkillCastRet.eHpNotEnough;
                }

                if (!sk.IsMpEnough(OwnerActor.Attribute.GetLongAttribute(PlayerAttributeType.PAT_MP)))
                {
                    return eSkillCastRet.eMpNotEnough;
                }
            }

   
            return eSkillCastRet.eSucceed;
        }

        /// <summary>
        /// Collects players and NPCs around hostPos into targets. A rectangle uses fAngle divided
        /// by 100 as its second size; otherwise a radius-and-angle sector is used. It then filters,
        /// sorts, reorders and trims the list. It appends to targets, so anything already in the
        /// list is also sorted and counted toward iMaxPick.
        /// </summary>
        private void CastSkillPickActor(Vector3 hostPos, 
                                        Vector3 hostForward,
                                        float fRadius, float fAngle, 
                                        bool bIncludeHero, int iMaxPick,
                                        List<SceneActor> targets, bool bRectSelect = false, bool bSelectFirstTarget = false,
                                        bool bFriendlyTargets = false, bool bSortByBlood = false)
        {
            List<SceneActor> actors = new List<SceneActor>();
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);

            if (bRectSelect)
            {
                actorManager.PickActorByRectangle(eActorType.ePlayer, hostPos, hostForward, fRadius, fAngle / 100f, bIncludeHero, actors);
                actorManager.PickActorByRectangle(eActorType.eNPC, hostPos, hostForward, fRadius, fAngle / 100f, bIncludeHero, actors);
            }
            else
            {
                actorManager.PickActorByRadiusAndAngle(eActorType.ePlayer, hostPos, hostForward, fRadius, fAngle, bIncludeHero, actors);
                actorManager.PickActorByRadiusAndAngle(eActorType.eNPC, hostPos, hostForward, fRadius, fAngle, bIncludeHero, actors);
            }

            // In online play it drops actors with HP of 0 or less, or with PAT_IS_CAN_ATTACK equal
            // to 1. Hostile picks keep only actors that pass CanBeSkillCastingTarget. Friendly
            // picks keep only players that fail it.
            for (int i = 0; i < actors.Count; i++)
            {
                if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
                {
                    if (actors[i].Attribute.GetLongAttribute(PlayerAttributeType.PAT_HP) <= 0)
                    {
                        continue;
                    }

                    if (actors[i].Attribute.GetByteAttribute(PlayerAttributeType.PAT_IS_CAN_ATTACK) == 1)
                    {
                        continue;
                    }

                    if (!bFriendlyTargets)
                    {
                        if (!actors[i].CanBeSkillCastingTarget(OwnerActor))
                        {
                            continue;
                        }
                    }

                    else
                    {
                        if (actors[i].type != eActorType.ePlayer || actors[i].CanBeSkillCastingTarget(OwnerActor))
                        {
                            continue;
                        }
                    }
                }

                else
                {
                    // Outside online play, all players are dropped, so only NPCs can be targeted.
                    if (actors[i].type == eActorType.ePlayer)
                    {
                        continue;
                    }
                }

                targets.Add(actors[i]);
            }

            // Sorting comes before the AI reordering and the trim, so the actors kept are the
            // first ones after both steps.
            ActorUtility.SortActorList(targets, hostPos, hostForward, bFriendlyTargets, bSortByBlood);

            //特殊处理一下
            if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
            {
                // Only hostile picks by the hero reorder the list by the current selection and
                // attackers.
                if (targets.Count > 0)
                {
                    if (bHeroAction && bFriendlyTargets == false)
                    {
                        AIPostProcess(actorManager, targets);
                    }
                }
            }

            // Keeps the first iMaxPick entries. With three candidates and iMaxPick 1, only the
            // front actor survives.
            if (targets.Count > iMaxPick)
            {
                targets.RemoveRange(iMaxPick, targets.Count - iMaxPick);
            }
        }

        /// <summary>
        /// AI处理，优先选择炮灰和反击的怪物
        /// </summary>
        /// <param name="targets"></param>
        private void AIPostProcess(IActorManager actorManager, List<SceneActor> targets)
        {
            // Moves one preferred actor to the front of targets. The choice goes in this order: an
            // attackable current selection that is high quality or was picked by hand; the first
            // high-quality attacker in the enmity list; then any attackable current selection. If
            // the chosen actor is missing from targets, the list is emptied. Example: [A, B, C]
            // with C chosen becomes [C, A, B]. A chosen D that is absent gives [].
            if (targets == null || targets.Count == 0)
            {
                return;
            }

            SceneActor curSelectedActor = HeroPick.GetInstance().GetCurrentSelectionActor();
            //如果选中的对象都不能攻击了，还是清空吧
            if (curSelectedActor != null)
            {
                // A selection that can no longer be attacked is unselected, so it is not chosen
                // again.
                if (!OwnerActor.CanAttack(curSelectedActor))
                {
                    HeroPick.GetInstance().UnSelect();
                    curSelectedActor = null;
                }
            }

            if (curSelectedActor != null && curSelectedActor.DeadStatus == false &&
                OwnerActor.CanAttack(curSelectedActor))
            {
                if (curSelectedActor.IsHighQuality() || HeroPick.GetInstance().IsCurSelectedByPick())
                {
                    int iIndex = targets.IndexOf(curSelectedActor);
                    if (iIndex == -1)
                    {
                        targets.Clear();
                    }
                    else if (iIndex > 0)
                    {
                        targets.RemoveAt(iIndex);
                        targets.Insert(0, curSelectedActor);
                    }

                    return;
                }
            }

            EnmityActorComponent enmity = OwnerActor.GetActorComponent<EnmityActorComponent>();

            List<SceneActor> allAtker = null;
            if (enmity != null)
            {
                allAtker = enmity.GetAllAtker();
            }

            // If there is an attacker list but none of the attackers is high quality, the current
            // selection is used as before.
            if (allAtker != null && allAtker.Count > 0)
            {
                int absorbedActorIndex = -1;

                for (int i = 0; i < allAtker.Count; ++i)
                {                    
                    SceneActor atker = allAtker[i];
                    if (atker.IsHighQuality())
                    {
                        absorbedActorIndex = i;
                        break;
                    }
                }

                if (absorbedActorIndex >= 0) //优先处理高优先级的怪物
                {  
                    SceneActor absorbedActor = allAtker[absorbedActorIndex];
                    int index = targets.IndexOf(absorbedActor);
                    if (index == -1)
                    {
                        targets.Clear();
                    }
                    else if (index > 0)
                    {
                        targets.RemoveAt(index);
                        targets.Insert(0, absorbedActor);
                    }
                }
                else if (curSelectedActor != null && curSelectedActor.DeadStatus == false && OwnerActor.CanAttack(curSelectedActor))
                {
                    //非高优先级，用选中的怪物
                    int index = targets.IndexOf(curSelectedActor);
                    if (index == -1)
                    {
                        //如果没有找到 ， 则不可以攻击
                        targets.Clear();
                    }
                    else if (index > 0)
                    {
                        targets.RemoveAt(index);
                        targets.Insert(0, curSelectedActor);
                    }
                }

            }
            else if (curSelectedActor != null)
            {
                //没有仇恨列表，就锁定选择的对象
                int index = targets.IndexOf(curSelectedActor);
                if (index == -1)
                {
                    targets.Clear();
                }
                else if (index > 0)
                {
                    targets.RemoveAt(index);
                    targets.Insert(0, curSelectedActor);
                }
            }
        }

        /// <summary>
        /// Friendly mode accepts only players that fail CanBeSkillCastingTarget, the same rule
        /// CastSkillPickActor uses. Hostile mode accepts only actors that pass it.
        /// </summary>
        bool IsTargetInAttackRange(SceneActor target, Vector3 pos, Vector3 forward, float maxRange, float angle, bool bFriendlyTarget)
        {
            if (target == null)
            {
                return false;
            }

            if (bFriendlyTarget)
            {
                if (target.type != eActorType.ePlayer || target.CanBeSkillCastingTarget(OwnerActor))
                {
                    return false;
                }
            }

            else if (!target.CanBeSkillCastingTarget(OwnerActor))
            {
                return false;
            }

            CapsuleCollider capsule = target.GetComponent<CapsuleCollider>();
            // The capsule radius widens the range. With maxRange 5 and radius 0.5, a target centre
            // up to 5.5 away counts. An actor with no capsule uses radius 0.
            float fTargetSizeRatio = (capsule == null) ? 0 : capsule.radius;

            bool bInRange = (target.position - pos).magnitude <= maxRange + fTargetSizeRatio;
            bool bInSector = false;
            // A zero forward or zero angle accepts every direction. Otherwise the target must lie
            // within half the angle on each side; 90 degrees means within 45. An angle of 360
            // always passes, because Vector3.Angle never exceeds 180.
            if (forward.Equals(Vector3.zero) || Mathf.Approximately(angle, 0f))
            {
                bInSector = true;
            }

            else
            {
                bInSector = Vector3.Angle(forward, target.position - pos) <= angle * 0.5f;
            }

            if (bInRange)
            {
                if (bInSector)
                {
                    return (true);
                }
            }
            return false;
        }

        /// <summary>
        /// Fills targets with the main target first, followed by extra targets. Position-targeting
        /// skills pick nothing. Only a selection made by picking is forced as the main target. A
        /// no-damage skill takes one target within maxRange in any direction. A damaging skill
        /// needs maxEffectNum above 0; otherwise nothing is picked.
        /// </summary>
        private void PickSkillTargets(SkillDescriptor skill, List<SceneActor> targets)
        {
            if (skill == null || skill.targetType == eSkillTargetType.ePositionTargeting ||
                OwnerActor.gameObject == null)
            {
                return;
            }

            bool bIncludeSelf = skill.effectSelf;
            Vector3 forward = OwnerActor.gameObject.transform.forward;
            Vector3 pos = OwnerActor.gameObject.transform.position;

            //是否需要屏幕坐标拾取
            bool bRectSelect = (skill.damageType == eSkillDamageType.eSelfRect || skill.damageType == eSkillDamageType.eTargetRect);

            //是否拾取有利于我方的目标
            bool bFriendlyTargets = (skill.targetType == eSkillTargetType.eFriendlyTargeting || skill.targetType == eSkillTargetType.eFriendlyLowBloodTargeting);

            //是否拾取血量低的
            bool bSortByBlood = (skill.targetType == eSkillTargetType.eFriendlyLowBloodTargeting);

            // Set when a friendly selection out of range is still added. One more extra target is
            // then allowed in the trim below.
            bool bNotSelected = false;

            SceneActor curActor = null;
            if (HeroPick.GetInstance().IsCurSelectedByPick())
            {
                curActor = HeroPick.GetInstance().GetCurrentSelectionActor();
            }

            if (skill.damageType == eSkillDamageType.eNoDamage)
            {
                if (curActor != null)
                {
                    if (IsTargetInAttackRange(curActor, pos, forward, skill.maxRange, 360, bFriendlyTargets))
                    {
                        targets.Add(curActor);
                    }
                }

                else
                {
                    CastSkillPickActor(pos, forward, skill.maxRange, 360, bIncludeSelf, 1,
                        targets, false, true, bFriendlyTargets, bSortByBlood);
                }
            }

            else
            {
                // Both branches first find the main target, then collect up to maxEffectNum actors
                // into tempList around it. The main target is removed from tempList and the rest
                // are trimmed. If no main target is found, targets stays empty.
                if (skill.maxEffectNum > 0)
                {
                    int iFirstTargetID = 0;
                    List<SceneActor> tempList = new List<SceneActor>();

                    // Target-centred shapes choose the main target within maxRange all around the
                    // actor. The area is then centred on the main target and faces away from the
                    // caster.
                    if (skill.damageType == eSkillDamageType.eTargetSector || skill.damageType == eSkillDamageType.eTargetRect)
                    {
                        //改成一定会选中目标的点对准
                        if (curActor != null)
                        {
                            if (IsTargetInAttackRange(curActor, pos, forward, skill.maxRange, 360, bFriendlyTargets))
                            {
                                targets.Add(curActor);
                            }
                        }

                        else
                        {
                            CastSkillPickActor(pos, forward, skill.maxRange, 360, bIncludeSelf, 1,
                                targets, false, true, bFriendlyTargets, bSortByBlood);
                        }

                        if (targets.Count > 0 && targets[0] != null)
                        {
                            iFirstTargetID = targets[0].serialID;
                            pos = targets[0].position;

                            Vector3 posOffset = pos - OwnerActor.gameObject.transform.position;
                            forward = posOffset.normalized;
                            CastSkillPickActor(pos, forward, skill.maxDamgeRadius, skill.effectDegrees, bIncludeSelf, skill.maxEffectNum,
                                tempList, bRectSelect, false, bFriendlyTargets, bSortByBlood);
                        }
                    }
                    else
                    {
                        // Self-centred shapes need the main target inside the skill's own radius
                        // and arc. A friendly selection outside that area is still kept as the
                        // main target.
                        if (curActor != null)
                        {
                            if (IsTargetInAttackRange(curActor, pos, forward, skill.maxDamgeRadius, skill.effectDegrees, bFriendlyTargets))
                            {
                                targets.Add(curActor);
                            }
                            else if (bFriendlyTargets)
                            {
                                targets.Add(curActor);
                                bNotSelected = true;
                            }
                        }

                        else
                        {
                            CastSkillPickActor(pos, forward, skill.maxDamgeRadius, skill.effectDegrees, bIncludeSelf, 1,
                                targets, bRectSelect, true, bFriendlyTargets, bSortByBlood);
                        }

                        if (targets.Count > 0 && targets[0] != null)
                        {
                            iFirstTargetID = targets[0].serialID;

                            pos = OwnerActor.gameObject.transform.position;
                            Vector3 posOffset = targets[0].position - OwnerActor.gameObject.transform.position;
                            forward = posOffset.normalized;

                            CastSkillPickActor(pos, forward, skill.maxDamgeRadius, skill.effectDegrees, bIncludeSelf, skill.maxEffectNum,
                                tempList, bRectSelect, false, bFriendlyTargets, bSortByBlood);
                        }
                    }

                    // Only the first entry matching the main target's serialID is removed.
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        if (tempList[i] != null && tempList[i].serialID == iFirstTargetID)
                        {
                            tempList.RemoveAt(i);
                            break;
                        }
                    }

                    // Trimming removes from the front of the sorted list. Example: maxEffectNum 3
                    // and tempList [P, X, Y, Z]. Removing P gives [X, Y, Z], the trim to 2 gives
                    // [Y, Z], and the result is [P, Y, Z].
                    if (bNotSelected)
                    {
                        while (tempList.Count > skill.maxEffectNum)
                        {
                            tempList.RemoveAt(0);
                        }
                    }

                    else
                    {
                        while (tempList.Count > skill.maxEffectNum - 1)
                        {
                            tempList.RemoveAt(0);
                        }
                    }

                    targets.AddRange(tempList);
                }
            }
        }

        /// <summary>
        /// 新增加技能目标选取算法
        /// </summary>
        /// <param name="skill">攻击技能派生类实例</param>
        /// <param name="actorMain">虚拟角色对象</param>
        /// <param name="targets">存放选中的虚拟角色Vector</param>
        private void PickSkillTargetsEx(SkillDescriptor skill, SceneActor actorMain, List<SceneActor> targets)
        {
            // Picks targets for a virtual actor with a main target given by the caller. The area
            // is centred on actorMain for target-centred shapes, or runs from the owner toward
            // actorMain for the others. If the skill is no-damage or maxEffectNum is 0, targets
            // stays empty and actorMain is not added.
            if (skill == null || skill.targetType == eSkillTargetType.ePositionTargeting ||
                actorMain == null)
            {
                return;
            }
            bool bIncludeSelf = skill.effectSelf;
            // 攻击技能允许多人攻击
            if (skill.damageType != eSkillDamageType.eNoDamage && skill.maxEffectNum > 0)
            {
                Vector3 forward, pos;               
                //是否需要屏幕坐标拾取
                bool bRectSelect = (skill.damageType == eSkillDamageType.eSelfRect || skill.damageType == eSkillDamageType.eTargetRect);               
                //是否拾取有利于我方的目标
                bool bFriendlyTargets = (skill.targetType == eSkillTargetType.eFriendlyTargeting || skill.targetType == eSkillTargetType.eFriendlyLowBloodTargeting);               
                //是否拾取血量低的
                bool bSortByBlood = (skill.targetType == eSkillTargetType.eFriendlyLowBloodTargeting);

                if (skill.damageType == eSkillDamageType.eTargetSector || skill.damageType == eSkillDamageType.eTargetRect)
                {
                    pos = actorMain.position;
                    Vector3 posOffset = pos - OwnerActor.position;
                    forward = posOffset.normalized;
                    CastSkillPickActor(pos, forward, skill.maxDamgeRadius, skill.effectDegrees, bIncludeSelf, skill.maxEffectNum,
                    targets, bRectSelect, false, bFriendlyTargets, bSortByBlood);

                }
                else
                {
                    pos = OwnerActor.position;
                    Vector3 posOffset = actorMain.position - OwnerActor.position;
                    forward = posOffset.normalized;

                    CastSkillPickActor(pos, forward, skill.maxDamgeRadius, skill.effectDegrees, bIncludeSelf, skill.maxEffectNum,
                        targets, bRectSelect, false, bFriendlyTargets, bSortByBlood);

                }
              
                //过滤目标列表，删除第一个目标对象
                for (int i = targets.Count - 1; i >= 0; --i)
                {
                    // Removes every entry with actorMain's serialID, walking backwards so removals
                    // do not shift the indexes still to visit.
                    SceneActor target = targets[i];
                    if (target != null && target.serialID == actorMain.serialID)
                    {
                        targets.RemoveAt(i);
                    }
                }
                
                // Unlike PickSkillTargets, this trims from the end. With maxEffectNum 3 and extras
                // [A, B, C], the result is [A, B], and actorMain is then put in front.
                if (targets.Count > skill.maxEffectNum - 1)
                {
                    targets.RemoveRange(skill.maxEffectNum - 1, targets.Count - skill.maxEffectNum + 1);
                }
                //虚拟角色，选取一个主目标
                targets.Insert(0, actorMain);
            }
        }

        // 只是发动技能。并不会做技能目标拾取工作
        private eSkillCastRet CastSkill(SkillDescriptor sk, List<SceneActor> targets,
            Vector3 pos, List<HitDescription> dmgs = null, int iSegment = -1)
        {
            // The cast event's animation id comes from the combo assistor, given the previous
            // animation. So a repeated cast while one is running moves forward through the combo.
            // DoAction's result is the only thing that decides eSucceed or eFailed. A hero dash
            // recomputes pos before the event is built.
            if (OwnerActor == null || OwnerActor.gameObject == null)
            {
                return eSkillCastRet.eNA;
            }

            if (sk == null)
            {
                return eSkillCastRet.eUnknowSkill;
            }

            // Dash calculate at loacl
            if (bHeroAction && sk.spellCharacterType == (int)eSkillCharacterType.eSCT_Dash)
            {
                sk.GetCasterDashPos(OwnerActor.gameObject, targets, ref pos);
            }
            CastSkillEvent cast = OwnerActor.GetNewActionEvent<CastSkillEvent>(eActorActionType.eActionSkill);
            cast.m_skillReferenced = sk;

            int iActiveAminSlot = -1;

            // In the skill editor, a valid segment index with a positive AnimationSlot forces that
            // animation slot. -1 leaves the choice to the combo assistor.
            if (GameKernel.m_GameMode == EGameMode.SkillEditor)
            {
                if (iSegment >= 0 && iSegment < sk.skillEffects.Length)
                {
                    SkillEffect segEffect = sk.skillEffects[iSegment];
                    if (segEffect.AnimationSlot > 0)
                    {
                        iActiveAminSlot = segEffect.AnimationSlot;
                    }
                }
            }

            // The previous animation is 0 when no cast is running or the cast has finished, so the
            // combo assistor starts from its first step.
            int iLastActiveAnim = (CurCastEvent == null || CurCastEvent.IsFinished()) ? 0 : CurCastEvent.m_iCurrentActiveAnmID;
            cast.m_iCurrentActiveAnmID = (mSkillDirector == null) ? sk.anmSlot : mSkillDirector.comboAssistor.GetNextComboSlot(sk.anmSlot,
                iLastActiveAnim, iActiveAminSlot);
            cast.SetTargets(targets);
            cast.m_destination = pos;
            if (dmgs != null)
            {
                cast.m_hitPoints = dmgs;
            }

            // The hit descriptions above are used only when the caller supplied them; otherwise
            // the event keeps its own.
            bool bSucess = OwnerActor.DoAction(cast);

            return (bSucess ? eSkillCastRet.eSucceed : eSkillCastRet.eFailed);
        }

        /// <summary>
        /// Same as the private CastSkill, but without dash recomputation, editor segment handling
        /// or hit descriptions.
        /// </summary>
        private eSkillCastRet VritualActorCastSkill(SkillDescriptor sk, List<SceneActor> targets, Vector3 pos)
        {
            if (OwnerActor == null)
            {
                return eSkillCastRet.eNA;
            }

            if (sk == null)
            {
                return eSkillCastRet.eUnknowSkill;
            }

            CastSkillEvent cast = OwnerActor.GetNewActionEvent<CastSkillEvent>(eActorActionType.eActionSkill);
            cast.m_skillReferenced = sk;

            int iLastActiveAnim = (CurCastEvent == null || CurCastEvent.IsFinished()) ? 0 : CurCastEvent.m_iCurrentActiveAnmID;
            cast.m_iCurrentActiveAnmID = (mSkillDirector == null) ? sk.anmSlot : mSkillDirector.comboAssistor.GetNextComboSlot(sk.anmSlot,
                iLastActiveAnim, -1);
            cast.SetTargets(targets);
            cast.m_destination = pos;

            bool bSucess = OwnerActor.DoAction(cast);

            return (bSucess ? eSkillCastRet.eSucceed : eSkillCastRet.eFailed);
        }

        /// <summary>
        /// Each continuous-damage tick picks targets again from the current facing and replaces
        /// them on the event. It then sends a continued cast request with bOldContinue 1 and turns
        /// toward the new first target.
        /// </summary>
        private void ReqContinusDamage()
        {
            CastSkillEvent ce = CurCastEvent;
            if (ce == null || ce.m_skillReferenced == null)
            {
                return;
            }

            List<SceneActor> targetList = new List<SceneActor>();
            PickSkillTargets(ce.m_skillReferenced, targetList);
            ce.SetTargets(targetList);

            RequestCastSkill(ce, 1);
            SceneActor aimActor = ce.GetTarget(0);
            if ((aimActor != null)
                && PlayerPort != null
                && PlayerPort.m_bTrunWhenAttack == true
                )
            {
                PlayerPort.LookAt2D(aimActor.position);
            }
        }

        /// <summary>
        /// Fires the skill's bullets from a chosen fire point. Type 0 is a named dummy, 1 is the
        /// first weapon binder's bullet dummy, and 2 is the first target's object; otherwise the
        /// owner is used. Tracks are fired one after another, and each track's bullets are spaced
        /// over time. The shot counters live on the descriptor's tracks and are reset at the start.
        /// </summary>
        IEnumerator ShotBulletCoroutine(SkillDescriptor skill, CastSkillEvent ce)
        {
            GameObject bulletFirtDM = (OwnerActor == null) ? null : OwnerActor.gameObject;

            if (PlayerPort != null)
            {
                if (skill.bulletFirePtType == 0)
                {
                    bulletFirtDM = PlayerPort.GetDummyObject(skill.bulletFirePt);
                }
                else if (skill.bulletFirePtType == 1)
                {
                    if (PlayerPort.weaponBinders[0] != null)
                    {
                        bulletFirtDM = PlayerPort.weaponBinders[0].bulletDummy;
                    }
                }
                else if (skill.bulletFirePtType == 2)
                {
                    if (ce.m_Targets.Count > 0)
                    {
                        int id = ce.m_Targets[0];
                        IActorManager mgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                        if (mgr != null)
                        {
                            SceneActor actor = mgr.GetActorByID(id);
                            if (actor != null && actor.gameObject != null)
                            {
                                bulletFirtDM = actor.gameObject;
                            }
                        }
                    }
                }
            }

            for (int k = 0; k < skill.bulletTracks.Length; k++)
            {
                skill.bulletTracks[k].Reset();
            }

            for (int i = 0; i < skill.bulletTracks.Length; i++)
            {
                BulletTrack bt = skill.bulletTracks[i]; 

                // Each track waits ejectDelay before its first bullet and ejectInterval between
                // the rest. Example: ejectNum 3, delay 0.5 and interval 0.2 fire at 0.5, 0.7 and
                // 0.9 seconds after the track starts. A break leaves only the current track; the
                // next track still runs.
                while (bt.ejectedNum < bt.ejectNum)
                {
                    if (bt.ejectedNum == 0)
                    {
                        if (bt.ejectDelay > 0f)
                        {
                            yield return new WaitForSeconds(bt.ejectDelay);
                        }
                    }

                    else
                    {                        
                        if (bt.ejectInterval > 0f)
                        {                           
                            yield return new WaitForSeconds(bt.ejectInterval);
                        }
                    }

                    //in case action is destory
                    if (this == null)
                    {
                        break;
                    }

                    if (OwnerActor == null || OwnerActor.gameObject == null)
                    {
                        break;
                    }

                    // If the owner is gone or bullet creation fails, the rest of that track is
                    // skipped. A bullet without BulletDriver is returned to the pool first.
                    InstanceObject bulletInstance = skill.CreateBullet(OwnerActor.gameObject, skill);
                    if (bulletInstance == null || bulletInstance.m_GameObject == null)
                    {
                        break;
                    }

                    GameObject bullet = bulletInstance.m_GameObject;
                    BulletDriver driver = bullet == null ? null : bullet.GetComponent<BulletDriver>();
                    if (driver == null)
                    {
                        Debug.Error("{0} 缺少BulletDriver組件!!", bullet.name);

                        GameObjectPool.Instance.DestroyInstance(bulletInstance);
                        break;
                    }

                    driver.SetBulletInstance(bulletInstance);
                    bullet.transform.localPosition = Vector3.zero;
                    bullet.transform.localRotation = Quaternion.identity;
                    // The bullet starts at the fire point, or at the owner if no fire point object
                    // was found.
                    bullet.transform.position = bulletFirtDM != null ? bulletFirtDM.transform.position : OwnerActor.position;

                    // Falling and up-thrown tracks point straight down or up. Every other type
                    // takes the owner's facing.
                    switch (skill.bulletTrakType)
                    {
                        case eBulletTrackType.eFallen:
                            {
                                bullet.transform.forward = new Vector3(0, -1, 0);
                            }
                            break;
                        case eBulletTrackType.eUpthrow:
                            {
                                bullet.transform.forward = new Vector3(0, 1, 0);
                            }
                            break;
                        default:
                            {
                                bullet.transform.forward = OwnerActor.gameObject.transform.forward;
                            }
                            break;
                    }

                    // No-target bullets fly free, player-targeting bullets home on the first
                    // target, and position-targeting bullets head for the cast destination.
                    switch (skill.targetType)
                    {  
                        case eSkillTargetType.eNoTarget:
                            {
                                driver.Fire(bt, skill.bulletHitType, ce, Vector3.zero, null);
                            }
                            break;
                        case eSkillTargetType.ePlayerTargeting:
                            {
                                SceneActor aimActor = ce.GetTarget(0);
                                driver.Fire(bt, skill.bulletHitType, ce, Vector3.zero, aimActor);
                            }
                            break;
                        case eSkillTargetType.ePositionTargeting:
                            //根据弹道类型是位置目标时，发射子弹.
                            driver.Fire(bt, skill.bulletHitType, ce, ce.m_destination, null);
                            break;
                    }

                    bt.ejectedNum++;
                }
            }

            yield return null;
        }
        #endregion Normal Logic
        #region diff skill logic
        /// <summary>
        /// Public entry for a cast. It checks permission and shows a tip on failure. When no action
        /// is running it picks targets. In online play, a hostile skill that found no target may
        /// start AI assist and return eAIAssist. While an action is running, only a ready combo may
        /// cast, and it casts with an empty target list.
        /// </summary>
        public eSkillCastRet CastSkill(SkillDescriptor sd, int iSegment = -1)
        {
            eSkillCastRet eCastRet = PermitCasting(sd);
            if (eCastRet != eSkillCastRet.eSucceed)
            {
                ShowTipsWhenCastSkillFailed(eCastRet);
                return eCastRet;
            }

            List<SceneActor> targetList = new List<SceneActor>();
            Vector3 pos = Vector3.zero;

            if (!InEffecting())
            {
                //选择目标.target pick
                PickSkillTargets(sd, targetList);

                if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
                {
                    // Skills with no target or friendly targets cast even with an empty list. Only
                    // hostile skills that need a target try AI assist.
                    if (sd.maxEffectNum > 0
                        && sd.targetType != eSkillTargetType.eNoTarget
                        && sd.targetType != eSkillTargetType.eFriendlyTargeting
                        && sd.targetType != eSkillTargetType.eFriendlyLowBloodTargeting
                        && targetList.Count <= 0)
                    {
                        if (StartAIAssist(sd, targetList, pos))
                        {
                            return eSkillCastRet.eAIAssist;
                        }
                    }
                }
            }

            else if (!IsComboReady(sd))
            {
                // A cast that is not a ready combo is refused while another is running.
                return eSkillCastRet.eOnlyOneSkillInEffectPerType;
            }
            //cast skill with target List and segment info
            eCastRet = CastSkill(sd, targetList, pos, null, iSegment);

            return (eCastRet);
        }

        /// <summary>
        /// Resolves by list index, not slot. A bad index yields null, and PermitCasting then
        /// returns eUnknowSkill.
        /// </summary>
        public eSkillCastRet CastSkill(int iIndex, int iSegment = -1)
        {
            SkillDescriptor sd = GetSkillByIndex(iIndex);
            return CastSkill(sd, iSegment);
        }

        /// <summary>
        /// Casts with the caller's targets and position. It skips PermitCasting, so cooldown, HP
        /// and MP are not checked here.
        /// </summary>
        public eSkillCastRet CastSkill(int iSpellID, List<SceneActor> targets, Vector3 pos, List<HitDescription> dmgs = null)
        {
            SkillDescriptor sd = GetSkillBySpellID((uint)iSpellID);
            if (sd == null)
            {
                return eSkillCastRet.eUnknowSkill;
            }

            if (OwnerActor == null || OwnerActor.gameObject == null)
            {
                return eSkillCastRet.eNA;
            }

            if (InEffecting() && !IsComboReady(sd))
            {                
                return eSkillCastRet.eOnlyOneSkillInEffectPerType;
            }

            eSkillCastRet eCastRet = CastSkill(sd, targets, pos, dmgs);

            return eCastRet;
        }

        //虚拟角色技能发动
        public eSkillCastRet VirutalActorCastSkill(int iIndex, SceneActor targetMain)
        {
            if(targetMain == null)
            {
                return eSkillCastRet.eNA;
            }

            SkillDescriptor sd = GetSkillByIndex(iIndex);
            List<SceneActor> targetList = new List<SceneActor>();
            Vector3 pos = Vector3.zero;

            if (InEffecting() && !IsComboReady(sd))
            {
                return eSkillCastRet.eOnlyOneSkillInEffectPerType;
            }

            PickSkillTargetsEx(sd, targetMain, targetList);
            
            return VritualActorCastSkill(sd, targetList, pos);
        }

        //飄字
        public bool WriteBackDamage(int gid, int hp, int mp, byte bSpellType, int targetID, Vector3 pos, bool bHasPosition)
        {
            // Caches server damage on the current cast, but only when it matches the skill id, the
            // skill has no continuous damage, and the damage check has not already passed.
            // Otherwise it returns false.
            CastSkillEvent ce = CurCastEvent;
            if (ce == null || ce.m_skillReferenced == null)
            {
                return false;
            }

            if (ce.m_skillReferenced.gid != gid
                || ce.m_skillReferenced.damageContinuous > 0
                || ce.DamangeCheckPassed)
            {
                return false;
            }
            return ce.CacheDamage(targetID, hp, mp, bSpellType, pos, bHasPosition);
        }

        /// <summary>
        /// False when no cast is running or the skill id differs. Otherwise the cast event answers
        /// for the target id.
        /// </summary>
        public bool IsMainTarget(int gid, int targetID)
        {
            CastSkillEvent ce = CurCastEvent;
            if (ce == null || ce.m_skillReferenced == null)
            {
                return false;
            }

            if (ce.m_skillReferenced.gid != gid)
            {
                return false;
            }

            return ce.IsMainTarget(targetID);
        }
        #endregion diff skill logic


        #region preview



        bool StartAIAssist(SkillDescriptor sd, List<SceneActor> targetList, Vector3 pos)
        {
            bool bAIAssist = false;
            IAISys iAISys = (IAISys)GameKernel.Get(EServiceType.AISys);
            // With no AI system, auto combat counts as off.
            if (iAISys != null)
            {
                bAIAssist = iAISys.IsAutoCombatEnabled();
            }

            //不开启自动战斗辅助
            if (!bAIAssist
                && m_AIAssistCoroutine == null
                )
            {
                // Assist starts only when auto combat is off and no assist is already running. The
                // coroutine clears m_AIAssistCoroutine itself when it finishes.
                m_AIAssistCoroutine = AIAssist(sd, targetList, pos);
                GameKernel.StartMonoCoroutine(m_AIAssistCoroutine);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Walks the hero toward an enemy and casts once in range. It chooses the current selection
        /// if it can still be attacked, or else the first enemy returned within 20 units. If there
        /// is no enemy, it casts by spell id with the empty target list.
        /// </summary>
        IEnumerator AIAssist(SkillDescriptor sd, List<SceneActor> targetList, Vector3 pos)
        {
            if (sd == null)
            {
                yield return null;

                m_AIAssistCoroutine = null;
                yield break;
            }

            if (sd.targetType == eSkillTargetType.eNoTarget)
            {
                yield return null;

                m_AIAssistCoroutine = null;
            }

            List<SceneActor> enemyList = null;

            //查找攻击目标
            bool bSelectAnActor = false;
            SceneActor selectedActor = HeroPick.GetInstance().GetCurrentSelectionActor();
            if (selectedActor != null && selectedActor.DeadStatus == false && OwnerActor.CanAttack(selectedActor))
            {
                enemyList = new List<SceneActor>();
                enemyList.Add(selectedActor);
                bSelectAnActor = true;
            }

            SceneActor heroActor = OwnerActor;
            if (!bSelectAnActor)
            {
                IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                if (actorManager != null)
                {
                    enemyList = actorManager.GetEnemiesAround(heroActor, heroActor.position, 20, eActorType.eNA, false);
                }
            }

            if (enemyList != null && enemyList.Count > 0)
            {
                //===============获取站位点============
                //目标位置(去看看野蛮人的情况，选择亮一级离你的最近点)
                InputPort inputPort = (InputPort)GameKernel.Get(EServiceType.InputPort);
                if (inputPort == null
                    || mPlayerController == null)
                {
                    yield return null;
                    yield break;
                }


                SceneActor enemyActor = enemyList[0]; 

                //检查是否是玩家雕像
                Vector3 offsetPos = Vector3.zero;
                if (StatuarySys.Instance != null
                    && StatuarySys.Instance.IsStatuaryActor(enemyActor.serialID))
                {
                    // A statue's approach point is a random angle in [0, 2π) on a circle of
                    // StaturyPickRadius, projected onto the scene and turned back into an offset
                    // from the statue. This spreads approaches around the statue instead of aiming
                    // at its centre.
                    float randVar = 2 * UnityEngine.Random.value * Mathf.PI;
                    offsetPos = new Vector3(StatuarySys.StaturyPickRadius * Mathf.Cos(randVar), 0f,
                            StatuarySys.StaturyPickRadius * Mathf.Sin(randVar));

                    Vector3 onPlanePos = Scene.Get3DPos(enemyActor.position + offsetPos, 1000);
                    offsetPos = onPlanePos - enemyActor.position;
                }

                bool canMove = mPlayerController.MoveToPosition(enemyActor.position + offsetPos);
                if (!canMove)
                {
                    yield return null;

                    m_AIAssistCoroutine = null;
                    yield break;
                }

                if (enemyActor.gameObject == null)
                {
                    yield return null;

                    m_AIAssistCoroutine = null;
                    yield break;
                }
                
               //=============离站位点的最小距离===============================
                float sqrSkillRange = 0f;
                // Self-shaped skills must get within their damage radius, and the others within
                // maxRange. Distances are compared squared: maxRange 3 means a squared distance of
                // 9 or less.
                if (sd.damageType == eSkillDamageType.eSelfRect ||
    sd.damageType == eSkillDamageType.eSelfSector)
            {
                sqrSkillRange = 1.0f * sd.maxDamgeRadius * (1.0f * sd.maxDamgeRadius);
                    }
                  else
                  {
                    sqrSkillRange = 1.0f * sd.maxRange * (1.0f*sd.maxRange); 
                   }

            //-========角色离最近敌人的距离处理================
            bool bRegisterInputCheckEvent = false;

            // The distance is measured before each one-frame wait, so the loop exits one frame
            // after the hero comes into range.
            var sqrDis = (heroActor.position - enemyActor.position).sqrMagnitude;
            while (sqrDis > sqrSkillRange)
            {
                //position in a command update
                sqrDis = (heroActor.position - enemyActor.position).sqrMagnitude;
                yield return null;

                    // The input handler is registered after the first waited frame, so any player
                    // input from then on cancels the assist.
                    if (!bRegisterInputCheckEvent)
                    {
                        inputPort.m_OnInputDetected.RegisterHandler(_OnCancelAIAssist);
                        bRegisterInputCheckEvent = true;
                    }
                }

                if (PlayerPort != null && enemyActor.gameObject != null)
                {
                    PlayerPort.LookAt2D(enemyActor.gameObject.transform.position);
                }

                // This runs the full public CastSkill again. m_AIAssistCoroutine is still set at
                // this point, so a nested StartAIAssist cannot start a second assist.
                CastSkill(sd);
                inputPort.m_OnInputDetected.UnregisterHandler(_OnCancelAIAssist);
                yield return null;

                m_AIAssistCoroutine = null;
            }

            else
            {
                CastSkill(sd.gid, targetList, pos);
                yield return null;

                m_AIAssistCoroutine = null;
            }
        }

        /// <summary>
        /// Stops the running assist when player input is detected. The coroutine is stopped before
        /// it can unregister this handler itself.
        /// </summary>
        protected void _OnCancelAIAssist(eInputSenderType senderType)
        {
            if (m_AIAssistCoroutine != null)
            {
                GameKernel.StopMonoCoroutine(m_AIAssistCoroutine);
                m_AIAssistCoroutine = null;
            }
        }
        #endregion preview

        # region
        void OnSkillProgress(float g)
        {
            if (!InEffecting())
            {
                return;
            }

            // Progress strictly between 0 and 1 turns the weapon on. Progress at 0 or below, or at
            // 1 or above, runs a damage check, but only once the weapon is on. Example: 0.5
            // enables, then 1.0 checks. These checks pass false, and the finish check in
            // AfterActionFinished passes true.
            bool bSkillOutOfMiddle = !(g > 0 && g < 1.0);

            CastSkillEvent ce = CurCastEvent;

            if (ce != null)
            {
                if (bSkillOutOfMiddle)
                {
                    if (ce.m_bWeaponEnable)
                    {
                        ce.CastSkillDamageCheck(OwnerActor, false);
                    }
                }
                else
                {
                    ce.m_bWeaponEnable = true;
                }
            }
        }

        void OnBeginShotBullet(GameObject sender)
        {
            if (!InEffecting())
            {
                return;
            } 

            if (sender == null)
            {
                return;
            }

            CastSkillEvent ce = CurCastEvent;
            if (ce == null)
            {
                return;
            }

            // The actor manager must be present here. A negative effect LOD for this owner,
            // relative to the hero, skips firing.
            IActorManager mgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            SceneActor aHero = mgr.GetHero();
            int lod = EffectManager.GetActorEffectLOD(OwnerActor, aHero);
            if (lod < 0)
            {
                return;
            }

            SkillDescriptor skillInstanced = ce.m_skillReferenced;
            if (skillInstanced != null)
            {
                // Skills without a bullet prefab or tracks fire nothing.
                if (string.IsNullOrEmpty(skillInstanced.bulletPrefabPath)
                    || skillInstanced.bulletTracks == null
                    || skillInstanced.bulletTracks.Length == 0)
                {
                    return;
                }

                GameKernel.StartMonoCoroutine(ShotBulletCoroutine(skillInstanced, ce));
            }
        }

        void OnComboCastEnable(float fValue)
        {
            if (bHeroAction)
            {
                // Uses base.InEffecting so a queued combo alone does not count as running. If the
                // base action is running, the combo is posted; otherwise it is dropped.
                if (base.InEffecting())
                {
                    DoComboCast();
                }

                else
                {
                    ComboCastEvent = null;
                }
            }
        }

        /// <summary>
        /// Shakes the main camera only for the hero's running cast, and only when the skill enables
        /// shaking with a positive shakeTime.
        /// </summary>
        void OnShakeCamera()
        {
            if (!bHeroAction)
            {
                return;
            }

            if (!InEffecting())
            {
                return;
            }

            CastSkillEvent ce = CurCastEvent;
            if (ce == null || ce.m_skillReferenced == null)
            {
                return;
            }

            if (ce.m_skillReferenced.bSkillShake == false || ce.m_skillReferenced.shakeTime <= 0f)
            {
                return;
            }
            
            Camera camera = Camera.main;
            if (camera)
            {
                ThirdPersonFreeCamera tpfcCamera = camera.GetComponent<ThirdPersonFreeCamera>();
                if (tpfcCamera)
                {
                    tpfcCamera.StartShake(ce.m_skillReferenced.shakeTime, ce.m_skillReferenced.swing);
                }
            }
        }

        public void AsignSkills(List<SkillDescriptor> skills)
        {
            // Stores the caller's list object itself, so later changes to that list show here. It
            // then caches components and subscribes the bullet and progress callbacks. OwnerActor
            // and PlayerPort must be non-null.
            m_skills = skills;
            mSkillDirector = OwnerActor.GetComponent<SkillDirector>();
            mNavMeshAgent = OwnerActor.GetComponent<NavMeshAgent>();
            mPlayerController = OwnerActor.GetComponent<PlayerController>();
  
            PlayerPort.OnBeginShotBulletHandler.RegisterHandler(OnBeginShotBullet);
            PlayerPort.OnSkillProgressHandler.RegisterHandler(OnSkillProgress);
        }
        #endregion
    }
}
