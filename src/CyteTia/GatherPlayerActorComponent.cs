/********************************************************************
	created:	2014/12/26
	created:	26:12:2014   16:41
	file base:	GatherActorComponent
	file ext:	cs
	
	purpose:	采集相关处理
*********************************************************************/


using CyteTia.Framework;
using bralevan;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// Starts, cancels and ends the owning player's gather action. For the hero, it also cancels
    /// the gather system's gather when the hero leaves the gather state.
    /// </summary>
    public class GatherPlayerActorComponent : BaseActorComponent
    {
        /// <summary>
        /// 是否正在采集
        /// </summary>
		public bool    isGathering
		{
			get
			{
				// Reads the action cached by Initialize, so this must not be read before
				// Initialize has run.
				return m_GatherAction.InEffecting();
			}
		}
        /// <summary>
        /// Set only for the hero, since other players never subscribe to state changes.
        /// UnInitialize checks it before unsubscribing.
        /// </summary>
        private ActorStateComponent m_StateActorComponent; 	
        private GatherAction m_GatherAction;

        public GatherPlayerActorComponent()
        {
        }

        /// <summary>
        /// Casts the owner to PlayerActor and reads it without a null check, so this component is
        /// expected on player actors. The gather action is cached for every player, the state
        /// callback only for the hero.
        /// </summary>
        public override void Initialize()
        {
            PlayerActor actor = m_OwnerActor as PlayerActor;

            if (actor.m_bIsHero)
            {
                m_StateActorComponent = actor.GetActorComponent<ActorStateComponent>();
                if (m_StateActorComponent != null)
                {
                    m_StateActorComponent.StateChangeCallBack += _OnHeroStateChanged;
                }
            }

            m_GatherAction = m_OwnerActor.GetAction< GatherAction >(eActorActionType.eActionGather);

            m_UpdateType = eUpdateType.NoUpdate;

            m_bInitialized = true;
            m_type = eActorComponentType.eGatherPlayerActor;
        }

        public override void UnInitialize()
        {
            if (m_StateActorComponent != null)
			{
                m_StateActorComponent.StateChangeCallBack -= _OnHeroStateChanged;
			}

            m_bInitialized = false;
        }

        /// <summary>
        /// 采集
        /// </summary>
        /// <param name="npcActor"></param>
        public void Gather(NPCActor npcActor)
        {
            // Returns early if either actor has no GameObject. The NPC's CanBeInterrupted value
            // then decides whether this gather may be interrupted.
            if (npcActor == null || npcActor.gameObject == null || m_OwnerActor.gameObject == null)
            {
                return;
            }
            // 采集是否可被打断
            m_OwnerActor.m_bInterruptGather = (npcActor.m_GatherInfo.CanBeInterrupted != 0);

            //npc坐标转换为朝向
            UnityEngine.Transform trans_obj = npcActor.gameObject.transform;
            
            // 调整角色朝向为被采集物朝向
            PlayerPort.LookAt2D(m_OwnerActor.gameObject, trans_obj.position);

            // 选中被采集物
            if (m_OwnerActor.m_bIsHero)
            {
                // Only the hero changes the picked target.
                HeroPick.GetInstance().SelectTarget( npcActor.gameObject );
            }
            
            // 执行采集动作
            GatherEvent evt = m_OwnerActor.GetNewActionEvent<GatherEvent>(eActorActionType.eActionGather);
            m_OwnerActor.DoAction(evt);
        }

        /// <summary>
        /// 取消采集
        /// </summary>
        /// <param name="npcActor"></param>
        public void Cancel(NPCActor npcActor)
        {
            if (m_OwnerActor.gameObject == null)
                return;
            GatherAction gatherAction = m_OwnerActor.GetAction<GatherAction>(eActorActionType.eActionGather);
            if (gatherAction != null)
            {
                gatherAction.Abort(null);
            }
            // Cancelling marks the gather as interruptible, whatever value Gather had set.
            m_OwnerActor.m_bInterruptGather = true;
        }

        /// <summary>
        /// 结束采集
        /// </summary>
        /// <param name="npcActor"></param>
        public void End(NPCActor npcActor)
        {
            if (m_OwnerActor.gameObject == null)
                return;
            GatherAction gatherAction = m_OwnerActor.GetAction<GatherAction>(eActorActionType.eActionGather);
            if (gatherAction != null)
            {
                // Unlike Cancel, this completes the action and leaves m_bInterruptGather as it
                // was.
                gatherAction.End();
            }
        }

        /// <summary>
        /// When the hero leaves the gather state for any reason, the gather system's current gather
        /// is cancelled. Entering the state and changes to other states are ignored.
        /// </summary>
        protected void _OnHeroStateChanged(pelnelix.EnmActorStateFlag eState, bool bInState)
        {
            if (eState == pelnelix.EnmActorStateFlag.ENM_STATE_ID_GATHER && bInState == false)
            {
                IGatherSys gatherSys = (IGatherSys)CyteTia.Framework.GameKernel.Get(EServiceType.GatherSys);
                if (gatherSys != null)
                    gatherSys.CancelGather();
            }
        }
    }
}
