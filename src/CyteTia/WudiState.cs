/*
 * Holds the actor's PlayerPort IsInvincible flag while this state is active: entering sets the
 * flag and subscribes to ActorInSightEvent, leaving clears it and unsubscribes. Each in-sight
 * event applies the flag again from IsEnable, so the flag follows IsEnable whenever an actor comes
 * into sight.
 */
using UnityEngine;

namespace CyteTia
{
    public class WudiState : BaseState
    {
        public WudiState()
        {

        }

        protected override void OnEntreState()
        {
            if (Actor != null)
            {
                // The same method group is unregistered in OnLeaveState, so every enter-leave pair
                // adds and removes one handler.
                Actor.ActorInSightEvent.RegisterHandler(OnNpcInSight);
                SetMonsterWudiMaterial();
            }
        }

        protected override void OnLeaveState()
        {
            if (Actor != null)
            {
                Actor.ActorInSightEvent.UnregisterHandler(OnNpcInSight);
                SetMonsterJiechuWudiMaterial();
            }
        }

        public void SetMonsterWudiMaterial()
        {
            if (Actor != null && Actor.gameObject != null)
            {
                // Both setters skip silently when the actor, its gameObject or its PlayerPort is
                // missing.
                PlayerPort port = Actor.GetComponent<PlayerPort>();
                if (port != null)
                {
                    port.IsInvincible = true;
                }
            }
        }

        public void SetMonsterJiechuWudiMaterial()
        {
            if (Actor != null && Actor.gameObject != null)
            {
                PlayerPort port = Actor.GetComponent<PlayerPort>();
                if (port != null)
                {
                    port.IsInvincible = false;
                }
            }
        }

        public void OnNpcInSight(SceneActor actor)
        {
            // IsEnable picks the value: true sets IsInvincible, false clears it.
            if (IsEnable)
            {
                SetMonsterWudiMaterial();
            }
            else
            {
                SetMonsterJiechuWudiMaterial();
            }
        }
    }
}
