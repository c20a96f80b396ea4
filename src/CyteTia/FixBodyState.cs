/*
 * On entering this state, stops movement through the PlayerController, but only when the actor
 * holding the state is the hero player.
 */
using UnityEngine;

namespace CyteTia
{
    public class FixBodyState : BaseState
    {
        public FixBodyState()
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
                    // The match is by serialID, so other actors entering this state leave the
                    // hero's controller alone; a missing gameObject also skips the stop.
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
