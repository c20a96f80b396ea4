using System;
using System.Collections.Generic;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// Holds one state object per EnmActorStateFlag; the state manager's switch table decides
    /// whether a state may be entered while others are held.
    /// </summary>
    public class ActorStateComponent : BaseActorComponent
    {
        public event Action<EnmActorStateFlag, bool> StateChangeCallBack;

        private List<ActorStateInfo> m_StateList = new List<ActorStateInfo>();

        public override void Initialize()
        {
            // The list is built only once; later calls only rebind the states to the owner.
            if (m_StateList.Count == 0)
            {
                // Order matters: each state's index becomes its EnmActorStateFlag value, and
                // GetState looks states up by that index, so inserting a state shifts every later
                // one.
                BaseState[] states =
                {
                    new UnknownState(), new IdleState(), new MoveState(), new DeadState(), new FixBodyState(),
                    new VertigoState(), new SkillState(), new GatherState(), new ChangeBodyState(), new StealPigState(),
                    new FrozenState(), new BleedState(), new FireState(), new PoisonState(), new FrostBiteState(),
                    new SpaState(), new DrinkState(), new WudiState(), new FlyState(), new StoryState(),
                    new BaseState(), new DanceState(), new XiyanDrinkState()
                };
                for (int i = 0; i < states.Length; i++)
                {
                    states[i].EStateType = (EnmActorStateFlag)i;
                    m_StateList.Add(new ActorStateInfo { m_stateFlag = (EnmActorStateFlag)i, m_baseState = states[i] });
                }
            }
            // Runs on every Initialize, so the states always point at the current owner.
            for (int i = 0; i < m_StateList.Count; i++)
            {
                m_StateList[i].m_baseState.Actor = m_OwnerActor;
            }
            m_type = eActorComponentType.eActorState;
            m_UpdateType = eUpdateType.Normal;
            m_bInitialized = true;
        }

        public override void Update(float deltaTime)
        {
            for (int i = 0; i < m_StateList.Count; i++)
            {
                if (m_StateList[i].m_baseState.IsEnable)
                {
                    m_StateList[i].m_baseState.Update(deltaTime);
                }
            }
        }

        public override void Reset()
        {
            // States are left, with their callbacks, before the base reset runs.
            ResetState();
            base.Reset();
        }

        public List<ActorStateInfo> GetStateList()
        {
            return m_StateList;
        }

        public bool IsInState(EnmActorStateFlag eState)
        {
            BaseState state = GetState(eState);
            return state != null && state.IsEnable;
        }

        /// <summary>
        /// A state may be entered when no held state's row of the switch table forbids it; as in
        /// the event table, 0 allows and 1 or more forbids. Without a loaded table every switch is
        /// allowed.
        /// </summary>
        public bool TrySetState(EnmActorStateFlag eState)
        {
            if (GetState(eState) == null)
            {
                return false;
            }
            IStateManager stateMgr = GameKernel.Get(EServiceType.StateManager) as IStateManager;
            byte[][] table = stateMgr == null ? null : stateMgr.GetStateTableData();
            if (table == null)
            {
                return true;
            }
            int target = (int)eState;
            for (int i = 0; i < m_StateList.Count; i++)
            {
                ActorStateInfo info = m_StateList[i];
                int cur = (int)info.m_stateFlag;
                // The row is the held state and the column is the target. A missing row or column
                // allows the switch, and states that are not held are skipped.
                if (info.m_baseState.IsEnable && cur < table.Length && target < table[cur].Length && table[cur][target] >= 1)
                {
                    return false;
                }
            }
            return true;
        }

        public bool SetState(EnmActorStateFlag eState)
        {
            if (!TrySetState(eState))
            {
                return false;
            }
            // Entering a state that is already held changes nothing and fires no callback, but
            // still returns true.
            ChangeState(GetState(eState), true);
            return true;
        }

        public void RemoveState(EnmActorStateFlag eState)
        {
            ChangeState(GetState(eState), false);
        }

        public void ResetState()
        {
            for (int i = 0; i < m_StateList.Count; i++)
            {
                ChangeState(m_StateList[i].m_baseState, false);
            }
        }

        private BaseState GetState(EnmActorStateFlag eState)
        {
            int i = (int)eState;
            // A negative or out-of-range flag gives null, so the callers ignore it.
            return (i >= 0 && i < m_StateList.Count) ? m_StateList[i].m_baseState : null;
        }

        private void ChangeState(BaseState state, bool bInState)
        {
            // A change to the same value does nothing, so callbacks never repeat.
            if (state == null || state.IsEnable == bInState)
            {
                return;
            }
            state.IsEnable = bInState;
            // The state's own handler runs before outside listeners.
            state.OnStateChange(state.EStateType, bInState);
            if (StateChangeCallBack != null)
            {
                StateChangeCallBack(state.EStateType, bInState);
            }
        }
    }
}
