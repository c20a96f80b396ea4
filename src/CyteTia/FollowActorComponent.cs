/*
 * Moves the owner actor after a target actor across the navigation mesh. Follow stores the target,
 * subscribes to the target's move-begin and move-changed events and sends a first path. Those
 * events, and Update when the owner has fallen too far behind, rebuild the path as the target
 * moves. Update also stops the owner once it is close enough, using a wider band while the target
 * is still moving so the owner does not start and stop every frame. CancelFollow removes the
 * subscriptions and clears the target. Path requests are skipped while the gather service reports
 * gathering.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
	public class FollowActorComponent : BaseActorComponent
	{
		public const float FOLLOW_INTERVAL = 0.2f;
		/// <summary>
		/// Non-null exactly while a follow is active; isFollowing reads it, and Update drops the
		/// follow by clearing it.
		/// </summary>
		private SceneActor 		m_TargetActor;
		/// <summary>
		/// The target's move action, whose events Follow subscribes to and CancelFollow
		/// unsubscribes from; when the target has none, this stays null and Update does no distance
		/// checks.
		/// </summary>
		private MoveAction		m_TargetActorMoveAction;
		/// <summary>
		/// Desired follow distance in world units; Follow raises any value below 1 to 1, and Reset
		/// puts back the small default.
		/// </summary>
		private float			m_Distance = 0.01f;

		public FollowActorComponent()
		{
		}

		public bool isFollowing
		{
		    get
		    {
		        return m_TargetActor != null;
		    }
		}

		public override void Initialize()
		{
			m_UpdateType = eUpdateType.Normal;
			m_type = eActorComponentType.eFollowActor;
			base.Initialize();
		}

        public override void Reset()
        {
            m_TargetActor = null;
            m_Distance = 0.01f;
			m_TargetActorMoveAction	= null;
            base.Reset();
        }

		public override void Update(float deltaTime)
		{
			if (m_TargetActor == null) 
			{
                m_TargetActor 	= null;
				return;
			}
				
			// Moving needs the owner's player controller, so without one the follow is dropped by
			// clearing the target.
			if (m_OwnerActor.playerController == null)
			{
                m_TargetActor 	= null;
				return;
			}

            if (m_TargetActorMoveAction != null)
            {
                // While gathering, the owner is neither stopped nor moved, so gathering is not
                // interrupted.
                IGatherSys pIGatherSys = (IGatherSys)GameKernel.Get(EServiceType.GatherSys);
                if (pIGatherSys.isGathering)
                    return;
                
                // Squared distance, so every threshold below is compared against a squared radius.
                float fDis = (m_OwnerActor.position - m_TargetActor.position).sqrMagnitude;

                // While the target moves, a band is used: with distance 3 the owner stops inside
                // 1.5 and restarts only beyond 3.6, so small gaps do not toggle movement.
                if (m_TargetActorMoveAction.InEffecting())
                {
                    if (fDis <= 0.5f * m_Distance * (0.5f * m_Distance))
                    {
                        if (m_OwnerActor.playerController.isMoving)
                            m_OwnerActor.playerController.StopMove();
                    }
                    else if (fDis > 1.2f * m_Distance * (1.2f * m_Distance))
                    {
                        if (!m_OwnerActor.playerController.isMoving)
                            FollowTarget();
                    }
                }
                else
                {
                    // Once the target is idle the owner stops at the full distance, for example
                    // within 3 for distance 3, and turns to face the target.
                    if (fDis <= m_Distance * m_Distance)
                    {
                        if (m_OwnerActor.playerController.isMoving)
                        {
                            m_OwnerActor.playerController.StopMove();
                            PlayerPort.LookAt2D(m_OwnerActor.gameObject, m_TargetActor.position);
                        }
                        return;
                    }
                }
            }
        }

		/// <summary>
		/// Distances below 1, including zero and negatives, become 1. Running auto path-finding is
		/// cancelled so it does not compete with the follow path.
		/// </summary>
		public void Follow(SceneActor targetActor, float distance = 1)
		{
            if (targetActor == null || m_OwnerActor == targetActor)
                return;

            m_TargetActor 	= targetActor;
			m_Distance 		= distance;
			if (m_Distance < 1)
			{
				m_Distance = 1;
			}
			
			(GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys).Cancel();

            m_TargetActorMoveAction = m_TargetActor.GetAction<MoveAction>(eActorActionType.eActionMove);
            if (m_TargetActorMoveAction != null)
            {
                // Both handlers rebuild the path whenever the target starts or changes a move.
                m_TargetActorMoveAction.OnMoveBegin.RegisterHandler(OnCaptainMoveBegin);
                m_TargetActorMoveAction.OnMoveChanged.RegisterHandler(OnCaptainMoveChanged);
            }
                     
            List<Vector3> path = ComputePath();
            if (path != null && m_OwnerActor.playerController != null)
            {
                // Starts moving at once instead of waiting for the target's next move event.
                m_OwnerActor.playerController.FollowPath(path.ToArray());
            }
		}

		public void CancelFollow()
		{
            if (m_TargetActor == null)
                return;

            if (m_TargetActorMoveAction == null)
                return;

            m_TargetActorMoveAction.OnMoveBegin.UnregisterHandler(OnCaptainMoveBegin);
            m_TargetActorMoveAction.OnMoveChanged.UnregisterHandler(OnCaptainMoveChanged);

            m_TargetActor 			= null;
			m_TargetActorMoveAction = null;
        }

        //跟随带队队长
        protected void OnCaptainMoveBegin(SceneActor sender, MoveToEvent me)
        {
            IGatherSys pIGatherSys = (IGatherSys)GameKernel.Get(EServiceType.GatherSys);
            if (pIGatherSys.isGathering)
                return;
            
            List<Vector3> path = ComputePath();
            if (path != null && m_OwnerActor.playerController != null)
            {
                m_OwnerActor.playerController.FollowPath(path.ToArray());
            }
        }

		//跟随带队队长
		protected void OnCaptainMoveChanged(SceneActor sender, MoveToEvent me)
		{
            IGatherSys pIGatherSys = (IGatherSys)GameKernel.Get(EServiceType.GatherSys);
            if (pIGatherSys.isGathering)
                return;

            List<Vector3 > path =  ComputePath();
			if (path != null && m_OwnerActor.playerController != null)
			{
				m_OwnerActor.playerController.FollowPath(path.ToArray());
			}
		}

        /// <summary>
        /// Builds a route to the target's current position from the navmesh path corners, then
        /// appends the target's own remaining path so the owner keeps heading where the target is
        /// going. Returns null when there is no target, no path or no corners.
        /// </summary>
        private List<Vector3 > ComputePath()
        {
            if (m_TargetActor == null)
                return null;

            NavMeshPath path;
            if (m_OwnerActor.CalculateMovePath(m_OwnerActor.position, m_TargetActor.position, out path))
            {
                Vector3[] corners = path.corners;
                if (corners == null || corners.Length == 0)
                    return null;

                List<Vector3 > followPath = new List<Vector3>(corners);

                MoveAction targetMoveAction = m_TargetActor.GetAction<MoveAction>(eActorActionType.eActionMove);
                if (targetMoveAction != null)
                {
                    List<Vector3 > remainingPath = targetMoveAction.remainingPath;
                    if (remainingPath != null && remainingPath.Count > 0)
                    {
                        followPath.AddRange(remainingPath);
                    }
                }
                return followPath;
            }
            return null;
        }

        private void FollowTarget()
        {
            List<Vector3 > path = ComputePath();
            if (path != null && m_OwnerActor.playerController != null)
            {
                m_OwnerActor.playerController.FollowPath(path.ToArray());
            }
        }

        /// <summary>
        /// True only when the owner is standing still within the follow distance, using the same
        /// squared comparison as Update.
        /// </summary>
        private bool IsStandInRange()
        {
            if (m_OwnerActor.playerController.isMoving)
                return false;

            float fDis = (m_OwnerActor.position - m_TargetActor.position).sqrMagnitude;
            if (fDis <= m_Distance * m_Distance)
                return true;
            return false;
        }

		protected void _OnActorInsight(SceneActor actor)
		{
		}

		protected void _OnActorOutsight(SceneActor actor)
		{
		}
	}
}
