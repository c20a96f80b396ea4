/*
 * Loads actor state rows from a binary file into a jagged byte table, and forwards per-actor state
 * queries and changes to each actor's ActorStateComponent. Initialize marks the service
 * Initializing and starts the load; the callback fills the table and only then marks it
 * Initialized. Each per-actor method gets the actor manager from GameKernel, finds the actor by ID
 * and calls the matching method on its component.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public class StateManager : CyteTia.Framework.IInitializeable, IStateManager
    {
        CyteTia.Framework.eServiceState m_eServiceState;

        /// <summary>
        /// One row per loaded ActorStateInfo record, with each record field at a fixed column
        /// index; stays null until a non-empty load completes.
        /// </summary>
        private byte[][] StateTableData = null;

        /// <summary>
        /// Row count of StateTableData; stays 0 until a load completes.
        /// </summary>
        private int StateCount = 0;

        public StateManager()
        {
        }

        /// <summary>
        /// Returns the field itself, not a copy, so changes made by a caller show in the table.
        /// </summary>
        public byte[][] GetStateTableData()
        {
            return StateTableData;
        }

        public int GetStateCount()
        {
            return StateCount;
        }

        public uint uiServiceLevel
        {
            get;
            set;
        }

        public void Initialize()
        {
            m_eServiceState = CyteTia.Framework.eServiceState.Initializing;
            // The table is filled only when OnBinFileLoaded runs, so it and the count may still be
            // null and 0 right after this returns.
            BinFileLoader.LoadBinFileData<pelnelix.ActorStateInfo>(
              "BinFile/state/ActorStateInfo.bin",
              new BinFileLoader.BinFileLoadedCallback(OnBinFileLoaded));
        }

        protected void OnBinFileLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On error the message is logged and the service state stays Initializing; a null or
            // empty list also returns with the table untouched.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                return;
            }

            int nCount = listLoadedBinData.Count;
            if (nCount <= 0)
            {
                return;
            }
            // Count and table are set together, so GetStateCount matches the number of rows.
            StateCount = nCount;
            StateTableData = new byte[nCount][];

            for (int i = 0; i < nCount; ++i)
            {
                pelnelix.ActorStateInfo _info = (pelnelix.ActorStateInfo)listLoadedBinData[i];
                StateTableData[i] = new byte[nCount];
                // Columns follow each field's fixed index, not the order of these lines: Skill
                // goes to 6, FixBody to 4, Vertigo to 5, and Dance and XiyanDrink to 21 and 22.
                // For example, record 2's Move value lands in StateTableData[2][2].
                StateTableData[i][0]=_info.Unkonw;
                StateTableData[i][1]=_info.Idle;
                StateTableData[i][2]=_info.Move;
                StateTableData[i][3]=_info.Death;
                StateTableData[i][6]=_info.Skill;
                StateTableData[i][4]=_info.FixBody;
                StateTableData[i][5]=_info.Vertigo;
                StateTableData[i][7]=_info.Gather;
                StateTableData[i][8]=_info.ChangeBody;
                StateTableData[i][9]=_info.StealPig;
                StateTableData[i][10]=_info.Frozen;
                StateTableData[i][11]=_info.Bleed;
                StateTableData[i][12]=_info.Firing;
                StateTableData[i][13]=_info.Poisoning;
                StateTableData[i][14]=_info.Frostbite;
                StateTableData[i][15]=_info.Spa;
                StateTableData[i][16]=_info.Drink;
                StateTableData[i][21]=_info.Dance;
                StateTableData[i][22] = _info.XiyanDrink;
                StateTableData[i][17]=_info.Invincible;
                StateTableData[i][18]=_info.Fly;
                StateTableData[i][19]=_info.PlayStory;
                StateTableData[i][20]=_info.Invisible;
            }
            
            // Initialized is set only after every row is filled.
            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
        }

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

		/// <summary>
		/// Returns the component's SetState result, or false when the actor or its
		/// ActorStateComponent is missing.
		/// </summary>
		public bool SetState(Int32 actorID, EnmActorStateFlag state)
        {
			bool ret = false;

			IActorManager _actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;

			SceneActor _actor = _actorManager.GetActorByID(actorID);

			if (_actor != null)
			{
				ActorStateComponent _component = _actor.GetActorComponent<ActorStateComponent>();

				if (_component != null)
				{
					ret = _component.SetState(state);
				}
			}

			return ret;
        }

		/// <summary>
		/// Does nothing when the actor or its ActorStateComponent is missing.
		/// </summary>
		public void LeaveState(Int32 actorID, EnmActorStateFlag state)
        {
			IActorManager _actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;

			SceneActor _actor = _actorManager.GetActorByID(actorID);

			ActorStateComponent _component = _actor == null ? null : _actor.GetActorComponent<ActorStateComponent>();

			if (_component != null)
			{
				_component.RemoveState(state);
			}
        }

		/// <summary>
		/// Returns the component's TrySetState result, or false when the actor or component is
		/// missing.
		/// </summary>
		public bool CanSwitchState(Int32 actorID, EnmActorStateFlag state)
        {
			bool ret = false;

			IActorManager _actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;

			SceneActor _actor = _actorManager.GetActorByID(actorID);

			ActorStateComponent _component = _actor == null ? null : _actor.GetActorComponent<ActorStateComponent>();

			if (_component != null)
			{
				ret = _component.TrySetState(state);
			}
			
            return ret;
        }

		public void ResetState(Int32 actorID)
        {
			IActorManager _actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;

			SceneActor _actor = _actorManager.GetActorByID(actorID);
			
			ActorStateComponent _component = _actor == null ? null : _actor.GetActorComponent<ActorStateComponent>();

			if (_component != null)
			{
				_component.ResetState();
			}
        }


		/// <summary>
		/// False means either the actor is not in the state or the actor or component could not be
		/// found.
		/// </summary>
		public bool IsInState(Int32 actorID, EnmActorStateFlag state)
        {
			bool ret = false;

			IActorManager _actorManager = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;

			SceneActor _actor = _actorManager.GetActorByID(actorID);
			
			ActorStateComponent _component = _actor == null ? null : _actor.GetActorComponent<ActorStateComponent>();

			if (_component != null)
			{
				ret = _component.IsInState(state);
			}
 
            return ret;
		}
	}
}
