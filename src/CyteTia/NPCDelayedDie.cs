/*
 * Actor logic event that adds up frame time and, once three seconds have passed, destroys its
 * owner through the actor manager and ends; before that, each Update reports eProcessing.
 */
using net;

namespace CyteTia
{
    public class NPCDelayedDie:BaseActorLogicEvent
    {
        public const float m_fDelayedTime = 3;

        protected float m_fAccumulatedTime;

        public override eActorLogicState Update(SceneActor eventOwner,float deltaTime)
        {
            m_fAccumulatedTime += deltaTime;
            // Example: 1.4 + 1.4 + 0.4 = 3.2 ends the event on the third frame.
            if (m_fAccumulatedTime >= m_fDelayedTime)
            {
                IActorManager actorMgr = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (eventOwner == null)
                {
                    return eActorLogicState.eEnd;
                }
                actorMgr.Destroy(eventOwner);
                return eActorLogicState.eEnd;
            }
            return eActorLogicState.eProcessing;
        }
    }

}
