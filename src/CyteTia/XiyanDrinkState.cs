/*
 * Couples this state to the actor's eActivityXiyanDrink activity: entering it awakes the activity
 * on the ActorActivityComponent and leaving it suspends the activity.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class XiyanDrinkState : BaseState
    {
        public XiyanDrinkState()
        {

        }

        protected override void OnEntreState()
        {
            ActorActivityComponent component = Actor == null ? null : Actor.GetActorComponent<ActorActivityComponent>();
            if (component != null)
            {
                component.AwakeActivity(eActorActivityType.eActivityXiyanDrink);
            }
        }

        protected override void OnLeaveState()
        {
            // A missing actor and a missing component both give null here, so leaving then does
            // nothing.
            ActorActivityComponent component = Actor == null ? null : Actor.GetActorComponent<ActorActivityComponent>();
            if (component != null)
            {
                component.SuspendActivity(eActorActivityType.eActivityXiyanDrink);
            }
        }
    }
}
