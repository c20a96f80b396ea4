/*
 * Queues commands for one owner actor in arrival order and works only on the head command on each
 * low-frequency Update. Logic events are ticked directly and removed when they report eEnd. Action
 * events are handed to the owner through DoAction and stay at the head with inStateCmd set. They
 * are removed when a move, damage, skill or die action signals completion through the handlers
 * that RegistEvent subscribes. Begin, End and Abort events let listeners follow each command, and
 * cmdNames mirrors cmds as strings. Initialize subscribes only to actions the owner already has at
 * that moment.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using System;

namespace CyteTia
{
    public class CmdQueue : BaseActorComponent
    {
        /// <summary>
        /// When true, PushCMD returns null without queuing and Clear does nothing; SetLock and
        /// Reset are what clear it.
        /// </summary>
        private bool m_bLocked = false;//queue锁，锁上后queue无法加入更新
        private ActorEventComponent m_actorEventPort;

        /// <summary>
        /// Items are appended at the back and removed from index 0; Update and the completion
        /// handler only ever look at cmds[0].
        /// </summary>
        List<BaseActionEvent> cmds = new List<BaseActionEvent>();
        /// <summary>
        /// Kept in step with cmds: PushCMD adds cmd.ToString() alongside each command, and every
        /// removal or clear touches both lists.
        /// </summary>
        public List<string> cmdNames = new List<string>();
        /// <summary>
        /// True while the head waits for an owner action to finish, either because an action event
        /// was dispatched or because a logic event returned eEndByStateEventDone;
        /// OnStateLayerEventEnd pops the head only while it is set.
        /// </summary>
        public bool inStateCmd = false;

        /// <summary>
        /// Each is raised with the owner and the head command: Begin when the head starts, End when
        /// it finishes and is removed, Abort from Clear.
        /// </summary>
        public event LogicLayerEventHandler logicEventHandlerBegin;
        public event LogicLayerEventHandler logicEventHandlerAbort;
        public event LogicLayerEventHandler logicEventHandlerEnd;

        public bool GetLock() { return m_bLocked; }
        public void SetLock( bool bLock ) { m_bLocked = bLock; }

        //之前被初始化过不能再进
        public override void Initialize()
        {
            // The guard keeps RegistEvent from subscribing the same handlers twice while the
            // component stays initialized.
            if ( m_bInitialized ) { return; }

            RegistEvent();
            m_bInitialized = true;
            m_UpdateType = BaseActorComponent.eUpdateType.LowFreq;
            m_type = eActorComponentType.eCmdQueue;
        }

        /// <summary>
        /// For each of the four action kinds the owner has, the end or die notification is routed
        /// into OnStateLayerEventEnd; a null owner or a missing action is skipped without error.
        /// </summary>
        public void RegistEvent()
        {
            if ( m_OwnerActor != null )
            {
                MoveAction ma = this.m_OwnerActor.GetAction<MoveAction>( eActorActionType.eActionMove );
                if ( ma != null )
                {
                    ma.OnMoveEnd.RegisterHandler( this.OnMoveToEventEnd );
                }

                DamageAction da = this.m_OwnerActor.GetAction<DamageAction>( eActorActionType.eActionDamage );
                if ( da != null )
                {
                    da.OnDamageEnd.RegisterHandler( this.OnDamageEventEnd );
                }

                SkillAction sa = this.m_OwnerActor.GetAction<SkillAction>( eActorActionType.eActionSkill );
                if ( sa != null )
                {
                    sa.OnSkillActionEnd.RegisterHandler( this.OnCastSkillEventEnd );
                }

                DieAction dia = this.m_OwnerActor.GetAction<DieAction>( eActorActionType.eActionDie );
                if ( dia != null )
                {
                    dia.OnActorDie.RegisterHandler( this.OnDieEventEnd );
                }
            }
        }

        public override void UnInitialize()
        {
            // Only the flag is reset; handlers added by RegistEvent are not unsubscribed here.
            m_bInitialized = false;
        }

        ActorEventComponent actorEventPort
        {
            get
            {
                // The lookup is cached once found; while there is no owner or no component it
                // returns null and tries again on the next access.
                if ( m_actorEventPort == null && m_OwnerActor != null )
                {
                    m_actorEventPort = m_OwnerActor.GetActorComponent<ActorEventComponent>();
                }
                return m_actorEventPort;
            }
        }

        private void OnMoveToEventEnd( SceneActor sender, MoveToEvent me )
        {
            this.OnStateLayerEventEnd( sender, me );
        }

        private void OnDamageEventEnd( SceneActor sender, DamageEvent de )
        {
            this.OnStateLayerEventEnd( sender, de );
        }

        private void OnDieEventEnd( SceneActor sender, DieEvent de )
        {
            this.OnStateLayerEventEnd( sender, de );
        }

        private void OnCastSkillEventEnd( SceneActor sender, CastSkillEvent ce )
        {
            this.OnStateLayerEventEnd( sender, ce );
        }

        /// <summary>
        /// The finished event e is not compared with the head: whatever head is waiting receives
        /// the End event and is removed from both lists.
        /// </summary>
        private void OnStateLayerEventEnd( SceneActor sender, BaseActionEvent e )
        {
            // A completion that arrives after Clear, or when nothing is queued, is ignored.
            if ( cmds.Count < 1 ) { return; }
            BaseActionEvent currEvent = cmds[0];

            if ( inStateCmd )
            {
                if ( logicEventHandlerEnd != null )
                {
                    logicEventHandlerEnd( this.m_OwnerActor, currEvent );
                }

                if ( cmdNames.Count > 0 ) { cmdNames.RemoveAt( 0 ); }
                if ( cmds.Count > 0 ) { cmds.RemoveAt( 0 ); }

                inStateCmd = false;
            }
        }

        public override void Update( float deltaTime )
        {
            if ( cmds.Count < 1 ) { return; }

            BaseActionEvent currtEvent = cmds[0];
            // IsSubclassOf is strict, so an object whose type is exactly BaseActorLogicEvent or
            // BaseActorActionEvent matches neither branch and stays at the head.
            Type t = currtEvent.GetType();
            if ( t.IsSubclassOf( typeof( BaseActorLogicEvent ) ) )
            {
                // Begin fires once, because the first tick moves the state from ePosted to
                // eProcessing and later ticks skip this block.
                if ( currtEvent.m_eState != eActionEventState.eProcessing )
                {
                    currtEvent.m_eState = eActionEventState.eProcessing;

                    if ( logicEventHandlerBegin != null )
                    {
                        logicEventHandlerBegin( this.m_OwnerActor, currtEvent );
                    }
                }
                BaseActorLogicEvent logicEvent = (BaseActorLogicEvent)currtEvent;
                // The logic event is ticked on every Update while it is the head, including after
                // it has returned eEndByStateEventDone, until it is popped.
                eActorLogicState ealogState = logicEvent.Update( this.m_OwnerActor, deltaTime );
                if ( ealogState == eActorLogicState.eEnd )
                {
                    currtEvent.m_eState = eActionEventState.eProcessing;

                    if ( logicEventHandlerEnd != null )
                    {
                        logicEventHandlerEnd( this.m_OwnerActor, currtEvent );
                    }

                    if ( cmdNames.Count > 0 ) { cmdNames.RemoveAt( 0 ); }
                    if ( cmds.Count > 0 ) { cmds.RemoveAt( 0 ); }
                }
                else if ( ealogState == eActorLogicState.eEndByStateEventDone )
                {
                    // The head stays queued; it is removed by OnStateLayerEventEnd when one of the
                    // owner's subscribed actions next completes.
                    inStateCmd = true;
                }
            }
            //如果是动作类事件 则设置为在state layer运行 调用动作
            else if ( t.IsSubclassOf( typeof( BaseActorActionEvent ) ) )
            {
                // The action is dispatched only once; later ticks do nothing until a completion
                // clears inStateCmd and pops it.
                if ( !inStateCmd )
                {
                    inStateCmd = true;
                    this.m_OwnerActor.DoAction( currtEvent as BaseActorActionEvent );

                    if ( logicEventHandlerBegin != null )
                    {
                        logicEventHandlerBegin( this.m_OwnerActor, currtEvent );
                    }
                }
            }
        }

        public int GetCmdQueLength()
        {
            return cmds.Count;
        }

        public void Clear()
        {
            if ( m_bLocked ) { return; }

            if ( cmds.Count < 1 ) { return; }
            BaseActionEvent processingCmd = cmds[0];
            // Abort is raised only for a head whose state is eProcessing; commands queued behind
            // it are dropped without any notification.
            if ( processingCmd.m_eState == eActionEventState.eProcessing )
            {
                if ( logicEventHandlerAbort != null )
                {
                    logicEventHandlerAbort( this.m_OwnerActor, processingCmd );
                }
            }
            // inStateCmd is reset so the next queued command starts; an action end that comes while
            // no command waits on one is ignored.
            inStateCmd = false;
            cmds.Clear();
            cmdNames.Clear();
        }

        public T PushCMD<T>( T cmd, bool bNeedClear = false ) where T : BaseActionEvent
        {
            // A locked queue rejects the push, and the caller gets null instead of the command.
            if ( m_bLocked ) { return null; }

            if ( bNeedClear )
            {
                // Replaces everything queued, aborting a running head the same way Clear does.
                Clear();
            }
            cmd.m_eState = eActionEventState.ePosted;
            cmds.Add( cmd );

            // typeof(T) is the compile-time type argument, not cmd's runtime type, so a logic
            // event pushed as T = BaseActionEvent does not get actorEventPort assigned.
            if ( typeof( T ).IsSubclassOf( typeof( BaseActorLogicEvent ) ) )
            {
                BaseActorLogicEvent ale = cmd as BaseActorLogicEvent;
                ale.actorEventPort = actorEventPort;
            }

            cmdNames.Add( cmd.ToString() );
            return cmd;
        }

        public BaseActionEvent GetCurrentLogic()
        {
            // Returns the head without removing it, or null when the queue is empty.
            if ( cmds != null && cmds.Count > 0 )
            {
                return cmds[0];
            }
            return null;
        }

        public override void Reset()
        {
            // Unlocking first means the Clear below is not skipped by the lock; the cached event
            // port is dropped so it is looked up again.
            m_bLocked = false;
            this.Clear();
            m_actorEventPort = null;
            inStateCmd = false;
            base.Reset();
        }
    }
}
