/*
 * Keeps one action object per eActorActionType slot and forwards the actor's lifecycle and sight
 * callbacks to each filled slot. Initialize creates the actions: skill, damage, die and move for
 * every owner, plus revive, gather, drink and dance for eHero owners. DoAction asks TryDoAction
 * for a mutex value, then posts the event. A value of 0 makes the action current and aborts the
 * old one, 1 runs it in parallel, and -1 rejects it and may keep it for DoSavedAction. Update
 * starts the current action once its event is posted and ready, then processes it until its event
 * leaves the ready or processing states.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
	public class ActorActionComponent : BaseActorComponent
	{
		private BaseAction m_CurAction = null;
		private float m_deltaTime = 0 ;
		/// <summary>
		/// Indexed by (int)eActorActionType, with one slot per type below eActionMaxType; each
		/// element holds the action and the pool of events handed out by GetNewActionEvent.
		/// </summary>
		private STActionEle[] m_Actions = new STActionEle[ (int)eActorActionType.eActionMaxType ];

		/// <summary>
		/// Event kept for a later retry by DoSavedAction; it is set when DoAction rejects an event
		/// flagged bSaveCommond, or through SetSavedActionEvent.
		/// </summary>
		private BaseActorActionEvent m_preActionEvent = null;

		public BaseAction mCurAction
		{
			get{
				return m_CurAction;
			}
		}

		public override void Reset()
		{
			m_CurAction = null;
			m_deltaTime = 0;
			m_preActionEvent = null;

			// Reset only uninstalls skills and leaves every action in its slot, so a later
			// Initialize, which fills only null slots, reuses the same action objects.
			BaseAction action = m_Actions[ (int)eActorActionType.eActionSkill ].m_action;
			if( action != null )
			{
				SkillAction skill_action = action as SkillAction;

				skill_action.UnInstallAllSkill();
			}

			base.Reset();
		}
		public override void Initialize()
		{
			// With no owner no actions are created, yet the component is still marked initialized
			// below.
			if (m_OwnerActor != null)
			{
				//Skill
				if (m_Actions[(int)eActorActionType.eActionSkill].m_action == null)
				{
					SkillAction act = new SkillAction();
					m_Actions[(int)eActorActionType.eActionSkill].m_action = act;
					InitializeAction(act,pelnelix.EnmActorStateFlag.ENM_STATE_ID_SKILL);			
				}
				//Hurt
				if (m_Actions[(int)eActorActionType.eActionDamage].m_action == null)
				{
					DamageAction act = new DamageAction();
					m_Actions[(int)eActorActionType.eActionDamage].m_action = act;
					InitializeAction(act);
				}
				//Die
				if (m_Actions[(int)eActorActionType.eActionDie].m_action == null)
				{
					DieAction act = new DieAction();
					m_Actions[(int)eActorActionType.eActionDie].m_action = act;
					InitializeAction(act,pelnelix.EnmActorStateFlag.ENM_STATE_ID_DEAD);
				}
				//Move
				if (m_Actions[(int)eActorActionType.eActionMove].m_action == null)
				{
					MoveAction act = new MoveAction();
					m_Actions[(int)eActorActionType.eActionMove].m_action = act;
					InitializeAction(act, pelnelix.EnmActorStateFlag.ENM_STATE_ID_MOVE);
				}

				// For non-hero actors these four slots stay null, so GetAction returns null for
				// them and DoAction returns false.
				if( m_OwnerActor.type == eActorType.eHero )
				{
					//Hero

					//Revive
					if (m_Actions[(int)eActorActionType.eActionRevive].m_action == null)
					{
						ReviveAction act = new ReviveAction();
						m_Actions[(int)eActorActionType.eActionRevive].m_action = act;
						InitializeAction(act);
					}


					//Gather
					if (m_Actions[(int)eActorActionType.eActionGather].m_action == null)
					{
						GatherAction action = new GatherAction();
						m_Actions[(int)eActorActionType.eActionGather].m_action = action;
						InitializeAction(action, pelnelix.EnmActorStateFlag.ENM_STATE_ID_GATHER);
					}

					//Drink(饮酒)
					if (m_Actions[(int)eActorActionType.eActionDrink].m_action == null)
					{
						DrinkAction action = new DrinkAction();
						m_Actions[(int)eActorActionType.eActionDrink].m_action = action;
						InitializeAction(action);
					}

					//Dance
					if (m_Actions[(int)eActorActionType.eActionDance].m_action == null)
					{
						DanceAction action = new DanceAction();
						m_Actions[(int)eActorActionType.eActionDance].m_action = action;
						InitializeAction(action);
					}
				}// end of if...
			}

			m_UpdateType = eUpdateType.Normal;
			m_bInitialized = true;

			m_type = eActorComponentType.eActorAction;
		}

		public override void UnInitialize()
		{
			// Actions are uninitialized but stay in their slots.
			m_bInitialized = false;
			for (int i = 0; i < m_Actions.Length; ++i )
			{
				BaseAction action = m_Actions[i].m_action;
				if (action != null)
				{
					action.UnInitialize();
				}         
			}
		}

		public override void OnActorInst(SceneActor actor)
		{
			for (int i = 0; i < m_Actions.Length; ++i )
			{
				BaseAction action = m_Actions[i].m_action;
				if (action != null)
				{
					action.OnActorInst(actor);
				}         
			}
            // Runs after every action has been notified, copying the actor's invisibility onto its
            // player port.
            if (null!=actor && null!=actor.playerPort)
            {
                actor.playerPort.IsInvisible = actor.isInvisble;
            }
		}

		public override void OnActorUnInst(SceneActor actor)
		{
			for (int i = 0; i < m_Actions.Length; ++i )
			{
				BaseAction action = m_Actions[i].m_action;
				if (action != null)
				{
					action.OnActorUnInst(actor);
				}         
			}
		}

		public override void OnActorInSight(SceneActor actor)
		{
            // An actor that comes into sight already dead is handled before the actions see it:
            // NPCs are destroyed through the actor manager, and other actors replay death through
            // a pooled DieEvent with m_iDieSlot set to 1.
            if (null != actor && true == actor.DeadStatus)
            {
                if (actor.type == eActorType.eNPC)
                {
                    IActorManager pkActorMgr = GameKernel.Get( EServiceType.ActorManager ) as IActorManager;
                    pkActorMgr.Destroy(actor.serialID);
                }
                else
                {
                    DieEvent de = actor.GetNewActionEvent<DieEvent>(eActorActionType.eActionDie);
                    de.m_iDieSlot = 1;
                    actor.DoAction(de);
                }
            }

			for (int i = 0; i < m_Actions.Length; ++i)
			{
				BaseAction action = m_Actions[i].m_action;
				if (action != null)
				{
					action.OnActorInSight(actor);
				}
			}
		}

		public override void OnActorOutSight(SceneActor actor)
		{
			for (int i = 0; i < m_Actions.Length; ++ i)
			{
				BaseAction action = m_Actions[i].m_action;
				if (action != null)
				{
					action.OnActorOutSight(actor);
				}
			}
		
		}

		public override void Update(float deltaTime)
		{
			

			if (m_CurAction != null)
			{
				BaseActorActionEvent evt = m_CurAction.ActionEvent;
				if (evt != null)
				{
					// A posted event waits here each frame until the action reports
					// IsReadyToBegin.
					if (evt.m_eState == eActionEventState.ePosted)
					{
						if (m_CurAction.IsReadyToBegin())
						{
							m_CurAction.Begin(deltaTime);
						}
					}
					else if (evt.m_eState == eActionEventState.eReady
						|| evt.m_eState == eActionEventState.eProcessing)
					{
						float tempTime = deltaTime;

						// Down-scaled actions run only when the accumulated time passes
						// ValueUtl.m_downScaleUpdate, and they receive that whole accumulated
						// time. For example, with a threshold of 0.1 and 0.04 s frames, the sums
						// are 0.04, 0.08 and 0.12, so the third frame processes 0.12 and resets.
						// Other actions process every frame with the plain delta. The accumulator
						// belongs to the component and is not cleared when the current action
						// changes.
						bool canUpdate = !m_CurAction.bDownScaleUpdate;
						m_deltaTime += deltaTime;
						if( m_deltaTime > ValueUtl.m_downScaleUpdate )
						{
							if( m_CurAction.bDownScaleUpdate )
							{
								tempTime = m_deltaTime;
								canUpdate = true;
							}
							m_deltaTime = 0f;
						}

						if( canUpdate )
							m_CurAction.Process(tempTime);


					}
					else
					{
						// Any other event state drops the current action without aborting it.
						m_CurAction = null;
					}
				}//end if...
				else
				{
					m_CurAction = null;
				}
			}
		}
		public void SetSavedActionEvent( BaseActorActionEvent e )
		{
			m_preActionEvent = e;
		}
		public T GetAction<T>(eActorActionType eType)where T:BaseAction
		{
			BaseAction action = GetAction(eType);
			if (action != null)
			{
				return action as T;
			}
			return null;
		}

		/// <summary>
		/// Hands out the first pooled event in this slot that CanReuse, after calling Reuse on it;
		/// returns null for an out-of-range type.
		/// </summary>
		public T GetNewActionEvent<T>(eActorActionType eType)where T:BaseActorActionEvent, new()
		{
			int iType = (int)eType;
			if( iType >= 0 && iType < m_Actions.Length )
			{
				List<BaseActorActionEvent> listActionEvent = m_Actions[iType].m_actionEvents;
				if( listActionEvent == null )
				{
					listActionEvent = new List<BaseActorActionEvent>();
				}

				for (int i = 0; i < listActionEvent.Count; i++)
				{
					BaseActorActionEvent actionEvt = listActionEvent[i];
					if (actionEvt != null && actionEvt.CanReuse())
					{
						actionEvt.Reuse();
						return actionEvt as T;
					}
				}
				// If nothing is reusable, a new event is appended. The list, which may have been
				// created just above, is stored back into the slot only here.
				T nEvt = new T();
				listActionEvent.Add( nEvt );
				m_Actions[iType].m_actionEvents = listActionEvent;
				return nEvt;
			}
			return null;
		}   

		public BaseAction GetAction(eActorActionType eType)
		{
			int iType = (int)eType;
			if (iType >= 0 && iType < m_Actions.Length)
			{
				return m_Actions[iType].m_action;
			}
			return null;
		}

		/// <summary>
		/// Returns -1 when the slot is empty or the command is refused; otherwise returns
		/// ActorActionMutexInfo's value for the incoming action against the current one. In offline
		/// play, refusal also happens when the owner or its ActorEventComponent is missing, or when
		/// TrySetCmd rejects the event type.
		/// </summary>
		public int TryDoAction(eActorActionType eType, System.Type vEventType)
		{
			int nActionMutexValue = -1;

			//根据Action动作类型来获取action实例
			BaseAction vAction = GetAction(eType);
			if (null == vAction)
			{
				return nActionMutexValue;
			}

			//判断Action动作能否执行
			bool isOkCanDoAction = false;
			if (GameKernel.m_GameMode == EGameMode.OfflinePlay)  // 单机模式下判断目前的动作是否在最新动作中出现
			{
				ActorEventComponent pkActorEventComponent = (null == m_OwnerActor ? null : m_OwnerActor.GetActorComponent<ActorEventComponent>());
				isOkCanDoAction = (null == pkActorEventComponent ? false : pkActorEventComponent.TrySetCmd(vEventType));
			}
			else   // 多人模式下 都直接判断
			{
				isOkCanDoAction = true;
			}
			// end of if ...


			if (isOkCanDoAction)
			{
				nActionMutexValue = ActorActionMutexInfo.GetActionMutexValue(m_CurAction, vAction);
			}// end of if ...

			return nActionMutexValue;
		}

		public bool DoAction(BaseActorActionEvent vEvent)
		{
			if (vEvent == null)
			{
				return false;
			}
			BaseAction action = GetAction(vEvent.ActionType());
			if (action == null)
			{
				//错误的动作类型
				return false; 
			}
            bool needWaitStandAnim = false;
			int state = TryDoAction(vEvent.ActionType(), vEvent.GetType());

			if (state == 0)
			{
				// On a replace, an action still in effect is aborted with the incoming event; for
				// the hero, the mutex table also decides whether the new action must wait for the
				// stand animation.
				if (m_CurAction != null && m_CurAction.InEffecting())
				{
					m_CurAction.Abort(vEvent);
					//Wait...
					if (m_OwnerActor != null && m_OwnerActor.m_bIsHero)
					{
						needWaitStandAnim = ActorActionMutexInfo.CheckActionNeedWaitStandAnim(m_CurAction, action);
					}
				}
				m_CurAction = action;
			}
			else if (state == 1)
			{
				// On a parallel run, the current action stays current and runs the new one
				// alongside itself.
				if (m_CurAction != null && m_CurAction.InEffecting())
				{
					m_CurAction.ParallelRun(action, vEvent);
				}
			}

			bool canbegin =( (state==0 )? true: false );

			// Post is called for every mutex value, including -1; canbegin is true only for a
			// replace.
			action.Post(vEvent, canbegin, needWaitStandAnim);

			if (state == -1 )
			{
				// A rejected event flagged bSaveCommond overwrites any event saved earlier.
				if( vEvent.bSaveCommond )
				{
					m_preActionEvent = vEvent;
				}
			}

			// Any value other than -1, not only 0 or 1, counts as accepted.
			return (state != -1);
		}

		public bool DoSavedAction()
		{
			bool isDone = false;
			if( m_preActionEvent != null )
			{
				// The flag is cleared before the retry so that a second rejection is not saved
				// again; the slot is emptied whether or not the retry succeeds.
				m_preActionEvent.bSaveCommond = false; 
				isDone = DoAction( m_preActionEvent );
				m_preActionEvent = null;
			}
			return isDone;
		}

		/// <summary>
		/// Damage, revive, drink and dance actions use the default ENM_STATE_ID_UNKNOWN state.
		/// </summary>
		void InitializeAction(BaseAction action, pelnelix.EnmActorStateFlag state=pelnelix.EnmActorStateFlag.ENM_STATE_ID_UNKNOWN)
		{
			action.SetOwner(m_OwnerActor);
			action.SetRelatedState( state );
			action.Initialize();
		}

		public void ReBind()
		{
			for (int i = 0; i < m_Actions.Length; ++ i)
			{
				BaseAction action = m_Actions[i].m_action;
				if (action != null)
				{
					action.ReBind();
				}
			}
		}
	}

}
