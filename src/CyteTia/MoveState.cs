/*
 * On leaving this state, stops the actor's movement when an actor is attached.
 */
using UnityEngine;

using CyteTia.Framework;

namespace CyteTia
{
    public class MoveState : BaseState
    {
        public MoveState()
        {

        }

        protected override void OnLeaveState()
        {
            if (Actor != null)
            {
                Actor.StopMove();
            }
        }
    }
}
