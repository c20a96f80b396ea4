/*
 * Drives an actor along the waypoints held in a MoveToEvent. It either hands each waypoint in turn
 * to a NavMeshAgent or, in online play without an agent, steps the actor's position and facing by
 * hand each frame. The base action's lifecycle calls PreMove and MoveStart when the action begins
 * or when a new move arrives while one is running. MoveProcess then runs on every update until the
 * last waypoint is reached and End is called. The shared m_MoveEvent carries the path index,
 * direction and rotate flag between these steps, and Reset clears it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace CyteTia
{
    // 自动寻路Action
    public class MoveAction : BaseAction
    {
        // 移动事件
        /* public, 以便移动过程中修改移动目标坐标. */
        public MoveToEvent m_MoveEvent;

        /* 移动开始、结束、中断和变更时的广播事件. */
        public FastEvent<MoveToEventHandler> OnMoveBegin = new FastEvent<MoveToEventHandler>();
        /// <summary>
        /// Each broadcast passes the owner actor and the current MoveToEvent as its arguments.
        /// </summary>
        public FastEvent<MoveToEventHandler> OnMoveEnd = new FastEvent<MoveToEventHandler>();
        public FastEvent<MoveToEventHandler> OnMoveAbort = new FastEvent<MoveToEventHandler>();
        public FastEvent<MoveToEventHandler> OnMoveChanged = new FastEvent<MoveToEventHandler>();
        
        // 寻路插件Nav Mesh Agent
        private UnityEngine.NavMeshAgent m_navAgent;
        /* 区域移动组件 */
        private MoveAreaActorComponent m_moveAreaCmp = null;
       
        /* 射线检测计时器*/
        private float m_rayCastInterval = -ValueUtl.m_downScaleUpdate;

        // 检查是否为Action Start后的第一次朝向检查
        private Boolean m_bFirstCheckRotation = true;
        
        // 保存上一帧离目标的距离
        private float m_lastRemainDistance = float.PositiveInfinity;

        // 缓存记录计算Path
        private NavMeshPath m_paths = new NavMeshPath();

        // 构造函数
        public MoveAction()
        {
            
        }

        // Nav Mesh Agent 属性
        private UnityEngine.NavMeshAgent navAgent
        {
            get
            {
                /*未获取到时每次重新判断是否有NavAgent组件，以便通过AddComponent动态添加的playeractor也可以获取到navagent*/
                if (m_navAgent == null && this.OwnerActor != null && this.OwnerActor.gameObject != null)
                {
                    // The component is only fetched when the owner's m_bHasNavAgent flag is set;
                    // once found, the agent stays cached for every later access.
                    if (this.OwnerActor.m_bHasNavAgent)
                    {
                        m_navAgent = this.OwnerActor.GetComponent<UnityEngine.NavMeshAgent>();
                    }
                }
                return m_navAgent;
            }
        }

        /* 获取区域移动组件 */
        private MoveAreaActorComponent MoveAreaCmp
        {
            get
            {
                // A null lookup result is not remembered, so the component is searched again on
                // the next access until one is found.
                if (m_moveAreaCmp == null && this.OwnerActor != null)
                {
                    m_moveAreaCmp = this.OwnerActor.GetActorComponent<MoveAreaActorComponent>();
                }

                return m_moveAreaCmp;
            }
        }

        /// <summary>
        /// Returns the event's remaining waypoints with the actor's current position inserted in
        /// front, so remaining [A, B] becomes [actor, A, B]. It returns null when no move is active
        /// or no points remain.
        /// </summary>
        public List<UnityEngine.Vector3> remainingPath
        {
            get
            {
                if (m_MoveEvent == null) return null;
                List<UnityEngine.Vector3> ret = m_MoveEvent.remainingPath;
                
                if (ret == null || ret.Count == 0) return null;

                // The insert is applied to the list returned by m_MoveEvent.remainingPath.
                ret.Insert(0, this.OwnerActor.position);
                return ret;
            }
        }

        // 对象初始化
        protected override void OnInitialize()
        {
            if (this.OwnerActor != null)
            {
                // Wires the owner's OnAbortMove to the abort broadcast, but only if an owner
                // exists when the action is initialized.
                this.OnMoveAbort.RegisterHandler(this.OwnerActor.OnAbortMove);
            }
            this.m_bDownScaleUpdate = false;
        }

        // 发送消息给Action后候响应
        protected override void OnActionPostedSucess()
        {
            // If the posted event is not a MoveToEvent, the cast leaves m_MoveEvent null, and
            // PreMove, MoveStart and MoveProcess each end the action on their first check.
            this.m_MoveEvent = this.ActionEvent as MoveToEvent;
        }

        // 发送消息给Action但未响应
        protected override void OnActionPostedFailed(BaseActorActionEvent actionEvent)
        {

        }

        // Action开始响应
        protected override void OnActionBegin(float deltaTime)
        {
            if (this.OnMoveBegin != null)
            {
                this.OnMoveBegin.Invoke(new object[] { this.OwnerActor, m_MoveEvent });
            }
            // The order matters. PreMove starts the move animation and sets the manual direction,
            // MoveStart picks the first agent target, and the immediate MoveProcess advances the
            // first frame.
            this.PreMove();
            this.MoveStart();
            this.MoveProcess(deltaTime);
        }

        // Action更新
        protected override void OnActionProcess(float deltaTime)
        {
            this.MoveProcess(deltaTime);
        }

        // Action结束
        protected override void OnActionEnd()
        {
            if (this.OnMoveEnd != null)
            {
                this.OnMoveEnd.Invoke(new object[] { this.OwnerActor, m_MoveEvent });
            }
            // Uses the cached field directly, so an agent that was never looked up is left alone;
            // the path is cleared only on an enabled agent whose path status is valid.
            if (m_navAgent != null && m_navAgent.enabled && m_navAgent.pathStatus != UnityEngine.NavMeshPathStatus.PathInvalid)
            {
                // 清空目标点，让Actor停下来
                m_navAgent.ResetPath();
            }
            Reset();
        }

        // Action被打断
        protected override void OnActionAbort(BaseActorActionEvent e)
        {
            if (this.OnMoveAbort != null)
            {
                this.OnMoveAbort.Invoke(new object[] { this.OwnerActor, m_MoveEvent });
            }

            if (m_navAgent != null && m_navAgent.enabled && m_navAgent.pathStatus != UnityEngine.NavMeshPathStatus.PathInvalid)
            {
                // 清空目标点，让Actor停下来
                m_navAgent.ResetPath();
            }

            // When another MoveToEvent interrupts this move, Reset(false) skips MoveStop, so the
            // movement animation keeps playing into the next move; any other interrupt stops it.
            if (e != null && e.GetType().Equals(typeof(MoveToEvent)))
            {
                Reset(false);
            }
            else
            {
                Reset();
            }
        }

        // Action还未结束，相同Action Type出发
        protected override void OnParallelRun(BaseAction action, BaseActorActionEvent actionEvent)
        {

            // Merges an incoming move into the running one instead of restarting the action. The
            // new event's fields are copied into the existing m_MoveEvent, then PreMove and
            // MoveStart re-plan from the new path, and OnMoveChanged is broadcast.
            if (action == null || actionEvent == null || m_MoveEvent == null || this.OwnerActor == null) return;

            Type type = action.GetType();
            if (type == typeof(MoveAction))
            {
                MoveToEvent moveEvent = actionEvent as MoveToEvent;
                m_MoveEvent.m_iSerialID = moveEvent.m_iSerialID;
                m_MoveEvent.movePaths = moveEvent.movePaths;
                m_MoveEvent.pathIndex = moveEvent.pathIndex;
                m_MoveEvent.speed = moveEvent.speed;
                m_MoveEvent.adjustSpeed = moveEvent.adjustSpeed;
                m_MoveEvent.bNeedEffection = moveEvent.bNeedEffection;
                m_MoveEvent.bRotate = moveEvent.bRotate;
                m_MoveEvent.bRun = moveEvent.bRun;
                m_MoveEvent.Direction = moveEvent.Direction;

                PreMove();
                MoveStart();
                if (this.OnMoveChanged != null)
                {
                    this.OnMoveChanged.Invoke(new object[] { this.OwnerActor, m_MoveEvent });
                }
            }
        }

        /* 移动前相关数据检查和设置. */
        private void PreMove()
        {
            if (m_MoveEvent == null || this.OwnerActor == null)
            {
                this.End();
                return;
            }

            if (this.PlayerPort != null)
            {
                this.PlayerPort.Move(m_MoveEvent.speed, m_MoveEvent.bRun);
            }

            // Manual movement applies only in online play when the owner has no agent. The
            // direction becomes the horizontal unit vector from the actor to the current waypoint,
            // and bRotate asks GameObjectRotation to turn toward it. pathIndex must lie inside
            // movePaths here.
            if (CyteTia.Framework.GameKernel.m_GameMode == CyteTia.Framework.EGameMode.OnlinePlay && this.navAgent == null)
            {
                m_MoveEvent.Direction = m_MoveEvent.movePaths[m_MoveEvent.pathIndex] - this.OwnerActor.position;
                m_MoveEvent.Direction.y = 0;
                m_MoveEvent.Direction.Normalize();

                m_MoveEvent.bRotate = true;
            }

        }

        // 开始移动
        private void MoveStart()
        {
            if (m_MoveEvent == null || this.OwnerActor == null)
            {
                this.End();
                return;
            }

            if (this.navAgent != null)
            {
                UnityEngine.NavMesh.SetLayerCost(20, 10.0f);
                // Clears the stall baseline so MoveProcess never compares the new path's distance
                // with one left over from a previous path.
                m_lastRemainDistance = float.PositiveInfinity;
                UnityEngine.Vector3 actorPos = this.OwnerActor.position;
                // Nav Mesh移动的目标点为第一个距离超过0.5的路点
                if (m_MoveEvent.movePaths.Length > 0)
                {
                    int i = 0;
                    for (; i < m_MoveEvent.movePaths.Length; i++)
                    {
                        float dis = Scene.CalculateDist2D(actorPos, m_MoveEvent.movePaths[i]);
                        if (dis > 0.5f)
                        {
                            // Prefers computing the full path and assigning it; if CalculatePath
                            // fails, it falls back to a plain destination and lets the agent plan.
                            if (navAgent.CalculatePath(m_MoveEvent.movePaths[i], m_paths))
                                navAgent.SetPath(m_paths);
                            else
                                navAgent.destination = m_MoveEvent.movePaths[i];

                            navAgent.speed = m_MoveEvent.speed;
                            break;
                        }
                    }
                    // pathIndex ends on the chosen waypoint, or on movePaths.Length when every
                    // point lies within 0.5 of the actor, in which case no target is set. Example:
                    // with the actor at the origin and points (0.2,0,0) and (3,0,0), i is 1.
                    m_MoveEvent.pathIndex = i;
                }
            }

        }

        // 移动中
        private void MoveProcess(float deltaTime)
        {
            if (m_MoveEvent == null || this.OwnerActor == null)
            {
                this.End();
                return;
            }

            /* 实时检测Actor的位置 */
            if (MoveAreaCmp != null && this.OwnerActor.m_bIsHero == false)
            {
                // Only non-hero actors run the area position check, and it runs every frame.
                this.MoveAreaCmp.CheckAreaPos(deltaTime);
            }

            if (this.navAgent != null)
            {
                // A waypoint counts as reached when the remaining distance is under one frame's
                // travel plus 20%, floored at 1.0 (speed 6 at 0.033 s gives 0.24, so 1.0 applies).
                // It also counts when the distance has stopped shrinking since the last frame
                // while under 5, which catches an agent that cannot get any closer.
                if (navAgent.remainingDistance < Mathf.Max(navAgent.speed * 1.2f * UnityEngine.Time.deltaTime, 1.0f) ||
                      (navAgent.remainingDistance >= m_lastRemainDistance && navAgent.remainingDistance < 5.0f))
                {
                    // Nothing advances while the agent is still computing a path.
                    if (!navAgent.pathPending)
                    {
                        bool bNoPath = false;
                        // An invalid path makes the next waypoint be set as a plain destination;
                        // at the final waypoint it ends the move whatever the distance.
                        if (navAgent.pathStatus == UnityEngine.NavMeshPathStatus.PathInvalid)
                        {
                            bNoPath = true;
                        }

                        // After the increment, the loop moves pathIndex forward through the
                        // following points, never past the last one, stopping once its distance
                        // check exceeds 0.5.
                        m_MoveEvent.pathIndex++;
                        if (m_MoveEvent.pathIndex < m_MoveEvent.movePaths.Length)
                        {
                            for (int i = m_MoveEvent.pathIndex; i < m_MoveEvent.movePaths.Length; ++i)
                            {
                                float dis = Scene.CalculateDist2D(m_MoveEvent.movePaths[m_MoveEvent.pathIndex], this.OwnerActor.position);
                                m_MoveEvent.pathIndex = i;
                                if (dis > 0.5f)
                                    break;
                            }

                            if (bNoPath)
                            {
                                navAgent.destination = m_MoveEvent.movePaths[m_MoveEvent.pathIndex];
                            }
                            else if (navAgent.CalculatePath(m_MoveEvent.movePaths[m_MoveEvent.pathIndex], m_paths))
                                navAgent.SetPath(m_paths);
                            else
                                navAgent.destination = m_MoveEvent.movePaths[m_MoveEvent.pathIndex];
                        }
                        else if (navAgent.remainingDistance < ValueUtl.m_MoveDistanceAllowance ||
                            bNoPath) // 已到达最后一个目标点
                        {
                            // Ends only when no waypoints remain and the agent is either within
                            // ValueUtl.m_MoveDistanceAllowance of the end or has no valid path.
                            this.End();
                        }
                        // Resets the stall baseline after changing target, and copies the agent's
                        // transform position onto the actor so the two stay in step.
                        m_lastRemainDistance = float.PositiveInfinity;
                        this.OwnerActor.position = this.navAgent.transform.position;
                    }
                }
            }

            if (CyteTia.Framework.GameKernel.m_GameMode == CyteTia.Framework.EGameMode.OnlinePlay && this.navAgent == null)
            {
                float moveSpeed = m_MoveEvent.speed;
                // The first segment runs at adjustSpeed; every later segment uses speed.
                if (m_MoveEvent.pathIndex == 0)
                    moveSpeed = m_MoveEvent.adjustSpeed;

                // pathIndex, Direction and bRotate are passed by ref, so progress stays on the
                // event between frames; a true result means the last waypoint was passed.
                bool ret = GameObjectMove(this.OwnerActor, moveSpeed, m_MoveEvent.movePaths, deltaTime, ref m_MoveEvent.pathIndex, ref m_MoveEvent.Direction, ref m_MoveEvent.bRotate);
                if (ret)
                {
                    this.End();
                }
                else
                {
                    // When the owner's gameObject is gone, the first-rotation flag is re-armed so
                    // the facing snaps again once it is back.
                    if (this.OwnerActor == null || this.OwnerActor.gameObject == null)
                    {
                        m_bFirstCheckRotation = true;
                    }
                    else
                    {
                        // The turn rate scales with frame time and move speed; the first call
                        // after a start snaps the facing, and later calls turn gradually.
                        GameObjectRotation(this.OwnerActor, 2.0f * deltaTime * m_MoveEvent.speed, m_MoveEvent.Direction, ref m_MoveEvent.bRotate, m_bFirstCheckRotation);
                        if (m_bFirstCheckRotation)
                        {
                            m_bFirstCheckRotation = false;
                        }
                    }
                }
            }

            // The distance is recorded only for a complete, non-pending path, giving the next
            // frame's stall comparison a settled value.
            if (this.navAgent != null && this.navAgent.pathStatus == NavMeshPathStatus.PathComplete && !this.navAgent.pathPending) // Nav Mesh类型
                m_lastRemainDistance = this.navAgent.remainingDistance;
        }

        // 客户端状态下移动的实现
        public bool GameObjectMove(SceneActor actor, float speed, Vector3[] pathPoints, float deltaTime, ref int index, ref Vector3 direction, ref bool bRotate)
        {
            if (actor == null)
            {
                return false;
            }
            Boolean bRetValue = false;
            // Returns false without moving when there are no points or the index is already past
            // the end.
            if (pathPoints == null || index >= pathPoints.Length) // 已到达终点
            {
                return bRetValue;
            }
            
            // Ground height is re-sampled only when this timer climbs above zero, after which it
            // is set back to -m_downScaleUpdate. Get3DPos therefore runs about once per that
            // interval instead of every frame.
            m_rayCastInterval += deltaTime;

            Vector3 position = actor.position;
            
            float moveDistance = deltaTime * speed;
            position += (moveDistance * direction);
            if (m_rayCastInterval > 0.0f)
            {
                m_rayCastInterval = -ValueUtl.m_downScaleUpdate;
                //移动前重新计算高度
                position = Scene.Get3DPos(position, 1000.0f);
            }

            
            Vector3 newDir = pathPoints[index] - position;
            newDir.y = 0;
            newDir.Normalize();
            // A waypoint now behind the new position means the step overshot it, and the leftover
            // distance carries into the next segment. Example: speed 5 at deltaTime 0.1 moves 0.5;
            // with the waypoint 0.3 away, 0.2 remains.
            if (Vector3.Dot(newDir, direction) < 0.0f)
            {
                Vector3 pt = pathPoints[index];
                pt.y = actor.position.y;
                float dis = Vector3.Distance(actor.position, pt);
                moveDistance = moveDistance - dis; // 剩余的移动距离
                bRetValue = MoveAction.GetCornerMovePosition(pathPoints, ref position, ref direction, ref index, ref moveDistance);
                // A corner that does not finish the path sets bRotate, so the actor turns toward
                // the new direction.
                if (bRetValue == false)
                {
                    bRotate = true;
                }
            }

            actor.position = position;

            return bRetValue;
        }

        // GameObject的方式计算下一个路点
        private static Boolean GetCornerMovePosition(Vector3[] movePaths, ref Vector3 pos, ref Vector3 dir, ref int index, ref float moveDistance)
        {
            // Spends moveDistance across consecutive waypoints. Each call advances index, aims dir
            // at the next point at the current height, and either moves partway there or lands on
            // the point and recurses with what is left. It returns true only once index passes the
            // last point, and a negative leftover returns false with nothing changed.
            Boolean bRet = false;
            if (movePaths == null || movePaths.Length <= index || moveDistance < 0.0f)
            {
                return bRet;
            }

            ++index;
            if (index >= movePaths.Length)
            {
                // move over.
                index = movePaths.Length - 1; // 停在最后一个路点
                // Past the end, the index is clamped to the last waypoint and the position is
                // snapped to the ground there.
                pos = Scene.Get3DPos(movePaths[index], 1000.0f);
                bRet = true;
            } 
            else
            {
                Vector3 newPt = movePaths[index];
                newPt.y = pos.y;

                Vector3 newdir = newPt - pos;
                newdir.Normalize();
                dir = newdir;

                float dis = Vector3.Distance(newPt, pos);
                if (dis > moveDistance)
                {
                    pos += (moveDistance * dir);
                }
                else
                {
                    // Landing takes the waypoint's own height. Example: a leftover of 2 with the
                    // next point 1.5 away lands on it and passes 0.5 on to the following point.
                    pos = movePaths[index];
                    moveDistance -= dis;
                    bRet = GetCornerMovePosition(movePaths, ref pos, ref dir, ref index, ref moveDistance);
                }
            }
            return bRet;
        }

        /* GameObject方式计算朝向. */
        public static void GameObjectRotation(SceneActor actor, float rotationSpeed, Vector3 direction, ref Boolean bRotate, Boolean bFirstCheckRotation)
        {
            // Turns the actor's forward vector toward direction. The first check after a start
            // snaps it at once; after that it snaps only within a speed-based tolerance and
            // otherwise lerps part of the way each call.
            if (actor == null || actor.gameObject == null)
            {
                return;
            }

            GameObject go = actor.gameObject;
            Transform transform = actor.gameObject.transform;

            if (bFirstCheckRotation)
            {
                transform.forward = direction;
            }

            // 如果需要转向  并且转向速度 >0
            if (bRotate && rotationSpeed > 0.0f)
            {
                // 判断Actor当前朝向是否与目标朝向一致.
                float dirAngle = Vector3.Angle(transform.forward, direction);

                // 考虑旋转速度影响.
                float compensateAngle = rotationSpeed * 15.0f;
                // The tolerance is rotationSpeed times 15 degrees, so 2 × 0.033 s × speed 5 ≈ 0.33
                // gives about 5 degrees; within it the facing snaps and bRotate clears.
                if (dirAngle < compensateAngle)
                {
                    bRotate = false;
                    transform.forward = direction;
                    // 不需要转向
                }
                else
                {
                    // 是否左右向判断
                    if (Mathf.Abs(dirAngle) > 178.0f) // 如果水平角度大于178，转换前面方向
                    {
                        // Lerping between opposite vectors only shortens forward without turning
                        // it, so a 5 degree yaw first adds a sideways component.
                        go.transform.Rotate(0.0f, 5.0f, 0.0f);
                    }
                    // The clamp keeps the lerp factor between 0.1 and 1, so every call covers at
                    // least a tenth of the remaining turn.
                    rotationSpeed = Mathf.Clamp(rotationSpeed, 0.1f, 1.0f);
                    Vector3 lerpDir = Vector3.Lerp(go.transform.forward, direction, rotationSpeed);
                    transform.forward = lerpDir;
                }
            }
        }

        private void Reset(bool bResetAni = true)
        {
            // bResetAni false leaves the move animation running; the event itself is always
            // cleared.
            m_MoveEvent = null;
            if (this.PlayerPort != null)
            {
                if (bResetAni)
                {
                    this.PlayerPort.MoveStop();
                }
            }
        }

        /* 进入视野后，若仍在移动则重新设置移动数据. */
        protected override void AfterActorInSight()
        {
            // Re-runs PreMove only while the action is active, restoring the move animation and
            // the manual direction.
            if (this.InEffecting())
            {
                this.PreMove();
            }
        }
    }
}
