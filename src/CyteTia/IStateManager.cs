/*
 * Declares per-actor state tracking keyed by int actor ID and EnmActorStateFlag: set, leave,
 * switch checks, reset and membership tests, plus the state table as jagged byte arrays and its
 * count.
 */
using net;

namespace CyteTia
{
    public interface IStateManager
    {
        byte[][] GetStateTableData();
        int GetStateCount();
        /// <summary>
        /// SetState reports success as a bool, while LeaveState returns nothing.
        /// </summary>
        bool SetState(int actorID, pelnelix.EnmActorStateFlag state);
        void LeaveState(int actorID, pelnelix.EnmActorStateFlag state);
        bool CanSwitchState(int actorID, pelnelix.EnmActorStateFlag state);
        void ResetState(int actorID);
        bool IsInState(int actorID, pelnelix.EnmActorStateFlag state);
    }
}
