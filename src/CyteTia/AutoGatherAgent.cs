/*
 * Exposes gather actions and conditions to a behaviac behaviour tree for one actor, looking up the
 * gather service from GameKernel on each call. MoveToGatherNpc walks toward the nearest gatherable
 * NPC over repeated ticks and reports running until that NPC is reachable. Gather then asks the
 * service to start gathering.
 */
using UnityEngine;
using behaviac;
using CyteTia.Framework;

namespace CyteTia
{
    [TypeMetaInfo()]
    public class AutoGatherAgent : AIAgent
    {
        /// <summary>
        /// Set by each MoveToTargetNpcActor call, so it always holds the most recently chosen
        /// target, or null.
        /// </summary>
        NPCActor m_TargetNpcActor;

        public AutoGatherAgent(string agentName, SceneActor actor, string relativePath)
            : base(agentName, actor, relativePath)
        {

        }

        [MethodMetaInfo()]
        public bool IsGatherInteracting()
        {
            return ((IGatherSys)GameKernel.Get(EServiceType.GatherSys)).isInteracting;
        }

        [MethodMetaInfo()]
        public bool IsGathering()
        {
            return ((IGatherSys)GameKernel.Get(EServiceType.GatherSys)).isGathering;
        }

        [MethodMetaInfo()]
        public EBTStatus Gather()
        {
            IGatherSys iGatherSys = (IGatherSys)GameKernel.Get(EServiceType.GatherSys);
            if(iGatherSys != null)
            {
                ((IGatherSys)GameKernel.Get(EServiceType.GatherSys)).ReqGather();
            }
            
            // Success is returned even when the gather service is missing and no request was sent.
            return EBTStatus.BT_SUCCESS;
        }

        [MethodMetaInfo()]
        public EBTStatus StopMove()
        {
            this.m_Actor.playerController.StopMove(true);
            return EBTStatus.BT_SUCCESS; 
        }

        [MethodMetaInfo()]
        public EBTStatus MoveToGatherNpc()
        {
            // Translates the movement result into tree status: SUCCESS and FAILURE pass through,
            // and MOVING becomes running so the tree ticks this node again.
            switch (MoveToTargetNpcActor())
            {
                case eAIAgentMoveStatus.SUCCESS:
                    return EBTStatus.BT_SUCCESS;
                case eAIAgentMoveStatus.FAILURE:
                    return EBTStatus.BT_FAILURE;
                case eAIAgentMoveStatus.MOVING:
                    return EBTStatus.BT_RUNNING;
                default:
                    break;
            }

            return EBTStatus.BT_FAILURE;
        }

        private eAIAgentMoveStatus MoveToTargetNpcActor()
        {
            IGatherSys iGatherSys = (IGatherSys)GameKernel.Get(EServiceType.GatherSys);
            if (iGatherSys == null)
                return eAIAgentMoveStatus.FAILURE;

            // The nearest target is chosen again on every tick, so the destination can change
            // mid-walk.
            m_TargetNpcActor = iGatherSys.GetNearestGatherableNpcActor();
            if (m_TargetNpcActor == null)
                return eAIAgentMoveStatus.FAILURE;

            if (iGatherSys.CanReach(m_TargetNpcActor))
            {
                // Halts any walk in progress once the target is reachable.
                if (m_Actor.playerController.isMoving)
                {
                    m_Actor.playerController.StopMove(true);
                }
                return eAIAgentMoveStatus.SUCCESS;
            }

            // A new move order is issued only while idle, so repeated ticks do not restart the
            // current path.
            if (!m_Actor.playerController.isMoving)
            {
                m_Actor.playerController.MoveToPosition(m_TargetNpcActor.position, null);
            }

            return eAIAgentMoveStatus.MOVING;
        }
    }
}
