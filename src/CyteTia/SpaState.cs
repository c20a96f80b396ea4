/*
 * Pairs this state with the actor's spa activity: entering awakes eActivitySpa on the
 * ActorActivityComponent, and leaving suspends it again.
 */
using UnityEngine;

namespace CyteTia
{
    public class SpaState : BaseState
    {
        public SpaState()
        {

        }

        protected override void OnEntreState()
        {
            // Null covers both a missing actor and an actor without an ActorActivityComponent, so
            // either case skips the call.
            ActorActivityComponent component = Actor == null ? null : Actor.GetActorComponent<ActorActivityComponent>();
            if (component != null)
            {
                component.AwakeActivity(eActorActivityType.eActivitySpa);
            }
        }

        protected override void OnLeaveState()
        {
            ActorActivityComponent component = Actor == null ? null : Actor.GetActorComponent<ActorActivityComponent>();
            if (component != null)
            {
                component.SuspendActivity(eActorActivityType.eActivitySpa);
            }
        }
    }
}
