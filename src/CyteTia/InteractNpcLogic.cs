/*
 * One-shot logic event: asks the assigned NPC, if one is set, to interact with the player, and
 * ends on the same tick.
 */
using UnityEngine;
namespace CyteTia
{
    /// <summary>
    /// 与Npc交互
    /// </summary>
    public class InteractNpcLogic : BaseActorLogicEvent
    {
        public NPCActor npcActor = null;

        public override eActorLogicState Update(SceneActor eventOwner, float deltaTime)
        {
            if ( null != npcActor )
            {
                npcActor.InteractWithPlayer();
            }
            
            return eActorLogicState.eEnd;
        }
    }
}
