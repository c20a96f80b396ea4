/*
 * Links this state to the actor's activity component: entering it awakes the eActivityDink
 * activity, and leaving it suspends that same activity.
 */
using UnityEngine;

using CyteTia.Framework;

namespace CyteTia
{
    public class DrinkState : BaseState
    {
        public DrinkState()
        {

        }

        protected override void OnEntreState()
        {
            // Yields null both when no actor is attached and when the actor has no
            // ActorActivityComponent, so one null check covers both cases.
            ActorActivityComponent component = Actor == null ? null : Actor.GetActorComponent<ActorActivityComponent>();
            if (component != null)
            {
                component.AwakeActivity(eActorActivityType.eActivityDink);
            }
        }

        protected override void OnLeaveState()
        {
            ActorActivityComponent component = Actor == null ? null : Actor.GetActorComponent<ActorActivityComponent>();
            if (component != null)
            {
                component.SuspendActivity(eActorActivityType.eActivityDink);
            }
        }
    }
}
