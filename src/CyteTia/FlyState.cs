/*
 * Forwards enter and leave to a FlyActorComonent on the actor, creating and adding one when the
 * actor has none.
 */
using UnityEngine;

namespace CyteTia
{
    public class FlyState : BaseState
    {
        private FlyActorComonent _flyActorComponent;
        public FlyState()
        {

        }

        public FlyActorComonent flyActorComponent
        {
            get
            {
                // The component is fetched again on every read, so the field only keeps the latest
                // result; Actor is dereferenced unchecked and must be non-null here.
                _flyActorComponent = Actor.GetActorComponent<FlyActorComonent>();
                if (_flyActorComponent == null)
                {
                    _flyActorComponent = new FlyActorComonent();
                    Actor.AddActorComponent(_flyActorComponent);
                }
                return _flyActorComponent;
            }
        }

        protected override void OnEntreState()
        {
            flyActorComponent.OnEnterState();
        }

        protected override void OnLeaveState()
        {
            flyActorComponent.OnLeaveState();
        }
    }
}
