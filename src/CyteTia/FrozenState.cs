/*
 * On entering this state, halts the hero's PlayerController movement, and only when the actor in
 * this state is the hero player.
 */
using UnityEngine;

namespace CyteTia
{
    public class FrozenState : BaseState
    {
        public FrozenState()
        {

        }

        protected override void OnEntreState()
        {
            if (Actor != null)
            {
                IActorManager actorMgr = (IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager);
                if (actorMgr != null)
                {
                    PlayerActor player = actorMgr.GetHeroPlayer();
                    // serialID decides whether this actor is the hero; any other actor, or a hero
                    // without a gameObject, passes through with no stop.
                    if (player != null && player.serialID == Actor.serialID && player.gameObject != null)
                    {
                        PlayerController controller = player.gameObject.GetComponent<PlayerController>();
                        if (controller != null)
                        {
                            controller.StopMove(true);
                        }
                    }
                }
            }
        }
    }
}
