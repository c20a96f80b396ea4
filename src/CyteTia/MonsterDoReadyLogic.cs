/*
 * Actor logic event whose Update ends on its first call, returning eEnd without using the owner or
 * the elapsed time.
 */
using net;

namespace CyteTia
{
    public class MonsterDoReadyLogic:BaseActorLogicEvent
    {
        public const float m_fReadyDuration = 5;

        protected float m_fAccumulatedTime;

        public override eActorLogicState Update(SceneActor eventOwner,float deltaTime)
        {
            return eActorLogicState.eEnd;
        }
    }

}
