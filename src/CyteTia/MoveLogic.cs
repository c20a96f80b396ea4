/*
 * Walks an actor through a list of waypoints by sending one MoveToEvent per point. Each Update
 * measures the horizontal distance to the current target; within 0.2 it sends the actor toward the
 * next point. After the last point it keeps processing until the actor is within 0.01, then ends.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CyteTia
{
    public class MoveLogic : BaseActorLogicEvent
    {
        public float speed;
        /// <summary>
        /// Consumed in order through index; with an empty list the event ends as soon as the actor
        /// is within 0.01 of NextPos.
        /// </summary>
        public List<Vector3> lstMovePoints = new List<Vector3>();
        /// <summary>
        /// Used only for the first leg; every later leg uses speed.
        /// </summary>
        public float adjustedSpeed = 0;
        /// <summary>
        /// Starts at the origin, so the first move is issued only once the actor is within 0.2 of
        /// this point in the horizontal plane.
        /// </summary>
        public Vector3 NextPos = new Vector3();
        public bool BRun = false;
        private int index = 0;
        /// <summary>
        /// 是否使用寻路装置来行进。
        /// 默认为否，使用原有的机制来移动（客户端要寻路时就会使用寻路插件）
        /// </summary>
        public bool bUseNavMeshAgent = false;

        public GameObject MoveObj = null;
        public Vector3 direction = new Vector3();//当前方向

		//debug
		private int debugIndex = 0;
		public Vector3 DebugNextPos = new Vector3();

        #region Public Methods

        /// <summary>
        /// 更新移动状况，到达当前目标点后向下一个路径点行进。
        /// </summary>
        /// <param name="eventOwner"></param>
        /// <param name="deltaTime"></param>
        /// <returns></returns>
        public override eActorLogicState Update(SceneActor eventOwner, float deltaTime)
        {
            // 首先对角所有者进行基本验证。
            if (eventOwner == null || eventOwner.gameObject == null)
            {
                return eActorLogicState.eEnd;
            }

            Vector3 curPos = eventOwner.position;
            Vector3 nextPos = NextPos;
            // Height is dropped, so (3,5,4) against (3,0,4.1) measures 0.1 and counts as arrived.
            curPos.y = 0;
            nextPos.y = 0;

            float distance = (nextPos - curPos).magnitude;
            // 当前点，走到下个点，这段是距离，20厘米内就当作成功走到了
            if (distance < 0.2f)
            {
                if (index >= lstMovePoints.Count)
                {
                    // Between 0.01 and 0.2 from the final point the event keeps waiting for the
                    // last move to finish.
                    if (distance < 0.01f)
                    {
                        return eActorLogicState.eEnd;
                    }
                    else
                    {
                        return eActorLogicState.eProcessing;
                    }
                }
                else
                {
                    NextPos = lstMovePoints[index];

                    MoveToEvent moveEvent = eventOwner.GetNewActionEvent<MoveToEvent>(eActorActionType.eActionMove);
                    if (index == 0)
                    {
                        moveEvent.speed = adjustedSpeed;
                    }
                    else
                    {
                        moveEvent.speed = speed;
                    }
                    moveEvent.movePaths = new Vector3[1] { NextPos };
                    moveEvent.bRun = BRun;
                    eventOwner.DoAction(moveEvent);
                    index++;
                }
            }

            return eActorLogicState.eProcessing;

        }
        #endregion
    }
}
