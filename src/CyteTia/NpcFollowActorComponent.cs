/*
 * Keeps an NPC within a distance band around the actor it follows. Update runs at most every half
 * second and compares the squared distance to the target with two thresholds. Inside the inner
 * one, a moving NPC is stopped and turned to face the target; beyond the outer one, it is sent
 * toward the target; in between nothing changes, which avoids start-stop jitter. When the actor
 * manager reports a move as unreachable, the NPC asks the server to reposition it, at most once
 * every 10 seconds. Scene map-change events set a flag that suppresses missed-target reports, and
 * owner attributes can change the band or exempt the NPC from following.
 */
using UnityEngine;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class NpcFollowActorComponent : BaseActorComponent
    {
        #region 静态成员

        public const float MIN_DISTANCE_EPS = 3f;
        public const float MAX_DISTANCE_EPS = 4.5f;
        public const float MASTER_RADIUS = 3f;
        public const float TICK_INTERVAL = 0.5f;
        const float CHANGING_MAP_MAX_TIME = 3f;
        const float CHANGEPOS_INTERVAL = 10f;
        #endregion

        #region 成员变量
        ulong m_FollowedGid;
        SceneActor m_TargetActor;

        /// <summary>
        /// Thresholds are squared so they compare directly with sqrMagnitude: 3 and 4.5 give 9 and
        /// 20.25.
        /// </summary>
        float m_minFollowDistance = MIN_DISTANCE_EPS * MIN_DISTANCE_EPS;
        float m_maxFollowDistance = MAX_DISTANCE_EPS * MAX_DISTANCE_EPS;
        int m_StandSide;
        float m_StandDeg;
        float m_LastTickTime;
        Vector3 m_StandPos;

        IActorManager m_ActorMgr = null;
        MoveAction m_MoveAction = null;
        MoveAction m_MasterMoveAction = null;

        // 跨地图
        bool m_IsChangingMap;
        /// <summary>
        /// When the change-map request began; Update clears the flag 3 seconds later if no response
        /// has cleared it.
        /// </summary>
        float m_StartToChangeMapTime;

        /// <summary>
        /// A value of 1 stops all following in Update. It is reloaded from the owner's attribute on
        /// init and whenever int attribute 181 changes.
        /// </summary>
        int m_CanBeControlled;
        float m_LastChangePosTime = 0;
        #endregion

        #region 成员方法
        /// <summary>
        /// 被跟随的NPC
        /// </summary>
        public ulong followedGid
        {
            set { m_FollowedGid = value; }
            get { return m_FollowedGid; }
        }

        public SceneActor targetActor
        {
            set { m_TargetActor = value; }
            get { return m_TargetActor; }
        }

        public override void Initialize()
        {
            m_UpdateType = eUpdateType.Normal;
            m_ActorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            m_MoveAction = m_OwnerActor.GetAction<MoveAction>(eActorActionType.eActionMove);
            // targetActor has to be assigned before Initialize, since it is dereferenced here.
            m_MasterMoveAction = m_TargetActor.GetAction<MoveAction>(eActorActionType.eActionMove);
            m_CanBeControlled = m_OwnerActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_NPC_BIRTH_ANIMATION_TIME);
            m_StandSide = Random.Range(0, 2);
            m_StandDeg = Random.Range(0f, 90f);

            m_IsChangingMap = false;
            m_StartToChangeMapTime = 0f;
            if (Singleton<SceneMgr>.Instance != null)
            {
                Singleton<SceneMgr>.Instance.onReqChangeMapEvent.RegisterHandler(_OnReqChangeMap);
                Singleton<SceneMgr>.Instance.onResChangeMapEvent.RegisterHandler(_OnResChangeMap);
            }

            // Short attribute changes on the owner feed OnModifyShortAttribute, which resets the
            // follow distances.
            m_OwnerActor.Attribute.OnModifyShortAttributeEvent.RegisterHandler(OnModifyShortAttribute);
            
            base.Initialize();
        }

        public override void UnInitialize()
        {
            // Unregisters every handler added in Initialize, so the scene manager and the
            // attribute event stop calling this component.
            base.UnInitialize();

            if (Singleton<SceneMgr>.Instance != null)
            {
                Singleton<SceneMgr>.Instance.onReqChangeMapEvent.UnregisterHandler(_OnReqChangeMap);
                Singleton<SceneMgr>.Instance.onResChangeMapEvent.UnregisterHandler(_OnResChangeMap);
            }
            m_OwnerActor.Attribute.OnModifyShortAttributeEvent.UnregisterHandler(OnModifyShortAttribute);
        }

        public override void Update(float deltaTime)
        {
            // Check changing map
            if (m_IsChangingMap)
            {
                // Timeout so that a lost map-change response cannot keep the flag set and hide
                // real target losses forever.
                if (Time.time - m_StartToChangeMapTime > CHANGING_MAP_MAX_TIME)
                {
                    m_IsChangingMap = false;
                }
            }

            if (m_FollowedGid == 0)
            {
                return;
            }
            if (m_TargetActor == null)
            {
                return;
            }

            if(m_CanBeControlled == 1) // 特殊伙伴可随意行动
            {
                return;
            }

            if(Time.time - m_LastTickTime < TICK_INTERVAL)
            {
                return;
            }
            if (m_OwnerActor.DeadStatus)
            {
                return;
            }
            // The tick time is stamped only after every early exit passes, so a skipped frame does
            // not delay the next attempt.
            m_LastTickTime = Time.time;
            float distanceSqr = (m_OwnerActor.position - m_TargetActor.position).sqrMagnitude;

            // Example with the defaults: at 2.5 units (6.25) a moving NPC stops; at 4 units (16)
            // nothing changes; at 5 units (25) a move is requested.
            if (distanceSqr <= m_minFollowDistance)
            {
                if (IsMoving())
                {
                    StopMove();

                    if (m_OwnerActor.gameObject != null)
                    {
                        PlayerPort.LookAt2D(m_OwnerActor.gameObject, m_TargetActor.position);
                    }
                }
            }
            else if (distanceSqr > m_maxFollowDistance)  
            {
                MoveToPosition(m_TargetActor.position);
            }
        }

        public override void OnActorInSight(SceneActor actor)
        {
            IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
            if (followSys != null)
            {
                followSys.OnFollowedActorInsight(actor);
				// Seeing the followed actor again ends the follow: the follow system is told
				// first, then the follow is cancelled.
				followSys.CancelFollow();
            }
        }

        public override void OnActorDestroy(SceneActor actor)
        {
            if (m_TargetActor != null)
            {
                // A loss is reported only when the target still carries a followed-NPC gid, and
                // not while a map change is in progress.
                ulong followed_gid = m_TargetActor.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_FOLLOWED_NPC_GID);
                if (followed_gid > 0)
                {
                    IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
                    if (followSys != null)
                    {
                        // 如果还在切换地图过程中，则不认为目标丢失
                        if (!m_IsChangingMap)
                        {
                            followSys.OnFollowedActorMissed(actor);
                        }
                    }
                }
            }
        }

        public override void OnModifyIntAttribute(int arrId, int oldValue, int newValue)
        {
            switch (arrId)
            {
                case 181:
                    m_CanBeControlled = m_OwnerActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_NPC_BIRTH_ANIMATION_TIME);
                    break;
            }
        }

        public override void OnModifyShortAttribute(int arrId, short oldValue, short newValue)
        {
            switch(arrId)
            {
                case 1103:
                    // The new value is divided by 100 and used as the distance. For example, 500
                    // gives 5, so the NPC stops within 5 and follows beyond 7 (squared, 25 and
                    // 49). A result of 0 or less, such as any value below 100, restores the
                    // defaults.
                    int value = newValue / 100;
                    if(value > 0)
                    {
                        m_minFollowDistance = value * value;
                        m_maxFollowDistance = (value + 2) * (value + 2);
                    }
                    else
                    {
                        m_minFollowDistance = MIN_DISTANCE_EPS * MIN_DISTANCE_EPS;
                        m_maxFollowDistance = MAX_DISTANCE_EPS * MAX_DISTANCE_EPS;
                    }
                    break;
            }
        }

        #region 私有成员方法

        protected void _OnReqChangeMap()
        {
            m_StartToChangeMapTime = Time.time;
            m_IsChangingMap = true;
        }

        protected void _OnResChangeMap(int res)
        {
            // Any response clears the flag, whatever the result code.
            m_IsChangingMap = false;
        }

        Vector3 ComputeStandPos()
        {
            if (m_TargetActor == null || m_TargetActor.gameObject == null)
            {
                return m_OwnerActor.position;
            }

            Vector3 masterForward = m_TargetActor.gameObject.transform.right;
            Vector3 followPos;
            if (m_StandSide == 0)
            {
                Quaternion q = Quaternion.AngleAxis(-m_StandDeg, Vector3.up);
                followPos = q * (-masterForward);
            }
            else
            {
                Quaternion q = Quaternion.AngleAxis(m_StandDeg, Vector3.up);
                followPos = q * masterForward;
            }

            followPos = followPos.normalized * MASTER_RADIUS;
            Vector3 target = new Vector3(followPos.x + m_TargetActor.position.x, m_TargetActor.position.y, followPos.z + m_TargetActor.position.z);

            // 不可行走区域则改为跟随位置
            NavMeshPath calculation = new NavMeshPath();
            NavMesh.CalculatePath(m_OwnerActor.position, target, -1, calculation);

            if (calculation.corners.Length < 2)
            {
                return m_TargetActor.position;
            }

            return target;
        }

        void MoveToPosition(Vector3 pos)
        {
            if (m_ActorMgr != null)
            {
                eNpcMoveRes ret = m_ActorMgr.ReqMoveToPosition(m_OwnerActor, pos);
                // Only NOT_REACHABLE triggers a reposition request; other results are ignored.
                if(ret == eNpcMoveRes.NOT_REACHABLE)
                {
                    NotifyToChangeNpcPos();
                }
            }
        }

        void StopMove()
        {
            if (m_ActorMgr != null)
            {
                m_ActorMgr.StopAssistMove(m_OwnerActor, true);
            }
        }

        bool IsMoving()
        {
            if (m_MoveAction == null)
            {
                // Fetched again whenever the cached reference is null; without a move action the
                // NPC is treated as not moving.
                m_MoveAction = m_OwnerActor.GetAction<MoveAction>(eActorActionType.eActionMove);
            }

            if (m_MoveAction == null)
            {
                return false;
            }

            return m_MoveAction.InEffecting();
        }

        // NPC不可到达，则通知服务器换伙伴位置
        void NotifyToChangeNpcPos()
        {
            if (m_TargetActor == null) return;

            // Throttles reposition requests to one per 10 seconds, since MoveToPosition may report
            // unreachable on every half-second tick.
            if (Time.time - m_LastChangePosTime < CHANGEPOS_INTERVAL) return;

            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_CHANGE_NPC_POS, 0u);
            msg.stBody.stCSReqChangeNpcPos.ullNpcGid = m_OwnerActor.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_NPC_GID);
            // Sends the target's x and z scaled by 100 and rounded, so 12.346 becomes 1235; y is
            // not sent.
            msg.stBody.stCSReqChangeNpcPos.nPosition.x = Mathf.RoundToInt(m_TargetActor.position.x * 100);
            msg.stBody.stCSReqChangeNpcPos.nPosition.z = Mathf.RoundToInt(m_TargetActor.position.z * 100);
            NetworkSys.Instance.SendCSMsg(ref msg);
            m_LastChangePosTime = Time.time;
        }

        #endregion
        #endregion
    }
}
