/*
 * Moves the hero toward a followed object until close enough, then turns the hero to face the
 * object and ends. Distances are measured from the event owner minus collider radii. With a
 * nonzero offset the goal is the target position plus the offset; otherwise it is the point on the
 * target's radius facing the owner. Move orders go out at most once per 0.2 s of accumulated
 * deltaTime.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 跟随对象移动
    /// </summary>
    public class TrackTargetLogic : BaseActorLogicEvent
    {
        public GameObject trackTarget = null; 
        public float speedRatio;
        public Vector3 offset = new Vector3();

        private float _timer = 0;

        /// <summary>
        /// 日志
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (trackTarget == null)
            {
                return string.Empty;
            }

            var str = string.Empty + GetType().Name +
                ", track: " + trackTarget.name + ", offset: " + offset.ToString();
            return str;
        }

        /// <summary>
        /// 执行一个对象跟随的事件
        /// </summary>
        /// <returns></returns>
		public override eActorLogicState Update(SceneActor eventOwner, float deltaTime)
        {

            Vector3 trgPos = Vector3.zero;
            
            if (trackTarget == null || eventOwner == null || eventOwner.gameObject == null)
            {
                return eActorLogicState.eEnd;
            }
            
            GameObject trackTmp = trackTarget;
            // Both objects need a CapsuleCollider; if either lacks one, GetComponent returns null
            // and reading radius throws NullReferenceException.
            float distThres = trackTmp.GetComponent<CapsuleCollider>().radius;
            
            float selfDist = eventOwner.GetComponent<CapsuleCollider>().radius;
            
            float dist = 0;
            
			if (offset.magnitude > 0.001)
			{
                Vector3 vecTmp = trackTmp.transform.position + offset - eventOwner.position;
                // Only the owner's radius is subtracted: target at the origin, offset (2,0,0),
                // owner at (5,0,0) with radius 0.5 gives dist 2.5.
                dist = vecTmp.magnitude - selfDist;
                trgPos = trackTmp.transform.position + offset;
			}
			else
			{
				Vector3 vecTmp = trackTmp.transform.position - eventOwner.position;
				// Target at the origin with radius 1 and owner at (5,0,0) with radius 0.5 give
				// dist 3.5, and the goal becomes (1,0,0), the near edge of the target.
				dist = vecTmp.magnitude - distThres - selfDist;
                vecTmp.Normalize();
				trgPos = trackTmp.transform.position - vecTmp * distThres;
			}

			// Ends within 0.1, turning the hero toward the target's centre rather than toward the
			// goal point.
			if (dist <= 0.1)
			{
				SceneActor HeroPlayer = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
				PlayerPort trackPort = HeroPlayer.GetComponent<PlayerPort>();
				if (trackPort != null)
				{
					trackPort.LookAt2D(trackTmp.transform.position);
				}
				return eActorLogicState.eEnd;
			}

			_timer = _timer + deltaTime;
			// The timer resets only after an order is sent, so a fresh event waits about 0.2 s
			// before its first move.
			if (_timer > 0.2f)
			{
				SceneActor HeroPlayer = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
				if (HeroPlayer != null)
				{
					PlayerController trackPlayer = HeroPlayer.GetComponent<PlayerController>();
					if (trackPlayer != null)
					{
						trackPlayer.MoveToPosition(trgPos, null);
					}
				}
				_timer = 0;
			}
			return eActorLogicState.eProcessing;

       	}
	}
}
