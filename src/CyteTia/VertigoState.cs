/*
 * On entering this state, stops the hero's PlayerController movement, but only when the actor
 * holding the state is the hero player.
 */
using UnityEngine;

using CyteTia.Framework;

namespace CyteTia
{
    public class VertigoState : BaseState
    {
        public VertigoState()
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
                    // Compares serialID with the hero's, so the stop reaches only the hero's own
                    // controller; a null player or gameObject ends the check early.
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
