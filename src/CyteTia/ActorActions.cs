/*
 * Runs one kind of actor action at a time through a fixed cycle. An owner is bound, Initialize
 * runs, and the in-sight notice binds the PlayerPort animator. Post stores the event and enters
 * the action's related state. Begin and Process mark the event ready and processing, and End or
 * Abort mark it done, leave the state and drop the event. End and Abort do nothing unless
 * InEffecting holds. The subclasses time a damage reaction, set animator flags for dance and
 * drink, retry the death animation until it can play, and delay the gather-abort notice by one
 * frame.
 */
using System.Collections;
using UnityEngine;
using pelnelix;
using CyteTia.Framework;
namespace CyteTia
{
	public abstract class BaseAction
	{
		public BaseActorActionEvent ActionEvent
		{
			get
			{
				return this.m_ActionEvent;
			}
		}
		public SceneActor OwnerActor
		{
			get;
			private set;
		}
		public bool bHeroAction
		{
			get;
			private set;
		}
		public PlayerPort PlayerPort
		{
			get;
			private set;
		}
		public bool bDownScaleUpdate
		{
			get
			{
				return this.m_bDownScaleUpdate;
			}
		}
		public bool bWaitStandAnim
		{
			get;
			private set;
		}
		protected BaseActorActionEvent m_ActionEvent;
		protected EnmActorStateFlag m_eRelatedState;
		/// <summary>
		/// Collects deltaTime in IsReadyToBegin between PlayerPort resets.
		/// </summary>
		private float m_fWaitStandAnimInterval;
		protected bool m_bDownScaleUpdate = true;
		public void SetOwner(SceneActor actor)
		{
			this.OwnerActor = actor;
		}
		public void SetRelatedState(EnmActorStateFlag state)
		{
			this.m_eRelatedState = state;
		}
		/// <summary>
		/// Returns true at once for non-hero actions, for actions that need not wait, or when there
		/// is no PlayerPort. Otherwise it waits for the stand state and resets the PlayerPort each
		/// time more than 0.2 s has built up, e.g. after about 13 frames at 60 fps.
		/// </summary>
		public bool IsReadyToBegin()
		{
			if (!this.bHeroAction || !this.bWaitStandAnim || this.PlayerPort == null)
			{
				return true;
			}
			this.m_fWaitStandAnimInterval += Time.deltaTime;
			if (this.m_fWaitStandAnimInterval > 0.2f)
			{
				this.m_fWaitStandAnimInterval = 0f;
				this.PlayerPort.Reset();
			}
			return this.PlayerPort.InStandState();
		}
		public void Initialize()
		{
			this.bHeroAction = false;
			if (this.OwnerActor != null)
			{
				this.bHeroAction = this.OwnerActor.m_bIsHero;
			}
			this.OnInitialize();
		}
		public void UnInitialize()
		{
			this.OnUnInitialize();
		}
		public void OnActorInst(SceneActor actor)
		{
			this.AfterActorInst();
		}
		public void OnActorUnInst(SceneActor actor)
		{
			this.AfterActorUnInst();
		}
		/// <summary>
		/// PlayerPort is bound only here and in ReBind, so before the actor comes into sight it is
		/// null and subclasses skip their animation calls.
		/// </summary>
		public void OnActorInSight(SceneActor actor)
		{
			if (this.OwnerActor != null)
			{
				this.PlayerPort = this.OwnerActor.GetComponent<PlayerPort>();
			}
			this.AfterActorInSight();
		}
		public void OnActorOutSight(SceneActor actor)
		{
			// Clearing PlayerPort before Abort means the PlayerPort.Reset inside Abort does not
			// run when the actor leaves sight.
			this.PlayerPort = null;
			this.Abort(null);
			this.AfterActorOutSight();
		}
		/// <summary>
		/// On success a null event keeps the previously stored one, while the related state is
		/// entered before the subclass hook sees the post. On failure only OnActionPostedFailed
		/// runs and the stored event is left as it was.
		/// </summary>
		public void Post(BaseActorActionEvent actionEvent, bool bPostSucess, bool bWaitStandAnimToBegin)
		{
			if (bPostSucess)
			{
				if (actionEvent != null)
				{
					this.m_ActionEvent = actionEvent;
					this.m_ActionEvent.m_eState = eActionEventState.ePosted;
				}
				this.bWaitStandAnim = bWaitStandAnimToBegin;
				this.OnEnterAction();
				this.OnActionPostedSucess();
			}
			else
			{
				this.OnActionPostedFailed(actionEvent);
			}
		}
		public void Begin(float deltaTime)
		{
			if (this.m_ActionEvent != null)
			{
				this.m_ActionEvent.m_eState = eActionEventState.eReady;
			}
			this.OnActionBegin(deltaTime);
		}
		public void Process(float deltaTime)
		{
			if (this.m_ActionEvent != null)
			{
				this.m_ActionEvent.m_eState = eActionEventState.eProcessing;
			}
			this.OnActionProcess(deltaTime);
		}
		public void ParallelRun(BaseAction action, BaseActorActionEvent actionEvent)
		{
			this.OnParallelRun(action, actionEvent);
		}
		/// <summary>
		/// A hero's DoSavedAction runs after OnActionEnd but while m_ActionEvent still refers to
		/// this event, now marked eDone, and before the related state is removed.
		/// </summary>
		public void End()
		{
			if (!this.InEffecting())
			{
				return;
			}
			if (this.m_ActionEvent != null)
			{
				this.m_ActionEvent.m_eState = eActionEventState.eDone;
			}
			this.OnActionEnd();
			if (this.OwnerActor != null && this.OwnerActor.m_bIsHero)
			{
				this.OwnerActor.DoSavedAction();
			}
			this.OnLeaveAction();
			this.m_ActionEvent = null;
		}
		/// <summary>
		/// Unlike End, this runs no saved action and resets the PlayerPort animator unless the
		/// owner is a statuary actor.
		/// </summary>
		public void Abort(BaseActorActionEvent e = null)
		{
			if (!this.InEffecting())
			{
				return;
			}
			if (this.m_ActionEvent != null)
			{
				this.m_ActionEvent.m_eState = eActionEventState.eDone;
			}
			this.OnActionAbort(e);
			this.OnLeaveAction();
			if (this.PlayerPort != null && !this.OwnerActor.isStatuaryActor)
			{
				this.PlayerPort.Reset();
			}
			this.m_ActionEvent = null;
		}
		public virtual bool InEffecting()
		{
			return this.m_ActionEvent != null && !this.m_ActionEvent.IsFinished();
		}
		public virtual bool NeedAbortWhenChangeScene()
		{
			return true;
		}
		protected virtual void OnInitialize()
		{
		}
		protected virtual void OnUnInitialize()
		{
		}
		protected virtual void OnActionPostedFailed(BaseActorActionEvent actinEvent)
		{
		}
		protected abstract void OnActionPostedSucess();
		protected abstract void OnActionBegin(float deltaTime);
		protected abstract void OnActionProcess(float deltaTime);
		protected virtual void OnParallelRun(BaseAction action, BaseActorActionEvent actionEvent)
		{
		}
		protected abstract void OnActionEnd();
		protected abstract void OnActionAbort(BaseActorActionEvent e);
		protected virtual void AfterActorInst()
		{
		}
		protected virtual void AfterActorUnInst()
		{
		}
		protected virtual void AfterActorInSight()
		{
		}
		protected virtual void AfterActorOutSight()
		{
		}
		/// <summary>
		/// Paired with OnLeaveAction: the state set here is removed there, and ENM_STATE_ID_NONE
		/// means the action sets no state.
		/// </summary>
		private void OnEnterAction()
		{
			if (this.OwnerActor == null)
			{
				return;
			}
			if (this.m_eRelatedState != EnmActorStateFlag.ENM_STATE_ID_NONE)
			{
				ActorStateComponent actorComponent = this.OwnerActor.GetActorComponent<ActorStateComponent>();
				if (actorComponent != null)
				{
					actorComponent.SetState(this.m_eRelatedState);
				}
			}
		}
		private void OnLeaveAction()
		{
			if (this.OwnerActor == null)
			{
				return;
			}
			if (this.m_eRelatedState != EnmActorStateFlag.ENM_STATE_ID_NONE)
			{
				ActorStateComponent actorComponent = this.OwnerActor.GetActorComponent<ActorStateComponent>();
				if (actorComponent != null)
				{
					actorComponent.RemoveState(this.m_eRelatedState);
				}
				// When a hero leaves the skill state, a destination stored on the player is walked
				// to and the stored flag cleared.
				if (this.bHeroAction && this.m_eRelatedState == EnmActorStateFlag.ENM_STATE_ID_SKILL)
				{
					PlayerActor playerActor = this.OwnerActor as PlayerActor;
					if (playerActor != null && playerActor.m_bHavePreDestination)
					{
						PlayerController component = playerActor.GetComponent<PlayerController>();
						if (component != null)
						{
							component.MoveToPosition(playerActor.m_BeforeChangePrefabDestination, null);
							playerActor.m_bHavePreDestination = false;
						}
					}
				}
			}
		}
		/// <summary>
		/// Needs OwnerActor to be set, because it is used without a null check.
		/// </summary>
		public void ReBind()
		{
			this.PlayerPort = this.OwnerActor.GetComponent<PlayerPort>();
		}
	}
	public class DamageAction : BaseAction
	{
		public FastEvent<DamageEventHandler> OnDamagePosted = new FastEvent<DamageEventHandler>();
		public FastEvent<DamageEventHandler> OnDamageBegin = new FastEvent<DamageEventHandler>();
		public FastEvent<DamageEventHandler> OnDamageEnd = new FastEvent<DamageEventHandler>();
		public FastEvent<DamageEventHandler> OnDamageAbort = new FastEvent<DamageEventHandler>();
		private float m_fProcessTimeLeft;
		private DamageEvent GetDamageEvent()
		{
			if (this.m_ActionEvent == null)
			{
				return null;
			}
			return this.m_ActionEvent as DamageEvent;
		}
		protected override void OnActionPostedSucess()
		{
			DamageEvent damageEvent = this.GetDamageEvent();
			// The damage reaction lasts 0.4 s of Process time before End runs.
			this.m_fProcessTimeLeft = 0.4f;
			if (this.OnDamagePosted != null)
			{
				this.OnDamagePosted.Invoke(new object[]
				{
					this.OwnerActor,
					damageEvent
				});
			}
		}
		/// <summary>
		/// A rejected post still raises OnDamagePosted, passing the rejected event, or null if it
		/// is not a DamageEvent.
		/// </summary>
		protected override void OnActionPostedFailed(BaseActorActionEvent actionEvent)
		{
			if (this.OnDamagePosted != null)
			{
				this.OnDamagePosted.Invoke(new object[]
				{
					this.OwnerActor,
					actionEvent as DamageEvent
				});
			}
		}
		protected override void OnActionBegin(float deltaTime)
		{
			DamageEvent damageEvent = this.GetDamageEvent();
			if (damageEvent != null && damageEvent.PlayDamageAnim() && this.PlayerPort != null && !this.OwnerActor.isStatuaryActor)
			{
				this.PlayerPort.BeHit(damageEvent.m_iWoundSlot);
			}
			if (this.OnDamageBegin != null)
			{
				this.OnDamageBegin.Invoke(new object[]
				{
					this.OwnerActor,
					damageEvent
				});
			}
		}
		/// <summary>
		/// Counts the timer down and calls End once it is no longer positive. With deltaTime 0.25
		/// the first call leaves 0.15, the second -0.1, and End runs on the third.
		/// </summary>
		protected override void OnActionProcess(float deltaTime)
		{
			if (this.m_ActionEvent == null || this.m_ActionEvent.m_eState == eActionEventState.eDone)
			{
				return;
			}
			if (this.m_fProcessTimeLeft > 0f)
			{
				this.m_fProcessTimeLeft -= deltaTime;
				return;
			}
			this.End();
		}
		protected override void OnActionEnd()
		{
			DamageEvent damageEvent = this.GetDamageEvent();
			if (damageEvent != null && damageEvent.PlayDamageAnim() && this.PlayerPort != null && !this.OwnerActor.isStatuaryActor)
			{
				// BeHit(0) on end follows the BeHit with the wound slot made in OnActionBegin.
				this.PlayerPort.BeHit(0);
			}
			if (this.OnDamageEnd != null)
			{
				this.OnDamageEnd.Invoke(new object[]
				{
					this.OwnerActor,
					damageEvent
				});
			}
		}
		protected override void OnActionAbort(BaseActorActionEvent e)
		{
			DamageEvent damageEvent = this.GetDamageEvent();
			if (this.OnDamageAbort != null)
			{
				this.OnDamageAbort.Invoke(new object[]
				{
					this.OwnerActor,
					damageEvent
				});
			}
		}
	}
	/// <summary>
	/// If PlayerPort was missing at Begin, Process keeps retrying until it can set the beDance
	/// flag, and m_bAnimSetSuccess stops further retries.
	/// </summary>
	public class DanceAction : BaseAction
	{
		private bool m_bAnimSetSuccess;
		protected override void OnActionPostedSucess()
		{
		}
		protected override void OnActionBegin(float deltaTime)
		{
			if (this.PlayerPort != null)
			{
				this.m_bAnimSetSuccess = true;
				this.PlayerPort.SetBool("beDance", true, true);
			}
		}
		protected override void OnActionProcess(float deltaTime)
		{
			if (this.m_bAnimSetSuccess)
			{
				return;
			}
			if (this.PlayerPort != null)
			{
				this.m_bAnimSetSuccess = true;
				this.PlayerPort.SetBool("beDance", true, true);
			}
		}
		protected override void OnActionEnd()
		{
			if (this.PlayerPort != null)
			{
				this.m_bAnimSetSuccess = false;
				this.PlayerPort.SetBool("beDance", false, true);
			}
		}
		protected override void OnActionAbort(BaseActorActionEvent e)
		{
			this.m_bAnimSetSuccess = false;
		}
	}
	public class DieAction : BaseAction
	{
		public FastEvent<DieEventHandler> OnActorDie = new FastEvent<DieEventHandler>();
		private bool m_bDoDieAnimFlag;
		public DieEvent GetDieEvent()
		{
			if (this.m_ActionEvent == null)
			{
				return null;
			}
			return this.m_ActionEvent as DieEvent;
		}
		/// <summary>
		/// Death is kept through a scene change rather than aborted.
		/// </summary>
		public override bool NeedAbortWhenChangeScene()
		{
			return false;
		}
		protected override void OnActionPostedSucess()
		{
			this.m_bDoDieAnimFlag = false;
		}
		protected override void OnActionBegin(float deltaTime)
		{
			this.DoDieAnim();
			if (this.OnActorDie != null)
			{
				this.OnActorDie.Invoke(new object[]
				{
					this.OwnerActor,
					this.m_ActionEvent as DieEvent
				});
			}
		}
		protected override void OnActionProcess(float deltaTime)
		{
			// The die animation is retried every Process call until a PlayerPort and a DieEvent
			// are both present.
			if (!this.m_bDoDieAnimFlag)
			{
				this.DoDieAnim();
			}
		}
		protected override void OnActionEnd()
		{
		}
		protected override void OnActionAbort(BaseActorActionEvent e)
		{
		}
		private void DoDieAnim()
		{
			if (this.PlayerPort != null)
			{
				DieEvent dieEvent = this.GetDieEvent();
				if (dieEvent == null)
				{
					return;
				}
				this.m_bDoDieAnimFlag = true;
				this.PlayerPort.Die(dieEvent.m_iDieSlot);
			}
		}
	}
	/// <summary>
	/// Works like DanceAction, using the beDrink animator flag.
	/// </summary>
	public class DrinkAction : BaseAction
	{
		private bool m_bAnimSetSuccess;
		protected override void OnActionPostedSucess()
		{
		}
		protected override void OnActionBegin(float deltaTime)
		{
			if (this.PlayerPort != null)
			{
				this.m_bAnimSetSuccess = true;
				this.PlayerPort.SetBool("beDrink", true, true);
			}
		}
		protected override void OnActionProcess(float deltaTime)
		{
			if (this.m_bAnimSetSuccess)
			{
				return;
			}
			if (this.PlayerPort != null)
			{
				this.m_bAnimSetSuccess = true;
				this.PlayerPort.SetBool("beDrink", true, true);
			}
		}
		protected override void OnActionEnd()
		{
			if (this.PlayerPort != null)
			{
				this.m_bAnimSetSuccess = false;
				this.PlayerPort.SetBool("beDrink", false, true);
			}
		}
		protected override void OnActionAbort(BaseActorActionEvent e)
		{
			this.m_bAnimSetSuccess = false;
		}
	}
	public class GatherAction : BaseAction
	{
		public FastEvent<GatherHandler> m_OnGatherStart = new FastEvent<GatherHandler>();
		public FastEvent<GatherHandler> m_OnGatherEnd = new FastEvent<GatherHandler>();
		public FastEvent<GatherHandler> m_OnGatherAbort = new FastEvent<GatherHandler>();
		protected override void OnActionPostedSucess()
		{
		}
		protected override void OnActionBegin(float deltaTime)
		{
			if (this.PlayerPort != null)
			{
				this.PlayerPort.Gather(true);
				if (this.m_OnGatherStart != null)
				{
					this.m_OnGatherStart.Invoke(new object[0]);
				}
			}
		}
		protected override void OnActionProcess(float deltaTime)
		{
		}
		protected override void OnActionEnd()
		{
			if (this.PlayerPort != null)
			{
				this.PlayerPort.Gather(false);
				if (this.m_OnGatherEnd != null)
				{
					this.m_OnGatherEnd.Invoke(new object[0]);
				}
			}
		}
		protected override void OnActionAbort(BaseActorActionEvent e)
		{
			// The abort notice is raised one frame later through a coroutine started on
			// GameKernel.
			GameKernel.StartMonoCoroutine(this.AbortNextFrame());
		}
		private IEnumerator AbortNextFrame()
		{
			yield return null;
			if (this.m_OnGatherAbort != null)
			{
				this.m_OnGatherAbort.Invoke(new object[0]);
			}
			yield break;
		}
	}
}
