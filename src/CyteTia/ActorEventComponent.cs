/*
 * Decides whether an actor may run an action event, based on the actor's currently enabled states.
 * DoCmd and both TrySetCmd overloads go through CheckValid, which walks the state list from
 * ActorStateComponent. For each enabled state, CheckEventLogic loads that state's
 * ActorEventInfoInState row and applies the handler registered for the event type, and CanDoEvent
 * turns the byte it returns into a yes or no. Handlers live in _dictDelegate, which Initialize
 * fills and Reset empties.
 */
namespace CyteTia
{
    using System;
    using System.Collections.Generic;
    using CyteTia.Framework;
    using pelnelix;

    public class ActorEventComponent : BaseActorComponent
    {
        /// <summary>
        /// Invoked with the owner and the event type when an enabled state forbids the event; the
        /// missing-owner, missing-component and gathering refusals do not invoke it.
        /// </summary>
        public ActorEventCallBack ActorEventFailCallBack;
        public bool bIgnoreCheckValid;
        /// <summary>
        /// Maps each event type to a selector that picks that type's permission byte out of a state
        /// row; a type with no entry is never forbidden by any state.
        /// </summary>
        private Dictionary<Type, GetEventPermisionHandler> _dictDelegate = new Dictionary<Type, GetEventPermisionHandler>(8);

        /// <summary>
        /// When the event type has no handler, bResult is left untouched, so the caller's initial
        /// true survives.
        /// </summary>
        private void CheckEventLogic(Type actorEventType, EnmActorStateFlag state, ref bool bResult)
        {
            GetEventPermisionHandler handler = null;
            IDataCenter dataCenter = (IDataCenter) GameKernel.Get(EServiceType.DataCenter);
            ActorEventInfoInState table = dataCenter.GetTableData<ActorEventInfoInState>((uint) state, 0) as ActorEventInfoInState;
            if (this._dictDelegate.TryGetValue(actorEventType, out handler) && (handler != null))
            {
                bResult = this.CanDoEvent(handler(table));
            }
        }

        public bool CheckValid(Type actorEventType)
        {
            if (this.m_OwnerActor == null)
            {
                return false;
            }
            ActorStateComponent actorComponent = this.m_OwnerActor.GetActorComponent<ActorStateComponent>();
            if (actorComponent == null)
            {
                return false;
            }
            // Damage is refused outright while gathering, before any per-state rule.
            if ((actorEventType == typeof(DamageEvent)) && actorComponent.IsInState(EnmActorStateFlag.ENM_STATE_ID_GATHER))
            {
                return false;
            }
            bool bResult = true;
            List<ActorStateInfo> stateList = actorComponent.GetStateList();
            // Stops at the first enabled state that forbids the event; an empty list, or one with
            // only disabled states, yields true. Example: with Stun enabled and Gather disabled,
            // and Stun's row giving 1 for the type, only Stun is checked, the callback fires and
            // the result is false.
            for (int i = 0; i < stateList.Count; i++)
            {
                ActorStateInfo info = stateList[i];
                if (((info != null) && (info.m_baseState != null)) && info.m_baseState.IsEnable)
                {
                    EnmActorStateFlag stateFlag = info.m_stateFlag;
                    this.CheckEventLogic(actorEventType, stateFlag, ref bResult);
                    if (!bResult)
                    {
                        if (this.ActorEventFailCallBack != null)
                        {
                            this.ActorEventFailCallBack(this.m_OwnerActor, actorEventType);
                        }
                        return bResult;
                    }
                }
            }
            return bResult;
        }

        private bool CheckValid(BaseActionEvent actorEvent)
        {
            Type type = actorEvent.GetType();
            bool valid = this.CheckValid(type);
            // A DamageEvent that passed the state checks is still refused unless the owner's
            // m_bInterruptGather is set.
            if (valid && ((type == typeof(DamageEvent)) && !this.m_OwnerActor.m_bInterruptGather))
            {
                valid = false;
            }
            return valid;
        }

        private bool CanDoEvent(byte value)
        {
            // Only 0 permits; any value from 1 to 255 forbids.
            return (value < 1);
        }

        public bool DoCmd(ActionBehaviorEvent actorEvent)
        {
            // The check runs before the flag is read, so ActorEventFailCallBack can fire even when
            // bIgnoreCheckValid then lets the command through.
            if (this.CheckValid(actorEvent) || this.bIgnoreCheckValid)
            {
                actorEvent.ExecuteCmd();
                return true;
            }
            actorEvent.ExecuteCmdFaild();
            return false;
        }

        public override void Initialize()
        {
            // Dictionary.Add throws on a duplicate key, so a second Initialize without a Reset in
            // between would fail here.
            this.RegisterEventDelegate();
            this.m_UpdateType = eUpdateType.NoUpdate;
            this.m_type = eActorComponentType.eActorEvent;
            this.m_bInitialized = true;
        }

        public override void Reset()
        {
            this.bIgnoreCheckValid = false;
            // A reused actor initializes its components again, which registers the delegates afresh.
            this._dictDelegate.Clear();
            base.Reset();
        }

        public void Register(Type tActorEventType, byte canNotDo)
        {
        }

        private void RegisterEventDelegate()
        {
            this._dictDelegate.Add(typeof(IdleEvent), new GetEventPermisionHandler(eventInfo => eventInfo.IdleEvent));
            this._dictDelegate.Add(typeof(MoveToEvent), new GetEventPermisionHandler(eventInfo => eventInfo.MoveEvent));
            this._dictDelegate.Add(typeof(DamageEvent), new GetEventPermisionHandler(eventInfo => eventInfo.DamageEvent));
            this._dictDelegate.Add(typeof(CastSkillEvent), new GetEventPermisionHandler(eventInfo => eventInfo.CastSkillEvent));
            this._dictDelegate.Add(typeof(MountEvent), new GetEventPermisionHandler(eventInfo => eventInfo.MountEvent));
            this._dictDelegate.Add(typeof(ChangeWeaponEvent), new GetEventPermisionHandler(eventInfo => eventInfo.SwitchGearEvent));
            this._dictDelegate.Add(typeof(GatherEvent), new GetEventPermisionHandler(eventInfo => eventInfo.GatherEvent));
        }

        public bool TrySetCmd(BaseActionEvent actorEvent)
        {
            bool canSet = false;
            if (this.CheckValid(actorEvent) || this.bIgnoreCheckValid)
            {
                canSet = true;
            }
            return canSet;
        }

        public bool TrySetCmd(Type actorEventType)
        {
            bool canSet = false;
            // This overload skips the m_bInterruptGather rule for DamageEvent, which only the
            // BaseActionEvent overload applies.
            if (this.CheckValid(actorEventType) || this.bIgnoreCheckValid)
            {
                canSet = true;
            }
            return canSet;
        }

        public override void UnInitialize()
        {
            this.m_bInitialized = false;
        }
    }
}
